/*
 * Builds the rows of one analysis chart from a list of draws and stores them in the project's list
 * for that chart. Each draw yields one row whose six grids are computed by NumberChartBuilder from
 * the previous draw's grid row, so every grid is chained through a history list seeded with a zero
 * row. After the draw rows come five middle rows, either cloned from the stored list or made as
 * placeholders, then three summary rows derived from the whole histories. The chart's stored list
 * is then cleared and refilled with the new rows.
 */
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Calculations;
namespace LotteryAnalysis3
{
    class LotteryAnalysisBuilder
    {
        /// <summary>
        /// The attribute only stops the JIT from inlining this method; it does not change the
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BuildAnalysisData(EChoiceAnalyChart chart, List<CLottDataItem> dataItems)
        {
            // Three lists with the same four labels; each one is handed to a single grid
            // computation: high, odd and prime counts respectively.
            var list = new List<string>()
            {
                string.Format(@"{0}", Strings.S0028),
                string.Format(@"{0}", Strings.S0029),
                string.Format(@"{0}", Strings.S0030),
                string.Format(@"{0}", Strings.S0031),
            };
            var list2 = new List<string>()
            {
                string.Format(@"{0}", Strings.S0028),
                string.Format(@"{0}", Strings.S0029),
                string.Format(@"{0}", Strings.S0030),
                string.Format(@"{0}", Strings.S0031),
            };
            var list3 = new List<string>()
            {
                string.Format(@"{0}", Strings.S0028),
                string.Format(@"{0}", Strings.S0029),
                string.Format(@"{0}", Strings.S0030),
                string.Format(@"{0}", Strings.S0031),
            };
            var analyDatas = new List<CAllSee>();
            var analyData = new CAllSee();
            // Each history starts with one all-zero seed row whose width is that grid's column
            // count (11, 11, 10, then 4 for each of the three ratio grids), so the first draw has
            // a previous row to build on.
            var numbers = new List<int[]>() { new int[11] };
            var numbersSpacing = new List<int[]>() { new int[11] };
            var numbersSumValue = new List<int[]>() { new int[10] };
            var numbersSizeThan = new List<int[]>() { new int[4] };
            var numbersSingleDoubleThan = new List<int[]>() { new int[4] };
            var numbersPrimeNumberThan = new List<int[]>() { new int[4] };
            var numbersSTile = new List<int[]>() { new int[3] };
            // These temporaries are overwritten by every grid call; only the values copied into a
            // row or a history survive.
            int[] temNumbers = new int[] { };
            var temNumbersHash = new CNumbersItem();
            foreach (var item in dataItems)
            {
                // A fresh row per draw, so rows added to analyDatas are never shared.
                analyData = new CAllSee();
                analyData.LottNumb = NumberChartBuilder.BuildLottoNumber(item);
                // ToArray passes a copy of the previous row, so the computation cannot alter the
                // row already stored in the history; the returned row is appended and becomes the
                // input for the next draw, while the out item fills this draw's cell.
                temNumbers = NumberChartBuilder.ComputeCountGrid(item.LottNumb, numbers.Last().ToArray(), out temNumbersHash);
                numbers.Add(temNumbers);
                analyData.LottNumbHash = temNumbersHash;
                // The spacing, digit-sum and three ratio grids follow the same chaining, each with
                // its own history list.
                temNumbers = NumberChartBuilder.ComputeSpreadGrid(item.LottNumb, numbersSpacing.Last().ToArray(), out temNumbersHash);
                numbersSpacing.Add(temNumbers);
                analyData.Spacing = temNumbersHash;
                temNumbers = NumberChartBuilder.ComputeDigitSumGrid(item.LottNumb, numbersSumValue.Last().ToArray(), out temNumbersHash);
                numbersSumValue.Add(temNumbers);
                analyData.SumTial = temNumbersHash;
                // The four labels go in alongside the previous row; these three grids are four
                // columns wide, matching their seed rows.
                temNumbers = NumberChartBuilder.ComputeHighCountGrid(item.LottNumb, numbersSizeThan.Last().ToArray(), list, out temNumbersHash);
                numbersSizeThan.Add(temNumbers);
                analyData.SizeThan = temNumbersHash;
                temNumbers = NumberChartBuilder.ComputeOddCountGrid(item.LottNumb, numbersSingleDoubleThan.Last().ToArray(), list2, out temNumbersHash);
                numbersSingleDoubleThan.Add(temNumbers);
                analyData.SingleDoubleThan = temNumbersHash;
                temNumbers = NumberChartBuilder.ComputePrimeCountGrid(item.LottNumb, numbersPrimeNumberThan.Last().ToArray(), list3, out temNumbersHash);
                numbersPrimeNumberThan.Add(temNumbers);
                analyData.PrimeNumberThan = temNumbersHash;
                analyDatas.Add(analyData);
            }
            // Dropping the seed rows makes the summaries below see exactly one row per draw; with
            // no draws each history ends up empty.
            numbers.RemoveAt(0);
            numbersSpacing.RemoveAt(0);
            numbersSumValue.RemoveAt(0);
            numbersSizeThan.RemoveAt(0);
            numbersSingleDoubleThan.RemoveAt(0);
            numbersPrimeNumberThan.RemoveAt(0);
            numbersSTile.RemoveAt(0);
            // Runs over the draw rows only, before the middle and summary rows are appended.
            NumberChartBuilder.LayoutSpacingConnectors(analyDatas);
            // Because of short-circuit evaluation, the stored list is only read when IsUserRecord
            // is true.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                // Takes five rows, Count-8 through Count-4; with 20 stored rows that is indices 12
                // to 16. When the stored list was built by this method, these are the five rows
                // just before its three summary rows.
                for (int i = App.AllSeeProject.AnalyDataDic[chart].Count - 8; i < App.AllSeeProject.AnalyDataDic[chart].Count - 3; i++)
                {
                    // Cloning gives the new list its own copies, taken before the stored list is
                    // cleared at the end.
                    analyDatas.Add((CAllSee)((CAllSee)App.AllSeeProject.AnalyDataDic[chart][i]).Clone());
                }
            }
            else
            {
                // Five labels, one per placeholder row, each joined with S0003 to form the row's
                // caption.
                var digits = new List<string>()
                {
                    Strings.S0005,
                    Strings.S0006,
                    Strings.S0007,
                    Strings.S0008,
                    Strings.S0009,
                };
                // The ten-column grids get all values 0 to 9; the four-column grids get only 0 to
                // 3 through Take(4).
                var arrs = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, };
                for (int i = 0; i < 5; i++)
                {
                    analyData = new CAllSee();
                    analyData.LottNumb = new CLottNumber { Nmuber = string.Format(@"{0}{1}", digits[i], Strings.S0003), IsMerge = true };
                    analyData.LottNumbHash = NumberChartBuilder.CreateNumbersItem(arrs, true);
                    analyData.Spacing = NumberChartBuilder.CreateNumbersItem(arrs, true);
                    analyData.SumTial = NumberChartBuilder.CreateNumbersItem(arrs, true);
                    analyData.SizeThan = NumberChartBuilder.CreateNumbersItem(arrs.Take(4).ToList(), true);
                    analyData.SingleDoubleThan = NumberChartBuilder.CreateNumbersItem(arrs.Take(4).ToList(), true);
                    analyData.PrimeNumberThan = NumberChartBuilder.CreateNumbersItem(arrs.Take(4).ToList(), true);
                    analyDatas.Add(analyData);
                }
            }
            // Three summary rows follow, each built by CreateValueItem from a whole history rather
            // than from one draw.
            analyData = new CAllSee();
            analyData.LottNumb = new CLottNumber { Nmuber = Strings.S0032, IsMerge = true };
            // Uses CountZerosPerColumn on each grid history.
            analyData.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numbers));
            analyData.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numbersSpacing));
            analyData.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numbersSumValue));
            analyData.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numbersSizeThan));
            analyData.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numbersSingleDoubleThan));
            analyData.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numbersPrimeNumberThan));
            analyDatas.Add(analyData);
            analyData = new CAllSee();
            analyData.LottNumb = new CLottNumber { Nmuber = Strings.S0033, IsMerge = true };
            // Uses LongestZeroRunPerColumn on each grid history.
            analyData.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numbers));
            analyData.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numbersSpacing));
            analyData.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numbersSumValue));
            analyData.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numbersSizeThan));
            analyData.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numbersSingleDoubleThan));
            analyData.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numbersPrimeNumberThan));
            analyDatas.Add(analyData);
            analyData = new CAllSee();
            analyData.LottNumb = new CLottNumber { Nmuber = Strings.S0034, IsMerge = true };
            // Uses MaxPositiveByColumn on each grid history.
            analyData.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numbers));
            analyData.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numbersSpacing));
            analyData.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numbersSumValue));
            analyData.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numbersSizeThan));
            analyData.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numbersSingleDoubleThan));
            analyData.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numbersPrimeNumberThan));
            analyDatas.Add(analyData);
            // The clear comes after any clones were taken, and the list is refilled in place, so
            // the list object held in the dictionary stays the same.
            App.AllSeeProject.AnalyDataDic[chart].Clear();
            // Final order is the draw rows, then the five middle rows, then the three summary
            // rows.
            for (int i = 0; i < analyDatas.Count; i++)
            {
                App.AllSeeProject.AnalyDataDic[chart].Add(analyDatas[i]);
            }
        }
    }
}
