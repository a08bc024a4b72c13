/*
 * Builds the rows of several column charts from sets of numbers. ApplyIndexMarks and the Compute
 * methods update a caller-owned int array of per-column counters in place: they mark the column
 * picked by a statistic with a negative value and add one to every other column. FillResultItem
 * then turns that array into a CNumbersItem of labels and counter strings. When the label count
 * matches the array, it also resets the marks to 0, so the same array can be passed in for the
 * next row. The column helpers summarize a list of such arrays, and the Layout methods compute
 * line coordinates that join each row's DispalyNumb to its neighbours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavitor.Core.NumberTheory;
using Quavitor.Safes;

namespace Calculations
{
    /// <summary>
    /// Holds only static members. The three label caches are filled on first use and the same list
    /// instance is returned to every caller afterwards, so editing a returned list changes it for
    /// all later calls.
    /// </summary>
    internal class NumberChartBuilder
    {
        /// <summary>
        /// Labels "0" to "9", ten entries.
        /// </summary>
        private static List<string> digitLabels;
        /// <summary>
        /// Labels "0" to "10", eleven entries.
        /// </summary>
        private static List<string> indexLabels;
        /// <summary>
        /// Labels "01" to "11", eleven entries.
        /// </summary>
        private static List<string> paddedLabels;

        public static List<string> GetDigitLabels()
        {
            // Built on the first call only; later calls return the cached list, whose Count
            // FillResultItem compares against the values array.
            if (digitLabels == null)
            {
                digitLabels = Enumerable.Range(0, 10).Select(value => value.ToString()).ToList();
            }

            return digitLabels;
        }

        public static List<string> GetIndexLabels()
        {
            if (indexLabels == null)
            {
                indexLabels = Enumerable.Range(0, 11).Select(value => value.ToString()).ToList();
            }

            return indexLabels;
        }

        public static List<string> GetPaddedLabels()
        {
            if (paddedLabels == null)
            {
                // Each value plus one is left-padded to two digits: value 0 gives "01", value 9
                // gives "10", and PadLeft leaves two-digit strings unchanged.
                paddedLabels = Enumerable.Range(0, 11).Select(value => (value + 1).ToString().PadLeft(2, '0')).ToList();
            }

            return paddedLabels;
        }

        /// <summary>
        /// Casts dataItem to CLottDataItem, so any other type throws InvalidCastException.
        /// LottIssue must be at least six characters long or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static CLottNumber BuildLottoNumber(object dataItem)
        {
            var number = new CLottNumber();
            // Keeps only the last six characters: for an issue string of eight characters,
            // characters three to eight are kept.
            number.Issue = ((CLottDataItem)dataItem).LottIssue.Substring(((CLottDataItem)dataItem).LottIssue.Length - 6, 6);
            number.IsMerge = false;
            // Each number is padded to two digits, so 7 becomes "07", and the parts are joined
            // with resource string 110 as the separator.
            number.Nmuber = string.Join(StringResources.ResourceStrings.GetString(110), ((CLottDataItem)dataItem).LottNumb.Select(value => value.ToString().PadLeft(2, '0')));
            return number;
        }

        /// <summary>
        /// Marks the column at the one-based position number: that entry becomes -1 and every other
        /// entry grows by one, so the array counts rows since each column was last marked. A number
        /// outside 1 to the array length marks nothing. The array must have eleven entries to match
        /// the padded labels, otherwise FillResultItem returns it unformatted.
        /// </summary>
        internal static int[] ApplyIndexMarks(int number, object values, out CNumbersItem item)
        {
            // The Array cast only reads the length; the int[] casts throw InvalidCastException for
            // any other array type.
            for (int index = 0; index < ((Array)values).Length; index++)
            {
                // number is one-based and index zero-based, so number 3 marks index 2.
                if (index == number - 1)
                {
                    ((int[])values)[index] = -1;
                    continue;
                }

                ((int[])values)[index] = ((int[])values)[index] + 1;
            }

            // DispalyNumb receives the zero-based column, which the Layout methods turn into an x
            // coordinate.
            return FillResultItem(values, GetPaddedLabels(), number - 1, out item);
        }

        /// <summary>
        /// Unlike the single-mark grids, this one can mark several columns at once. A column whose
        /// one-based value appears in numbers gets minus its occurrence count, and every other
        /// column grows by one.
        /// </summary>
        internal static int[] ComputeCountGrid(List<int> numbers, object values, out CNumbersItem item)
        {
            int count;
            for (int index = 0; index < ((Array)values).Length; index++)
            {
                // Counts how many times index + 1 occurs. For numbers {2, 2, 5}, index 1 gets -2,
                // index 4 gets -1, and all other entries are incremented.
                count = numbers.Count(number => number == index + 1);
                ((int[])values)[index] = count >= 1 ? -count : ((int[])values)[index] + 1;
            }

            {
                // Caps the marks at -2, so -1 means one occurrence and -2 means two or more;
                // FillResultItem writes these marks into the Xis fields.
                int position = 0;
                while (position < ((Array)values).Length)
                {
                    if (((int[])values)[position] < -2)
                    {
                        ((int[])values)[position] = -2;
                    }

                    position++;
                }
            }

            // Passes -1 as DispalyNumb because no single column is chosen; a Layout method would
            // then compute x = (-1 + 1) * 21 - 11 = -11.
            return FillResultItem(values, GetPaddedLabels(), -1, out item);
        }

        /// <summary>
        /// The spread max - min selects the column, and Max and Min throw InvalidOperationException
        /// on an empty list. This grid uses the index labels "0" to "10", so only an eleven-entry
        /// array is formatted.
        /// </summary>
        internal static int[] ComputeSpreadGrid(List<int> numbers, object values, out CNumbersItem item)

        {
            // For {3, 8, 11}, the spread is 11 - 3 = 8, which marks index 8. A spread past the
            // last index marks no column but still becomes DispalyNumb.
            var spread = numbers.Max() - numbers.Min();
            for (int index = 0; index < ((Array)values).Length; index++)
            {
                if (index == spread)
                {
                    ((int[])values)[index] = -1;
                    continue;
                }

                ((int[])values)[index] = ((int[])values)[index] + 1;
            }

            return FillResultItem(values, GetIndexLabels(), spread, out item);
        }

        /// <summary>
        /// Marks the column equal to the last decimal digit of the sum and formats the row against
        /// the ten digit labels, so the array must have ten entries.
        /// </summary>
        internal static int[] ComputeDigitSumGrid(List<int> numbers, object values, out CNumbersItem item)

        {
            // Takes the final character of the sum's text: a sum of 127 gives "127", last
            // character '7', column 7. A negative sum still ends in a digit, and an empty list
            // sums to 0, so the result stays within 0 to 9.
            var lastDigit = int.Parse(numbers.Sum().ToString().Last().ToString());
            int index;
            for (index = 0; index < ((Array)values).Length; index++)
            {
                if (index == lastDigit)
                {
                    ((int[])values)[index] = -1;
                    continue;
                }

                ((int[])values)[index] = ((int[])values)[index] + 1;
            }

            return FillResultItem(values, GetDigitLabels(), lastDigit, out item);
        }

        /// <summary>
        /// Counts entries of 6 or more and marks the column at that count; for {2, 6, 9} the count
        /// is 2, so index 2 is marked. The caller supplies the labels, and their Count must equal
        /// the array length for the item to be filled.
        /// </summary>
        internal static int[] ComputeHighCountGrid(List<int> numbers, object values, List<string> labels, out CNumbersItem item)

        {
            var count = numbers.FindAll(number => number >= 6).Count;
            for (int index = 0; index < ((Array)values).Length; index++)
            {
                if (index == count)
                {
                    ((int[])values)[index] = -1;
                    continue;
                }

                ((int[])values)[index] = ((int[])values)[index] + 1;
            }

            return FillResultItem(values, labels, count, out item);
        }

        /// <summary>
        /// Counts entries whose remainder modulo 2 is 1 and marks that column; {1, 4, 7} gives 2.
        /// With C# remainder rules, a negative odd number gives -1 and is not counted.
        /// </summary>
        internal static int[] ComputeOddCountGrid(List<int> numbers, object values, List<string> labels, out CNumbersItem item)

        {
            var count = numbers.FindAll(number => number % 2 == 1).Count;
            for (int index = 0; index < ((Array)values).Length; index++)
            {
                if (index == count)
                {
                    ((int[])values)[index] = -1;
                    continue;
                }

                ((int[])values)[index] = ((int[])values)[index] + 1;
            }

            return FillResultItem(values, labels, count, out item);
        }

        /// <summary>
        /// Counts entries for which PrimeChecker.IsPrime returns true and marks the column at that
        /// count, taking caller-supplied labels as ComputeHighCountGrid does.
        /// </summary>
        internal static int[] ComputePrimeCountGrid(List<int> numbers, object values, List<string> labels, out CNumbersItem item)

        {
            var count = numbers.FindAll(number => PrimeChecker.IsPrime(number)).Count;
            for (int index = 0; index < ((Array)values).Length; index++)
            {
                if (index == count)
                {
                    ((int[])values)[index] = -1;
                    continue;
                }

                ((int[])values)[index] = ((int[])values)[index] + 1;
            }

            return FillResultItem(values, labels, count, out item);
        }

        /// <summary>
        /// Turns the counter array into one display row and then clears its marks. Columns 0 to 10
        /// map to the field pairs A/Ais through K/Kis, and entries beyond index 10 are not copied.
        /// </summary>
        internal static int[] FillResultItem(object values, List<string> labels, int displayNumber, out CNumbersItem item)

        {
            item = new CNumbersItem();
            // Set before the length check, so even an unformatted result carries the chosen
            // column.
            item.DispalyNumb = displayNumber;
            // On a length mismatch, the item holds only DispalyNumb and the array is returned with
            // its negative marks still in place, not reset to 0.
            if (((Array)values).Length != labels.Count)
            {
                return ((int[])values);
            }

            int index, position;
            for (index = 0; index < ((Array)values).Length; index++)
            {
                switch (index)
                {
                    case 0:
                    {
                        // A marked column (-1 or -2) shows its label in A and the mark in Ais. An
                        // unmarked column shows its counter in A and resource string 83 in Ais.
                        // Cases 1 to 10 repeat this for B through K.
                        if (((int[])values)[0] <= -1)
                        {
                            item.Ais = ((int[])values)[0].ToString();
                            item.A = labels[0];
                        }
                        else
                        {
                            item.Ais = StringResources.ResourceStrings.GetString(83);
                            item.A = ((int[])values)[0].ToString();
                        }

                        break;
                    }

                    case 1:
                    {
                        if (((int[])values)[1] <= -1)
                        {
                            item.Bis = ((int[])values)[1].ToString();
                            item.B = labels[1];
                        }
                        else
                        {
                            item.Bis = StringResources.ResourceStrings.GetString(83);
                            item.B = ((int[])values)[1].ToString();
                        }

                        break;
                    }

                    case 2:
                    {
                        if (((int[])values)[2] <= -1)
                        {
                            item.Cis = ((int[])values)[2].ToString();
                            item.C = labels[2];
                        }
                        else
                        {
                            item.Cis = StringResources.ResourceStrings.GetString(83);
                            item.C = ((int[])values)[2].ToString();
                        }

                        break;
                    }

                    case 3:
                    {
                        if (((int[])values)[3] <= -1)
                        {
                            item.Dis = ((int[])values)[3].ToString();
                            item.D = labels[3];
                        }
                        else
                        {
                            item.Dis = StringResources.ResourceStrings.GetString(83);
                            item.D = ((int[])values)[3].ToString();
                        }

                        break;
                    }

                    case 4:
                    {
                        if (((int[])values)[4] <= -1)
                        {
                            item.Eis = ((int[])values)[4].ToString();
                            item.E = labels[4];
                        }
                        else
                        {
                            item.Eis = StringResources.ResourceStrings.GetString(83);
                            item.E = ((int[])values)[4].ToString();
                        }

                        break;
                    }

                    case 5:
                    {
                        if (((int[])values)[5] <= -1)
                        {
                            item.Fis = ((int[])values)[5].ToString();
                            item.F = labels[5];
                        }
                        else
                        {
                            item.Fis = StringResources.ResourceStrings.GetString(83);
                            item.F = ((int[])values)[5].ToString();
                        }

                        break;
                    }

                    case 6:
                    {
                        if (((int[])values)[6] <= -1)
                        {
                            item.Gis = ((int[])values)[6].ToString();
                            item.G = labels[6];
                        }
                        else
                        {
                            item.Gis = StringResources.ResourceStrings.GetString(83);
                            item.G = ((int[])values)[6].ToString();
                        }

                        break;
                    }

                    case 7:
                    {
                        if (((int[])values)[7] <= -1)
                        {
                            item.His = ((int[])values)[7].ToString();
                            item.H = labels[7];
                        }
                        else
                        {
                            item.His = StringResources.ResourceStrings.GetString(83);
                            item.H = ((int[])values)[7].ToString();
                        }

                        break;
                    }

                    case 8:
                    {
                        if (((int[])values)[8] <= -1)
                        {
                            item.Iis = ((int[])values)[8].ToString();
                            item.I = labels[8];
                        }
                        else
                        {
                            item.Iis = StringResources.ResourceStrings.GetString(83);
                            item.I = ((int[])values)[8].ToString();
                        }

                        break;
                    }

                    case 9:
                    {
                        if (((int[])values)[9] <= -1)
                        {
                            item.Jis = ((int[])values)[9].ToString();
                            item.J = labels[9];
                        }
                        else
                        {
                            item.Jis = StringResources.ResourceStrings.GetString(83);
                            item.J = ((int[])values)[9].ToString();
                        }

                        break;
                    }

                    case 10:
                    {
                        if (((int[])values)[10] <= -1)
                        {
                            item.Kis = ((int[])values)[10].ToString();
                            item.K = labels[10];
                        }
                        else
                        {
                            item.Kis = StringResources.ResourceStrings.GetString(83);
                            item.K = ((int[])values)[10].ToString();
                        }

                        break;
                    }
                }
            }

            // Resets every mark to 0 after formatting, so the next call's increment starts a
            // marked column at 1. For example, an array starting {3, 0, 5, ...} that is marked at
            // index 1 becomes {4, -1, 6, ...}, is shown, and is returned as {4, 0, 6, ...}.
            for (position = 0; position < ((Array)values).Length; position++)
            {
                if (((int[])values)[position] < 0)
                {
                    ((int[])values)[position] = 0;
                }
            }

            // Returns the same array instance that was passed in, already updated.
            return ((int[])values);
        }

        /// <summary>
        /// Copies up to eleven values into Ais through Kis as strings. Positions beyond the list's
        /// length are left unset, values past index 10 are ignored, and each continue only moves
        /// the loop on.
        /// </summary>
        internal static CNumbersItem CreateNumbersItem(List<int> values, bool isUserUse)
        {
            var item = new CNumbersItem();
            item.IsUserUse = isUserUse;
            for (int index = 0; index < values.Count; index++)
            {
                switch (index)
                {
                    case 0:
                    {
                        item.Ais = values[0].ToString();
                        continue;
                    }

                    case 1:
                    {
                        item.Bis = values[1].ToString();
                        continue;
                    }

                    case 2:
                    {
                        item.Cis = values[2].ToString();
                        continue;
                    }

                    case 3:
                    {
                        item.Dis = values[3].ToString();
                        continue;
                    }

                    case 4:
                    {
                        item.Eis = values[4].ToString();
                        continue;
                    }

                    case 5:
                    {
                        item.Fis = values[5].ToString();
                        continue;
                    }

                    case 6:
                    {
                        item.Gis = values[6].ToString();
                        continue;
                    }

                    case 7:
                    {
                        item.His = values[7].ToString();
                        continue;
                    }

                    case 8:
                    {
                        item.Iis = values[8].ToString();
                        continue;
                    }

                    case 9:
                    {
                        item.Jis = values[9].ToString();
                        continue;
                    }

                    case 10:
                    {
                        item.Kis = values[10].ToString();
                        continue;
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Uses the same position mapping as CreateNumbersItem but writes into the fields A through
        /// K, with IsUserUse fixed to false.
        /// </summary>
        internal static CNumbersItem CreateValueItem(List<int> values)

        {
            var item = new CNumbersItem();
            item.IsUserUse = false;
            for (int index = 0; index < values.Count; index++)
            {
                switch (index)
                {
                    case 0:
                    {
                        item.A = values[0].ToString();
                        continue;
                    }

                    case 1:
                    {
                        item.B = values[1].ToString();
                        continue;
                    }

                    case 2:
                    {
                        item.C = values[2].ToString();
                        continue;
                    }

                    case 3:
                    {
                        item.D = values[3].ToString();
                        continue;
                    }

                    case 4:
                    {
                        item.E = values[4].ToString();
                        continue;
                    }

                    case 5:
                    {
                        item.F = values[5].ToString();
                        continue;
                    }

                    case 6:
                    {
                        item.G = values[6].ToString();
                        continue;
                    }

                    case 7:
                    {
                        item.H = values[7].ToString();
                        continue;
                    }

                    case 8:
                    {
                        item.I = values[8].ToString();
                        continue;
                    }

                    case 9:
                    {
                        item.J = values[9].ToString();
                        continue;
                    }

                    case 10:
                    {
                        item.K = values[10].ToString();
                        continue;
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// The column count comes from rows[0], so an empty list throws
        /// ArgumentOutOfRangeException, and a later row shorter than the first throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static List<int> CountZerosPerColumn(List<int[]> rows)
        {
            var result = new List<int>();
            int count = 0;
            for (int column = 0; column < rows[0].Length; column++)
            {
                // Counts the rows holding 0 in this column; column values {0, 2, 0} give 2.
                count = rows.Where(row => row[column] == 0).Count();
                result.Add(count);
            }

            return (result);
        }

        /// <summary>
        /// For each column, finds the longest run of consecutive rows holding 0, scanning rows in
        /// list order; it has the same rows[0] precondition as CountZerosPerColumn.
        /// </summary>
        internal static List<int> LongestZeroRunPerColumn(List<int[]> rows)
        {
            var result = new List<int>();
            for (int column = 0; column < rows[0].Length; column++)
            {
                int longest = 0;
                int current = 0;
                for (int row = 0; row < rows.Count; row++)
                {
                    if (rows[row][column] == 0)
                    {
                        current++;
                    }
                    else
                    {
                        // Any non-zero value ends the current run.
                        current = 0;
                    }

                    // Column values {0, 0, 3, 0} give runs of 1, 2, 0 and 1, so the longest is 2.
                    longest = current > longest ? current : longest;
                }

                result.Add(longest);
            }

            return (result);
        }

        /// <summary>
        /// Finds the largest value of 1 or more in each column. A column with no positive value,
        /// including one that holds only negatives, yields 0.
        /// </summary>
        internal static List<int> MaxPositiveByColumn(List<int[]> rows)
        {
            var result = new List<int>();
            List<int> positives;
            int max = 0;
            for (int column = 0; column < rows[0].Length; column++)
            {
                max = 0;
                // Column values {0, 4, 2} leave {4, 2}, which gives 4.
                positives = rows.Where(row => row[column] >= 1).Select(row => row[column]).ToList();
                if (positives.Count >= 1)
                {
                    max = positives.Max();
                }

                result.Add(max);
            }

            return (result);
        }

        /// <summary>
        /// For each row, sets line end points on its Spacing and SumTial items. The top segment
        /// runs from the previous row's column to this row's, and the bottom segment from this
        /// row's column to the next row's. The first row gets no top segment and the last row no
        /// bottom one. A null item throws NullReferenceException.
        /// </summary>
        internal static void LayoutSpacingConnectors(List<CAllSee> rows)
        {
            // These initial instances are replaced on every pass before they are read.
            var previous = new CNumbersItem();
            var current = new CNumbersItem();
            var next = new CNumbersItem();
            for (int row = 0; row < rows.Count; row++)
            {
                for (int chart = 0; chart < 2; chart++)
                {
                    if (chart == 0)
                    {
                        // previous and next are null at the ends of the list, and the row checks
                        // below keep them from being read there.
                        previous = row > 0 ? rows[row - 1].Spacing : null;
                        current = rows[row].Spacing;
                        next = row < rows.Count - 1 ? rows[row + 1].Spacing : null;
                    }
                    else if (chart == 1)
                    {
                        previous = row > 0 ? rows[row - 1].SumTial : null;
                        current = rows[row].SumTial;
                        next = row < rows.Count - 1 ? rows[row + 1].SumTial : null;
                    }

                    if (row > 0)
                    {
                        // x = (DispalyNumb + 1) * 21 - 11 places columns 21 units apart: column 0
                        // gives 10 and column 3 gives 73.
                        current.TopX1 = (previous.DispalyNumb + 1) * 21 - 10 - 1;
                        current.TopX2 = (current.DispalyNumb + 1) * 21 - 10 - 1;
                        // The top segment runs from y 9 to 31 and the bottom segment from 31 to
                        // 51, so the two meet at y 31 at this row's x.
                        current.TopY1 = 9;
                        current.TopY2 = 31;
                    }

                    if (row < rows.Count - 1)
                    {
                        current.BottomX1 = (current.DispalyNumb + 1) * 21 - 10 - 1;
                        current.BottomX2 = (next.DispalyNumb + 1) * 21 - 10 - 1;
                        current.BottomY1 = 31;
                        current.BottomY2 = 51;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same coordinate rules as LayoutSpacingConnectors to the five items NumbersA
        /// to NumbersE of each row.
        /// </summary>
        internal static void LayoutFiveChartConnectors(List<CFiveChart> rows)
        {
            var previous = new CNumbersItem();
            var current = new CNumbersItem();
            var next = new CNumbersItem();
            for (int row = 0; row < rows.Count; row++)
            {
                for (int chart = 0; chart < 5; chart++)
                {
                    if (chart == 0)
                    {
                        previous = row > 0 ? rows[row - 1].NumbersA : null;
                        current = rows[row].NumbersA;
                        next = row < rows.Count - 1 ? rows[row + 1].NumbersA : null;
                    }
                    else if (chart == 1)
                    {
                        previous = row > 0 ? rows[row - 1].NumbersB : null;
                        current = rows[row].NumbersB;
                        next = row < rows.Count - 1 ? rows[row + 1].NumbersB : null;
                    }
                    else if (chart == 2)
                    {
                        previous = row > 0 ? rows[row - 1].NumbersC : null;
                        current = rows[row].NumbersC;
                        next = row < rows.Count - 1 ? rows[row + 1].NumbersC : null;
                    }
                    else if (chart == 3)
                    {
                        previous = row > 0 ? rows[row - 1].NumbersD : null;
                        current = rows[row].NumbersD;
                        next = row < rows.Count - 1 ? rows[row + 1].NumbersD : null;
                    }
                    else if (chart == 4)
                    {
                        previous = row > 0 ? rows[row - 1].NumbersE : null;
                        current = rows[row].NumbersE;
                        next = row < rows.Count - 1 ? rows[row + 1].NumbersE : null;
                    }

                    // Only the first row skips the top segment and only the last row skips the
                    // bottom one, so a single-row list gets neither.
                    if (row > 0)
                    {
                        current.TopX1 = (previous.DispalyNumb + 1) * 21 - 10 - 1;
                        current.TopX2 = (current.DispalyNumb + 1) * 21 - 10 - 1;
                        current.TopY1 = 9;
                        current.TopY2 = 31;
                    }

                    if (row < rows.Count - 1)
                    {
                        current.BottomX1 = (current.DispalyNumb + 1) * 21 - 10 - 1;
                        current.BottomX2 = (next.DispalyNumb + 1) * 21 - 10 - 1;
                        current.BottomY1 = 31;
                        current.BottomY2 = 51;
                    }
                }
            }
        }
    }
}
