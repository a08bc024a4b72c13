/*
 * Builds the rows of one analysis chart from a list of draw records and stores them in the
 * project's analysis data under the chart key `a`. Each draw is passed through six
 * NumberChartBuilder grid functions. Each function receives a copy of the previous grid row and
 * returns the next row plus a display item. The grid rows feed three summary rows at the end. Five
 * extra rows sit between the per-draw rows and the summary rows, either cloned from the previous
 * stored result or freshly generated.
 */
using System.Runtime.CompilerServices;
using Quavitor.Format;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System.Collections.Generic;
using System.Linq;
using Calculations;

namespace Analysis
{
	/// <summary>
	/// Stateless holder for the chart refresh; everything it reads or writes outside its arguments
	/// goes through App.AllSeeProject.
	/// </summary>
	internal class AnalysisDataBuilder
	{
		/// <summary>
		/// NoInlining keeps this method as its own stack frame instead of letting the JIT fold it
		/// into callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshAnalyData(EChoiceAnalyChart a, List<CLottDataItem> dataItems)
		{
            // Label lists handed to the high, odd and prime grid functions. The same instance is
            // reused for every draw of its metric.
            List<string> list1 = new List<string>() { "0路", "1路", "2路", "3路", "4路" };
            List<string> list2 = new List<string>() { "0路", "1路", "2路", "3路", "4路" };
            List<string> list3 = new List<string>() { "0路", "1路", "2路", "3路", "4路" };
            // Collects the chart rows in display order: one per draw, then five extra rows, then
            // three summary rows.
            List<CAllSee> list4 = new List<CAllSee>();
            CAllSee cAllSee = new CAllSee();
            // Each grid list starts with one all-zero seed row whose width matches its metric (11,
            // 11, 10, 5, 5, 5, 4). This gives the first draw a "previous row" to build on.
            List<int[]> numArrayList1 = new List<int[]>() { new int[11] };
            List<int[]> numArrayList2 = new List<int[]>() { new int[11] };
            List<int[]> numArrayList3 = new List<int[]>() { new int[10] };
            List<int[]> numArrayList4 = new List<int[]>() { new int[5] };
            List<int[]> numArrayList5 = new List<int[]>() { new int[5] };
            List<int[]> numArrayList6 = new List<int[]>() { new int[5] };
            List<int[]> numArrayList7 = new List<int[]>() { new int[4] };
            int[] x = new int[0];
            // Receives the display item produced by each Compute call through its out parameter.
            CNumbersItem numbersItem = new CNumbersItem();

            foreach (CLottDataItem cLottDataItem in dataItems)
            {
                // A fresh row object per draw, so rows added to list4 never share an instance.
                cAllSee = new CAllSee();
                cAllSee.LottNumb = NumberChartBuilder.BuildLottoNumber(cLottDataItem);
                // ToArray passes a copy of the last row, so the callee can update its input
                // without altering the row already stored in the list. The returned row becomes
                // the base for the next draw.
                x = NumberChartBuilder.ComputeCountGrid(cLottDataItem.LottNumb, numArrayList1.Last().ToArray(), out numbersItem);
                numArrayList1.Add(x);
                cAllSee.LottNumbHash = numbersItem;
                x = NumberChartBuilder.ComputeSpreadGrid(cLottDataItem.LottNumb, numArrayList2.Last().ToArray(), out numbersItem);
                numArrayList2.Add(x);
                cAllSee.Spacing = numbersItem;
                x = NumberChartBuilder.ComputeDigitSumGrid(cLottDataItem.LottNumb, numArrayList3.Last().ToArray(), out numbersItem);
                numArrayList3.Add(x);
                cAllSee.SumTial = numbersItem;
                x = NumberChartBuilder.ComputeHighCountGrid(cLottDataItem.LottNumb, numArrayList4.Last().ToArray(), list1, out numbersItem);
                numArrayList4.Add(x);
                cAllSee.SizeThan = numbersItem;
                x = NumberChartBuilder.ComputeOddCountGrid(cLottDataItem.LottNumb, numArrayList5.Last().ToArray(), list2, out numbersItem);
                numArrayList5.Add(x);
                cAllSee.SingleDoubleThan = numbersItem;
                x = NumberChartBuilder.ComputePrimeCountGrid(cLottDataItem.LottNumb, numArrayList6.Last().ToArray(), list3, out numbersItem);
                numArrayList6.Add(x);
                cAllSee.PrimeNumberThan = numbersItem;
                list4.Add(cAllSee);
            }
            // Drops the zero seed rows, leaving exactly one grid row per draw for the summary
            // calculations below.
            numArrayList1.RemoveAt(0);
            numArrayList2.RemoveAt(0);
            numArrayList3.RemoveAt(0);
            numArrayList4.RemoveAt(0);
            numArrayList5.RemoveAt(0);
            numArrayList6.RemoveAt(0);
            numArrayList7.RemoveAt(0);
            // Runs while list4 still holds only the per-draw rows, so the rows appended afterwards
            // are not part of this layout pass.
            NumberChartBuilder.LayoutSpacingConnectors(list4);
            // Needs at least 8 stored rows to skip the trailing 3 and still copy 5. For example,
            // Count 20 copies indices 12 to 16. When the stored list was last written by this
            // method, those are its five extra rows, and the trailing three are its summary rows.
            if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[a].Count >= 8)
            {
                // Clones rather than reuses the stored rows, because the stored list is cleared
                // and refilled at the end of this method.
                for (int index = App.AllSeeProject.AnalyDataDic[a].Count - 8; index < App.AllSeeProject.AnalyDataDic[a].Count - 3; ++index)
                    list4.Add((CAllSee)((CAllSee)App.AllSeeProject.AnalyDataDic[a][index]).Clone());
            }
            else
            {
                // Without usable stored rows, builds five placeholder rows labelled "0路" to "4路"
                // through the "{0}号余同" format. The first three metrics get items for 0 to 9; the
                // high, odd and prime metrics get items for 0 to 3 only.
                List<string> stringList = new List<string>() { "0路", "1路", "2路", "3路", "4路" };
                List<int> intList = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int index = 0; index < 5; ++index)
                {
                    cAllSee = new CAllSee();
                    cAllSee.LottNumb = new CLottNumber()
                    {
                        Nmuber = string.Format("{0}号余同", stringList[index]),
                        IsMerge = true
                    };
                    cAllSee.LottNumbHash = NumberChartBuilder.CreateNumbersItem(intList, true);
                    cAllSee.Spacing = NumberChartBuilder.CreateNumbersItem(intList, true);
                    cAllSee.SumTial = NumberChartBuilder.CreateNumbersItem(intList, true);
                    cAllSee.SizeThan = NumberChartBuilder.CreateNumbersItem(intList.Take<int>(4).ToList<int>(), true);
                    cAllSee.SingleDoubleThan = NumberChartBuilder.CreateNumbersItem(intList.Take<int>(4).ToList<int>(), true);
                    cAllSee.PrimeNumberThan = NumberChartBuilder.CreateNumbersItem(intList.Take<int>(4).ToList<int>(), true);
                    list4.Add(cAllSee);
                }
            }
            // Summary row labelled "最大指标", filled from CountZerosPerColumn of each grid list.
            cAllSee = new CAllSee();
            cAllSee.LottNumb = new CLottNumber()
            {
                Nmuber = "最大指标",
                IsMerge = true
            };
            cAllSee.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numArrayList1));
            cAllSee.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numArrayList2));
            cAllSee.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numArrayList3));
            cAllSee.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numArrayList4));
            cAllSee.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numArrayList5));
            cAllSee.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(numArrayList6));
            list4.Add(cAllSee);
            // Summary row labelled "最小指标", filled from LongestZeroRunPerColumn of each grid list.
            cAllSee = new CAllSee();
            cAllSee.LottNumb = new CLottNumber()
            {
                Nmuber = "最小指标",
                IsMerge = true
            };
            cAllSee.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numArrayList1));
            cAllSee.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numArrayList2));
            cAllSee.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numArrayList3));
            cAllSee.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numArrayList4));
            cAllSee.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numArrayList5));
            cAllSee.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(numArrayList6));
            list4.Add(cAllSee);
            // Summary row labelled "平均指标", filled from MaxPositiveByColumn of each grid list.
            cAllSee = new CAllSee();
            cAllSee.LottNumb = new CLottNumber()
            {
                Nmuber = "平均指标",
                IsMerge = true
            };
            cAllSee.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numArrayList1));
            cAllSee.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numArrayList2));
            cAllSee.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numArrayList3));
            cAllSee.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numArrayList4));
            cAllSee.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numArrayList5));
            cAllSee.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(numArrayList6));
            list4.Add(cAllSee);
            // Clearing must come after the clones above have been read from this same list.
            // Refilling in place keeps the existing list instance in the dictionary rather than
            // replacing it.
            App.AllSeeProject.AnalyDataDic[a].Clear();
            for (int index = 0; index < list4.Count; ++index)
                App.AllSeeProject.AnalyDataDic[a].Add(list4[index]);
        }
	}
}
