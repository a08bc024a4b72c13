/*
 * Builds the rows of a position analysis chart from a list of draws, using only the first number
 * of each draw. For every draw, UpdateAnalyData runs that number through several classifiers: a
 * size split at 6, parity, primality, remainders by 3, 4 and 5, and distance from the previous
 * draw's number. Each classifier takes a copy of the previous miss array, sets the matching column
 * to -1 and increments every other column. Connector coordinates are then set on the position and
 * distance cells. Five record rows and three summary rows are appended, and the result replaces
 * the chart's list in App.AllSeeProject.AnalyDataDic.
 */
using Calculations;
using Quavitor.Core.NumberTheory;
using Quavitor.CpApi;
using Quavitor.Format;
using Quavitor.Safes;
using StringResources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace LotteryAnalysis
{
    /// <summary>
    /// Every member is static; all working data is passed in or held in locals of UpdateAnalyData.
    /// </summary>
    internal class PositionAnalyzer
    {
        /// <summary>
        /// Recomputes the whole chart for the given key from dataItems, in draw order, and
        /// overwrites that key's list in AnalyDataDic. The key is read and cleared without a check,
        /// so it must already exist in AnalyDataDic. With an empty dataItems the result holds only
        /// the record and summary rows, built from histories left empty once their seed arrays are
        /// removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateAnalyData( Quavitor.Safes.EnumTypes.EChoiceAnalyChart chart,  List<Quavitor.Safes.CLottDataItem> dataItems )
        {
            // Label counts (11, 2, 2, 2, 3, 4, 5) match the lengths of the matching miss arrays
            // below. The remainder labels for 3, 4 and 5 reuse the first entries of the eleven
            // range labels.
            List<string> rangeNames = new List<string> { ResourceStrings.GetString( 322 ), ResourceStrings.GetString( 328 ), ResourceStrings.GetString( 334 ), ResourceStrings.GetString( 340 ), ResourceStrings.GetString( 346 ), ResourceStrings.GetString( 352 ), ResourceStrings.GetString( 358 ), ResourceStrings.GetString( 364 ), ResourceStrings.GetString( 370 ), ResourceStrings.GetString( 376 ), ResourceStrings.GetString( 382 ) };
            List<string> sizeNames = new List<string> { ResourceStrings.GetString( 38 ), ResourceStrings.GetString( 44 ) };
            List<string> parityNames = new List<string> { ResourceStrings.GetString( 390 ), ResourceStrings.GetString( 396 ) };
            List<string> primeNames = new List<string> { ResourceStrings.GetString( 62 ), ResourceStrings.GetString( 68 ) };
            List<string> roadNames = new List<string> { ResourceStrings.GetString( 322 ), ResourceStrings.GetString( 328 ), ResourceStrings.GetString( 334 ) };
            List<string> divisFourNames = new List<string> { ResourceStrings.GetString( 322 ), ResourceStrings.GetString( 328 ), ResourceStrings.GetString( 334 ), ResourceStrings.GetString( 340 ) };
            List<string> divisFiveNames = new List<string> { ResourceStrings.GetString( 322 ), ResourceStrings.GetString( 328 ), ResourceStrings.GetString( 334 ), ResourceStrings.GetString( 340 ), ResourceStrings.GetString( 346 ) };
            List<CPositionAnaly> analyItems = new List<CPositionAnaly>();
            CPositionAnaly analyItem = new CPositionAnaly();
            // Each history starts with one seed array that acts as the previous state for the
            // first draw. The seed is removed after the loop, so each history ends with one array
            // per draw.
            List<int[]> positionMisses = new List<int[]> { new int[ 11 ] };
            List<int[]> sizeMisses = new List<int[]> { new int[ 2 ] };
            List<int[]> parityMisses = new List<int[]> { new int[ 2 ] };
            List<int[]> primeMisses = new List<int[]> { new int[ 2 ] };
            List<int[]> roadMisses = new List<int[]> { new int[ 3 ] };
            List<int[]> divisFourMisses = new List<int[]> { new int[ 4 ] };
            List<int[]> divisFiveMisses = new List<int[]> { new int[ 5 ] };
            List<int[]> rangeMisses = new List<int[]> { new int[ 11 ] };
            int[] misses = new int[0];
            // Starting at 0 means the first draw's distance is its own first number; a first
            // number of 7 marks distance column 7.
            int previousNumber = 0;
            CNumbersItem numbersItem = new CNumbersItem();
            foreach ( CLottDataItem dataItem in dataItems )
            {
                analyItem = new CPositionAnaly();
                analyItem.LottNumb = NumberChartBuilder.BuildLottoNumber( dataItem );
                // Each classifier gets Last().ToArray(), a fresh copy. The Calc methods change the
                // array in place, so passing the stored array would rewrite the previous draw's
                // history entry.
                misses = NumberChartBuilder.ApplyIndexMarks( dataItem.LottNumb[ 0 ], positionMisses.Last().ToArray(), out numbersItem );
                positionMisses.Add( misses );
                analyItem.PositonNumber = numbersItem;
                misses = CalcSizeThan( dataItem.LottNumb, sizeMisses.Last().ToArray(), sizeNames, out numbersItem );
                sizeMisses.Add( misses );
                analyItem.SizeThan = numbersItem;
                misses = CalcSingleDoubleThan( dataItem.LottNumb, parityMisses.Last().ToArray(), parityNames, out numbersItem );
                parityMisses.Add( misses );
                analyItem.SingleDoubleThan = numbersItem;
                misses = CalcPrimeNumberThan( dataItem.LottNumb, primeMisses.Last().ToArray(), primeNames, out numbersItem );
                primeMisses.Add( misses );
                analyItem.PrimeNumberThan = numbersItem;
                // Remainders by 3, 4 and 5 share one routine. The divisor, the label count and the
                // miss array length must agree so that every possible remainder has a column.
                misses = CalcDivisMore( dataItem.LottNumb[ 0 ], roadMisses.Last().ToArray(), roadNames, 3, out numbersItem );
                roadMisses.Add( misses );
                analyItem.OneTwoThreeRoad = numbersItem;
                misses = CalcDivisMore( dataItem.LottNumb[ 0 ], divisFourMisses.Last().ToArray(), divisFourNames, 4, out numbersItem );
                divisFourMisses.Add( misses );
                analyItem.DivisFourMore = numbersItem;
                misses = CalcDivisMore( dataItem.LottNumb[ 0 ], divisFiveMisses.Last().ToArray(), divisFiveNames, 5, out numbersItem );
                divisFiveMisses.Add( misses );
                analyItem.DivisFiveMore = numbersItem;
                // For first numbers 2 and then 7 on consecutive draws, the distance is 5, so
                // column 5 is marked.
                misses = CalcNumberRange( dataItem.LottNumb[ 0 ], previousNumber, rangeMisses.Last().ToArray(), rangeNames, out numbersItem );
                rangeMisses.Add( misses );
                analyItem.NumberRange = numbersItem;
                analyItems.Add( analyItem );
                // This is updated last so the distance above is measured against the prior draw,
                // not the current one.
                previousNumber = dataItem.LottNumb[ 0 ];
            }
            // Dropping the seed arrays keeps the summary rows below computed from actual draws
            // only.
            positionMisses.RemoveAt( 0 );
            sizeMisses.RemoveAt( 0 );
            parityMisses.RemoveAt( 0 );
            primeMisses.RemoveAt( 0 );
            roadMisses.RemoveAt( 0 );
            divisFourMisses.RemoveAt( 0 );
            divisFiveMisses.RemoveAt( 0 );
            rangeMisses.RemoveAt( 0 );
            // Connectors are laid out before any record or summary rows are appended. The lines
            // therefore join draw rows only, and the last draw row gets no bottom segment.
            LayoutConnectors( analyItems );
            // When user records are kept and the previous result has at least 8 rows, its record
            // rows are carried over. That result ends with five record rows and then three summary
            // rows, the layout this method writes. Indices Count-8 through Count-4 therefore
            // select exactly the five records, cloned here before the list is cleared below.
            if ( ( App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[ chart ].Count >= 8 ) )
            {
                for ( int index = ( App.AllSeeProject.AnalyDataDic[ chart ].Count - 8 ); index < ( App.AllSeeProject.AnalyDataDic[ chart ].Count - 3 ); index++ )
                {
                    analyItems.Add( ( CPositionAnaly ) ( ( CPositionAnaly ) App.AllSeeProject.AnalyDataDic[ chart ][ index ] ).Clone() );
                }
            }
            else
            {
                // Otherwise five placeholder record rows are built. Each is labelled from
                // recordList through a format string and filled with sets taken from nums: all of
                // it for position and distance, and its first 2, 2, 2, 3, 4 and 5 entries for the
                // other categories.
                List<string> recordList = new List<string> { ResourceStrings.GetString( 116 ), ResourceStrings.GetString( 122 ), ResourceStrings.GetString( 128 ), ResourceStrings.GetString( 134 ), ResourceStrings.GetString( 140 ) };
                List<int> nums = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for ( int row = 0; row < 5; row++ )
                {
                    analyItem = new CPositionAnaly();
                    analyItem.LottNumb = new CLottNumber { Nmuber = string.Format( ResourceStrings.GetString( 146 ), recordList[ row ] ), IsMerge = true };
                    analyItem.PositonNumber = NumberChartBuilder.CreateNumbersItem( nums, true );
                    analyItem.SizeThan = NumberChartBuilder.CreateNumbersItem( nums.Take( 2 ).ToList(), true );
                    analyItem.SingleDoubleThan = NumberChartBuilder.CreateNumbersItem( nums.Take( 2 ).ToList(), true );
                    analyItem.PrimeNumberThan = NumberChartBuilder.CreateNumbersItem( nums.Take( 2 ).ToList(), true );
                    analyItem.OneTwoThreeRoad = NumberChartBuilder.CreateNumbersItem( nums.Take( 3 ).ToList(), true );
                    analyItem.DivisFourMore = NumberChartBuilder.CreateNumbersItem( nums.Take( 4 ).ToList(), true );
                    analyItem.DivisFiveMore = NumberChartBuilder.CreateNumbersItem( nums.Take( 5 ).ToList(), true );
                    analyItem.NumberRange = NumberChartBuilder.CreateNumbersItem( nums, true );
                    analyItems.Add( analyItem );
                }
            }
            // Three summary rows follow, each computed by NumberChartBuilder from the per-draw
            // miss history of every category. The first uses CountZerosPerColumn, the second
            // LongestZeroRunPerColumn and the third MaxPositiveByColumn.
            analyItem = new CPositionAnaly();
            analyItem.LottNumb = new CLottNumber { Nmuber = ResourceStrings.GetString( 164 ), IsMerge = true };
            analyItem.PositonNumber = NumberChartBuilder.CreateValueItem( NumberChartBuilder.CountZerosPerColumn( positionMisses ) );
            analyItem.SizeThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.CountZerosPerColumn( sizeMisses ) );
            analyItem.SingleDoubleThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.CountZerosPerColumn( parityMisses ) );
            analyItem.PrimeNumberThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.CountZerosPerColumn( primeMisses ) );
            analyItem.OneTwoThreeRoad = NumberChartBuilder.CreateValueItem( NumberChartBuilder.CountZerosPerColumn( roadMisses ) );
            analyItem.DivisFourMore = NumberChartBuilder.CreateValueItem( NumberChartBuilder.CountZerosPerColumn( divisFourMisses ) );
            analyItem.DivisFiveMore = NumberChartBuilder.CreateValueItem( NumberChartBuilder.CountZerosPerColumn( divisFiveMisses ) );
            analyItem.NumberRange = NumberChartBuilder.CreateValueItem( NumberChartBuilder.CountZerosPerColumn( rangeMisses ) );
            analyItems.Add( analyItem );
            analyItem = new CPositionAnaly();
            analyItem.LottNumb = new CLottNumber { Nmuber = ResourceStrings.GetString( 180 ), IsMerge = true };
            analyItem.PositonNumber = NumberChartBuilder.CreateValueItem( NumberChartBuilder.LongestZeroRunPerColumn( positionMisses ) );
            analyItem.SizeThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.LongestZeroRunPerColumn( sizeMisses ) );
            analyItem.SingleDoubleThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.LongestZeroRunPerColumn( parityMisses ) );
            analyItem.PrimeNumberThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.LongestZeroRunPerColumn( primeMisses ) );
            analyItem.OneTwoThreeRoad = NumberChartBuilder.CreateValueItem( NumberChartBuilder.LongestZeroRunPerColumn( roadMisses ) );
            analyItem.DivisFourMore = NumberChartBuilder.CreateValueItem( NumberChartBuilder.LongestZeroRunPerColumn( divisFourMisses ) );
            analyItem.DivisFiveMore = NumberChartBuilder.CreateValueItem( NumberChartBuilder.LongestZeroRunPerColumn( divisFiveMisses ) );
            analyItem.NumberRange = NumberChartBuilder.CreateValueItem( NumberChartBuilder.LongestZeroRunPerColumn( rangeMisses ) );
            analyItems.Add( analyItem );
            analyItem = new CPositionAnaly();
            analyItem.LottNumb = new CLottNumber { Nmuber = ResourceStrings.GetString( 196 ), IsMerge = true };
            analyItem.PositonNumber = NumberChartBuilder.CreateValueItem( NumberChartBuilder.MaxPositiveByColumn( positionMisses ) );
            analyItem.SizeThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.MaxPositiveByColumn( sizeMisses ) );
            analyItem.SingleDoubleThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.MaxPositiveByColumn( parityMisses ) );
            analyItem.PrimeNumberThan = NumberChartBuilder.CreateValueItem( NumberChartBuilder.MaxPositiveByColumn( primeMisses ) );
            analyItem.OneTwoThreeRoad = NumberChartBuilder.CreateValueItem( NumberChartBuilder.MaxPositiveByColumn( roadMisses ) );
            analyItem.DivisFourMore = NumberChartBuilder.CreateValueItem( NumberChartBuilder.MaxPositiveByColumn( divisFourMisses ) );
            analyItem.DivisFiveMore = NumberChartBuilder.CreateValueItem( NumberChartBuilder.MaxPositiveByColumn( divisFiveMisses ) );
            analyItem.NumberRange = NumberChartBuilder.CreateValueItem( NumberChartBuilder.MaxPositiveByColumn( rangeMisses ) );
            analyItems.Add( analyItem );
            // The existing list is cleared and refilled rather than replaced, so any holder of a
            // reference to it sees the new rows.
            App.AllSeeProject.AnalyDataDic[ chart ].Clear();
            for ( int index = 0; index < analyItems.Count; index++ )
            {
                App.AllSeeProject.AnalyDataDic[ chart ].Add( analyItems[ index ] );
            }
        }

        /// <summary>
        /// Sets connector coordinates on the position and distance cells of consecutive rows. Each
        /// cell gets a top segment from the previous row's value to its own, and a bottom segment
        /// from its own value to the next row's. A value's x is (DispalyNumb + 1) * 21 - 11, so
        /// value 3 gives 73 and value 0 gives 10. Both cells are dereferenced without a null check,
        /// so every row must have them set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LayoutConnectors( List<CPositionAnaly> items )
        {
            CNumbersItem previous = new CNumbersItem();
            CNumbersItem current = new CNumbersItem();
            CNumbersItem next = new CNumbersItem();
            for ( int row = 0; row < items.Count; row++ )
            {
                // Pass 0 handles the position cells and pass 1 the distance cells. At the list
                // ends previous or next is null; the row checks below keep either from being read
                // there.
                for ( int pass = 0; pass < 2; pass++ )
                {
                    if ( pass == 0 )
                    {
                        previous = ( ( row > 0 ) ? items[ row - 1 ].PositonNumber : null );
                        current = items[ row ].PositonNumber;
                        next = ( ( row < ( items.Count - 1 ) ) ? items[ row + 1 ].PositonNumber : null );
                    }
                    else
                    {
                        if ( pass == 1 )
                        {
                            previous = ( ( row > 0 ) ? items[ row - 1 ].NumberRange : null );
                            current = items[ row ].NumberRange;
                            next = ( ( row < ( items.Count - 1 ) ) ? items[ row + 1 ].NumberRange : null );
                        }
                    }
                    // The top segment runs from y 9 to y 31, starting at the previous row's x. The
                    // first row has no top segment.
                    if ( row > 0 )
                    {
                        current.TopX1 = (previous.DispalyNumb + 1) * 21 - 10 - 1;
                        current.TopX2 = (current.DispalyNumb + 1) * 21 - 10 - 1;
                        current.TopY1 = 9.0;
                        current.TopY2 = 31.0;
                    }
                    // The bottom segment runs from y 31 to y 51 toward the next row's x, and the
                    // last row has none. Values 3 then 5 give a bottom segment from x 73 to x 115.
                    if ( row < ( items.Count - 1 ) )
                    {
                        current.BottomX1 = (current.DispalyNumb + 1) * 21 - 10 - 1;
                        current.BottomX2 = (next.DispalyNumb + 1) * 21 - 10 - 1;
                        current.BottomY1 = 31.0;
                        current.BottomY2 = 51.0;
                    }
                }
            }
        }


        /// <summary>
        /// A first number of 6 or more hits column 0, and anything lower hits column 1. The hit
        /// column becomes -1 and every other column is incremented, so a hit column reads 0 on the
        /// next draw, then 1, 2 and so on while it keeps missing. For example, 7 applied to {2, -1}
        /// gives {-1, 0}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] CalcSizeThan( List<int> numbers, object misses, List<string> names, out CNumbersItem item )
        {
            int hit = ( ( numbers.First() >= 6 ) ? 0 : 1 );
            for ( int index = 0; index < ( ( int[] ) misses ).Length; index++ )
            {
                if ( index.Equals( hit ) )
                {
                    ( ( int[] ) misses )[ index ] = -1;
                }
                else
                {
                    ( ( int[] ) misses )[ index ]++;
                }
            }
            // FillResultItem builds the output cell from the updated counts, labels and hit index.
            // Its return value becomes the next history entry in UpdateAnalyData.
            return NumberChartBuilder.FillResultItem( misses, names, hit, out item );
        }

        /// <summary>
        /// Marking works as in CalcSizeThan, keyed on parity: an odd first number hits column 0, an
        /// even one column 1. For a negative odd number, % 2 yields -1, so it falls into column 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] CalcSingleDoubleThan( List<int> numbers, object misses, List<string> names, out CNumbersItem item )
        {
            int hit = ( ( ( numbers.First() % 2 ) == 1 ) ? 0 : 1 );
            for ( int index = 0; index < ( ( int[] ) misses ).Length; index++ )
            {
                if ( index.Equals( hit ) )
                {
                    ( ( int[] ) misses )[ index ] = -1;
                }
                else
                {
                    ( ( int[] ) misses )[ index ]++;
                }
            }
            return NumberChartBuilder.FillResultItem( misses, names, hit, out item );
        }

        /// <summary>
        /// Marking works the same way, keyed on PrimeChecker.IsPrime of the first number: a prime
        /// hits column 0 and any other number column 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] CalcPrimeNumberThan( List<int> numbers, object misses, List<string> names, out CNumbersItem item )
        {
            int hit = ( PrimeChecker.IsPrime( numbers.First() ) ? 0 : 1 );
            for ( int index = 0; index < ( ( int[] ) misses ).Length; index++ )
            {
                if ( index.Equals( hit ) )
                {
                    ( ( int[] ) misses )[ index ] = -1;
                }
                else
                {
                    ( ( int[] ) misses )[ index ]++;
                }
            }
            return NumberChartBuilder.FillResultItem( misses, names, hit, out item );
        }

        /// <summary>
        /// Unlike the three methods above, this takes the number itself rather than the draw's
        /// list. The hit column is number % divisor, so 7 with divisor 4 marks column 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] CalcDivisMore( int number, object misses, List<string> names, int divisor, out CNumbersItem item )
        {
            int hit = ( number % divisor );
            for ( int index = 0; index < ( ( int[] ) misses ).Length; index++ )
            {
                if ( index.Equals( hit ) )
                {
                    ( ( int[] ) misses )[ index ] = -1;
                }
                else
                {
                    ( ( int[] ) misses )[ index ]++;
                }
            }
            return NumberChartBuilder.FillResultItem( misses, names, hit, out item );
        }

        /// <summary>
        /// Marks the column equal to the distance between this draw's first number and the previous
        /// one. The caller's miss array has 11 columns, so a distance above 10 matches no index and
        /// every column is simply incremented.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] CalcNumberRange( int number, int previousNumber, object misses, List<string> names, out CNumbersItem item )
        {
            int hit = ( Math.Abs( previousNumber - number ) );
            for ( int index = 0; index < ( ( int[] ) misses ).Length; index++ )
            {
                if ( index.Equals( hit ) )
                {
                    ( ( int[] ) misses )[ index ] = -1;
                }
                else
                {
                    ( ( int[] ) misses )[ index ]++;
                }
            }
            return NumberChartBuilder.FillResultItem( misses, names, hit, out item );
        }
    }
}
