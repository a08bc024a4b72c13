/*
 * Builds the rows of a lottery analysis chart and writes them into the chart's collection in
 * App.AllSeeProject.AnalyDataDic. BuildAnalysisData walks the draws in order. For each of six
 * columns it hands a copy of the previous draw's omission array to a compute method and stores the
 * array it returns, so each list ends with one array per draw. After the draw rows it appends five
 * preselect rows, either kept from the user's earlier rows or newly created, and then three
 * summary rows computed from those arrays. The three ratio methods share one update rule: the slot
 * the draw picks is set to -1 and every other slot grows by one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Core.NumberTheory;
using Calculations;
using StringResources;

namespace LotteryAnalysis2
{
    /// <summary>
    /// 开奖分析图表数据
    /// </summary>
    internal class ChartDataBuilder
    {
        /// <summary>
        /// 生成分析图表数据
        /// </summary>
        /// <param name="chartType">开奖图表类型</param>
        /// <param name="lottDataList">开奖数据</param>
        internal static void BuildAnalysisData(EChoiceAnalyChart chartType, List<CLottDataItem> lottDataList)
        {
            // Each label list has four entries, one for each slot of the matching four-slot
            // omission arrays.
            List<string> sizeLabels = new List<string>() { ResourceStrings.GetString(442), ResourceStrings.GetString(450), ResourceStrings.GetString(458), ResourceStrings.GetString(466) };
            List<string> singleDoubleLabels = new List<string>() { ResourceStrings.GetString(474), ResourceStrings.GetString(482), ResourceStrings.GetString(490), ResourceStrings.GetString(498) };
            List<string> primeLabels = new List<string>() { ResourceStrings.GetString(506), ResourceStrings.GetString(514), ResourceStrings.GetString(522), ResourceStrings.GetString(530) };

            List<CAllSee> allSeeList = new List<CAllSee>();
            CAllSee allSee = new CAllSee();

            // 各类遗漏值
            List<int[]> hashOmits = new List<int[]>() { new int[11] };
            // Each list starts with one all-zero seed array so that the first draw has a previous
            // array to read through Last().
            List<int[]> spacingOmits = new List<int[]>() { new int[11] };
            List<int[]> sumTailOmits = new List<int[]>() { new int[10] };
            List<int[]> sizeOmits = new List<int[]>() { new int[4] };
            List<int[]> singleDoubleOmits = new List<int[]>() { new int[4] };
            List<int[]> primeOmits = new List<int[]>() { new int[4] };

            int[] omits = new int[0];
            CNumbersItem numbersItem = new CNumbersItem();

            foreach (CLottDataItem lottData in lottDataList)
            {
                allSee = new CAllSee();
                allSee.LottNumb = NumberChartBuilder.BuildLottoNumber(lottData);

                // ToArray copies the last array, so a compute method that changes its argument in
                // place, as the three ratio methods do, leaves the stored previous array
                // untouched.
                omits = NumberChartBuilder.ComputeCountGrid(lottData.LottNumb, hashOmits.Last().ToArray(), out numbersItem);
                hashOmits.Add(omits);
                allSee.LottNumbHash = numbersItem;

                omits = NumberChartBuilder.ComputeSpreadGrid(lottData.LottNumb, spacingOmits.Last().ToArray(), out numbersItem);
                spacingOmits.Add(omits);
                allSee.Spacing = numbersItem;

                omits = NumberChartBuilder.ComputeDigitSumGrid(lottData.LottNumb, sumTailOmits.Last().ToArray(), out numbersItem);
                sumTailOmits.Add(omits);
                allSee.SumTial = numbersItem;

                omits = ComputeSizeThan(lottData.LottNumb, sizeOmits.Last().ToArray(), sizeLabels, out numbersItem);
                sizeOmits.Add(omits);
                allSee.SizeThan = numbersItem;

                omits = ComputeSingleDoubleThan(lottData.LottNumb, singleDoubleOmits.Last().ToArray(), singleDoubleLabels, out numbersItem);
                singleDoubleOmits.Add(omits);
                allSee.SingleDoubleThan = numbersItem;

                omits = ComputePrimeNumberThan(lottData.LottNumb, primeOmits.Last().ToArray(), primeLabels, out numbersItem);
                primeOmits.Add(omits);
                allSee.PrimeNumberThan = numbersItem;

                allSeeList.Add(allSee);
            }

            // Dropping the seeds makes each list's length equal the number of draws, so the
            // summary rows below see only per-draw arrays.
            hashOmits.RemoveAt(0);
            spacingOmits.RemoveAt(0);
            sumTailOmits.RemoveAt(0);
            sizeOmits.RemoveAt(0);
            singleDoubleOmits.RemoveAt(0);
            primeOmits.RemoveAt(0);

            // This runs after all draw rows exist and before any preselect or summary row is
            // appended, so it only sees draw rows.
            NumberChartBuilder.LayoutSpacingConnectors(allSeeList);

            // The same collection is read here for earlier preselect rows and overwritten at the
            // end of this method.
            ObservableCollection<object> analyData = App.AllSeeProject.AnalyDataDic[chartType];

            // A previous build ended with five preselect rows followed by three summary rows, so
            // with at least eight rows, indices Count-8 to Count-4 are the preselect rows; with 28
            // rows, indices 20 to 24 are copied and 25 to 27 skipped.
            if (App.AllSeeProject.IsUserRecord && analyData.Count >= 8)
            {
                // 保留用户记录的预选行
                for (int index = analyData.Count - 8; index < analyData.Count - 3; index++)
                {
                    // Clone gives the new list its own row objects rather than the ones the
                    // collection is about to drop.
                    allSeeList.Add((CAllSee)((CAllSee)analyData[index]).Clone());
                }
            }
            else
            {
                // 预选行
                List<string> rowNames = new List<string>() { ResourceStrings.GetString(116), ResourceStrings.GetString(122), ResourceStrings.GetString(128), ResourceStrings.GetString(134), ResourceStrings.GetString(140) };
                List<int> digits = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                // Five empty rows, one per resource row name; the three six-column items use
                // digits 0 to 9, while the ratio columns take only 0 to 3 to match their four
                // slots.
                for (int row = 0; row < 5; row++)
                {
                    allSee = new CAllSee();
                    allSee.LottNumb = new CLottNumber() { Nmuber = string.Format(ResourceStrings.GetString(146), rowNames[row]), IsMerge = true };
                    allSee.LottNumbHash = NumberChartBuilder.CreateNumbersItem(digits, true);
                    allSee.Spacing = NumberChartBuilder.CreateNumbersItem(digits, true);
                    allSee.SumTial = NumberChartBuilder.CreateNumbersItem(digits, true);
                    allSee.SizeThan = NumberChartBuilder.CreateNumbersItem(digits.Take(4).ToList(), true);
                    allSee.SingleDoubleThan = NumberChartBuilder.CreateNumbersItem(digits.Take(4).ToList(), true);
                    allSee.PrimeNumberThan = NumberChartBuilder.CreateNumbersItem(digits.Take(4).ToList(), true);
                    allSeeList.Add(allSee);
                }
            }

            // 出现次数
            allSee = new CAllSee();
            // Occurrence row, built per column from that column's per-draw arrays with
            // CountZerosPerColumn.
            allSee.LottNumb = new CLottNumber() { Nmuber = ResourceStrings.GetString(164), IsMerge = true };
            allSee.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(hashOmits));
            allSee.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(spacingOmits));
            allSee.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(sumTailOmits));
            allSee.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(sizeOmits));
            allSee.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(singleDoubleOmits));
            allSee.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(primeOmits));
            allSeeList.Add(allSee);

            // 最大连出
            allSee = new CAllSee();
            // Longest-run row, built per column from the same per-draw arrays with
            // LongestZeroRunPerColumn.
            allSee.LottNumb = new CLottNumber() { Nmuber = ResourceStrings.GetString(180), IsMerge = true };
            allSee.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(hashOmits));
            allSee.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(spacingOmits));
            allSee.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(sumTailOmits));
            allSee.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(sizeOmits));
            allSee.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(singleDoubleOmits));
            allSee.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(primeOmits));
            allSeeList.Add(allSee);

            // 最大遗漏
            allSee = new CAllSee();
            // Largest-omission row, built per column from the per-draw arrays with
            // MaxPositiveByColumn.
            allSee.LottNumb = new CLottNumber() { Nmuber = ResourceStrings.GetString(196), IsMerge = true };
            allSee.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(hashOmits));
            allSee.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(spacingOmits));
            allSee.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(sumTailOmits));
            allSee.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(sizeOmits));
            allSee.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(singleDoubleOmits));
            allSee.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(primeOmits));
            allSeeList.Add(allSee);

            // The existing collection object is refilled in place, so the dictionary keeps the
            // same instance and its reset and add notifications fire.
            analyData.Clear();
            for (int index = 0; index < allSeeList.Count; index++)
            {
                analyData.Add(allSeeList[index]);
            }
        }

        /// <summary>
        /// 大小比遗漏
        /// </summary>
        internal static int[] ComputeSizeThan(List<int> numbers, int[] omits, List<string> labels, out CNumbersItem numbersItem)
        {
            // If no branch matches, hitIndex stays -1 and every slot is incremented.
            int hitIndex = -1;
            // Tests run in order: two or more numbers of 6 and up pick slot 0, two or more of 5
            // and below pick slot 3, otherwise the order of the first two numbers picks 1 or 2.
            // For {7, 3}, one number is on each side and numbers[0] is high, so slot 1. The later
            // branches index numbers[1], so the list needs two entries when the first two tests
            // fail.
            if (numbers.FindAll(t => t >= 6).Count >= 2)
            {
                hitIndex = 0;
            }
            else if (numbers.FindAll(t => t <= 5).Count >= 2)
            {
                hitIndex = 3;
            }
            else if (numbers[0] >= 6 && numbers[1] <= 5)
            {
                hitIndex = 1;
            }
            else if (numbers[0] <= 5 && numbers[1] >= 6)
            {
                hitIndex = 2;
            }

            // The array passed in is changed in place; the caller passes a copy.
            for (int index = 0; index < omits.Length; index++)
            {
                if (index == hitIndex)
                {
                    omits[index] = -1;
                }
                else
                {
                    omits[index] = omits[index] + 1;
                }
            }
            // FillResultItem receives -1 as the value of the hit slot, and the array it returns
            // becomes the next draw's input.
            return NumberChartBuilder.FillResultItem(omits, labels, -1, out numbersItem);
        }

        /// <summary>
        /// 单双比遗漏
        /// </summary>
        internal static int[] ComputeSingleDoubleThan(List<int> numbers, int[] omits, List<string> labels, out CNumbersItem numbersItem)
        {
            int hitIndex = -1;
            // Same layout as the size ratio: two or more odd numbers pick slot 0, two or more even
            // pick slot 3, otherwise the order of the first two decides. For {4, 9}, numbers[0] is
            // even and numbers[1] odd, so slot 2.
            if (numbers.FindAll(t => t % 2 != 0).Count >= 2)
            {
                hitIndex = 0;
            }
            else if (numbers.FindAll(t => t % 2 == 0).Count >= 2)
            {
                hitIndex = 3;
            }
            else if (numbers[0] % 2 != 0 && numbers[1] % 2 == 0)
            {
                hitIndex = 1;
            }
            else if (numbers[0] % 2 == 0 && numbers[1] % 2 != 0)
            {
                hitIndex = 2;
            }

            // Same update as in ComputeSizeThan: the hit slot becomes -1 and the rest grow by one.
            for (int index = 0; index < omits.Length; index++)
            {
                if (index == hitIndex)
                {
                    omits[index] = -1;
                }
                else
                {
                    omits[index] = omits[index] + 1;
                }
            }
            return NumberChartBuilder.FillResultItem(omits, labels, -1, out numbersItem);
        }

        /// <summary>
        /// 质合比遗漏
        /// </summary>
        internal static int[] ComputePrimeNumberThan(List<int> numbers, int[] omits, List<string> labels, out CNumbersItem numbersItem)
        {
            int hitIndex = -1;
            // Slot 3 is chosen when no number is prime, not when two or more are non-prime; with
            // exactly two numbers both rules agree. For {2, 9}, if PrimeChecker counts 2 as prime
            // and 9 as not, slot 1 is chosen.
            if (numbers.FindAll(t => IsPrime(t)).Count >= 2)
            {
                hitIndex = 0;
            }
            else if (numbers.FindAll(t => IsPrime(t)).Count <= 0)
            {
                hitIndex = 3;
            }
            else if (PrimeChecker.IsPrime(numbers[0]) && !PrimeChecker.IsPrime(numbers[1]))
            {
                hitIndex = 1;
            }
            else if (!PrimeChecker.IsPrime(numbers[0]) && PrimeChecker.IsPrime(numbers[1]))
            {
                hitIndex = 2;
            }

            // Same update as in the other two ratio methods.
            for (int index = 0; index < omits.Length; index++)
            {
                if (index == hitIndex)
                {
                    omits[index] = -1;
                }
                else
                {
                    omits[index] = omits[index] + 1;
                }
            }
            return NumberChartBuilder.FillResultItem(omits, labels, -1, out numbersItem);
        }

        /// <summary>
        /// 是否质数
        /// </summary>
        internal static bool IsPrime(int number)
        {
            // Whatever PrimeChecker counts as prime decides which slot ComputePrimeNumberThan
            // picks.
            return PrimeChecker.IsPrime(number);
        }
    }
}
