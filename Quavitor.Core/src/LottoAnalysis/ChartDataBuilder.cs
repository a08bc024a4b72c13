/*
 * Turns a list of draw records into the rows of one analysis chart and stores them in
 * App.AllSeeProject.AnalyDataDic under the chosen chart key. Each record yields one CAllSee row
 * with six sections. Each section comes from a NumberChartBuilder grid method that is fed the
 * previous record's grid, so values carry forward from row to row. After the draw rows come five
 * extra rows, either copied from the previously stored chart or built as placeholders. Three
 * summary rows computed column by column over the per-draw grids close the chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes;
using Calculations;
namespace LottoAnalysis
{
   internal class ChartDataBuilder
    {
       /// <summary>
       /// The order of list matters because each grid is built from the one before it. Nothing is
       /// returned: the stored list for choiceAnalyChart is replaced as a whole.
       /// </summary>
       internal static void BuildAnalysis(EChoiceAnalyChart choiceAnalyChart, List<CLottDataItem> list)
       {
           // These are three identical six-entry lists, one for each six-column section, passed to
           // the matching Compute method.
           List<string> lstSizeThan = new List<string> { Global.NumberConst, Global.DX, Global.JO, Global.HeShuDaXiao, Global.WeiShuDaXiao, Global.DuXiang };
           List<string> lstSingleDoubleThan = new List<string> { Global.NumberConst, Global.DX, Global.JO, Global.HeShuDaXiao, Global.WeiShuDaXiao, Global.DuXiang };
           List<string> lstPrimeNumberThan = new List<string> { Global.NumberConst, Global.DX, Global.JO, Global.HeShuDaXiao, Global.WeiShuDaXiao, Global.DuXiang };
           List<CAllSee> l = new List<CAllSee>();



           CAllSee c = new CAllSee();
           // Each grid list starts with one zeroed seed row sized to its section (11, 11, 10, 6,
           // 6, 6), so the first draw has a previous row to build on.
           List<int[]> lstOmission = new List<int[]> { new int[11] };

           List<int[]> lstSpacing = new List<int[]> { new int[11] };
           List<int[]> lstSumTial = new List<int[]> { new int[10] };
           List<int[]> lstSizeThan1 = new List<int[]> { new int[6] };
           List<int[]> lstSingleDoubleThan1 = new List<int[]> { new int[6] };
           List<int[]> lstPrimeNumberThan1 = new List<int[]> { new int[6] };

           int[] array = new int[0];
           // This only holds the out results; each Compute call below assigns a new item for the
           // current row.
           CNumbersItem lottHash = new CNumbersItem();
           foreach (CLottDataItem item in list)
           {
               c = new CAllSee();

               c.LottNumb = NumberChartBuilder.BuildLottoNumber(item);

               // Last().ToArray() passes a copy of the previous row, so the row already stored in
               // lstOmission stays unchanged. The returned array becomes the last row for the next
               // draw.
               array = NumberChartBuilder.ComputeCountGrid(item.LottNumb, lstOmission.Last().ToArray(), out lottHash);
               lstOmission.Add(array);
               c.LottNumbHash = lottHash;

               array = NumberChartBuilder.ComputeSpreadGrid(item.LottNumb, lstSpacing.Last().ToArray(), out lottHash);
               lstSpacing.Add(array);
               c.Spacing = lottHash;

               array = NumberChartBuilder.ComputeDigitSumGrid(item.LottNumb, lstSumTial.Last().ToArray(), out lottHash);
               lstSumTial.Add(array);
               c.SumTial = lottHash;

               array = NumberChartBuilder.ComputeHighCountGrid(item.LottNumb, lstSizeThan1.Last().ToArray(), lstSizeThan, out lottHash);
               lstSizeThan1.Add(array);
               c.SizeThan = lottHash;

               array = NumberChartBuilder.ComputeOddCountGrid(item.LottNumb, lstSingleDoubleThan1.Last().ToArray(), lstSingleDoubleThan, out lottHash);
               lstSingleDoubleThan1.Add(array);
               c.SingleDoubleThan = lottHash;

               array = NumberChartBuilder.ComputePrimeCountGrid(item.LottNumb, lstPrimeNumberThan1.Last().ToArray(), lstPrimeNumberThan, out lottHash);
               lstPrimeNumberThan1.Add(array);
               c.PrimeNumberThan = lottHash;

               l.Add(c);
           }
           // Removing the seed rows leaves exactly one grid row per draw, so the summaries below
           // count only real data.
           lstOmission.RemoveAt(0);

           lstSpacing.RemoveAt(0);
           lstSumTial.RemoveAt(0);

           lstSizeThan1.RemoveAt(0);
           lstSingleDoubleThan1.RemoveAt(0);
           lstPrimeNumberThan1.RemoveAt(0);
           // At this point l holds only the draw rows, so the connector layout never sees the
           // extra or summary rows.
           NumberChartBuilder.LayoutSpacingConnectors(l);
           // Stored rows are reused only when user records are on and the stored list can hold
           // five rows plus the three summary rows.
           if (App.AllSeeProject.IsUserRecord && App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count >= 8)
           {
               // In the layout this method writes (draws, five rows, three summaries), indices
               // Count-8 through Count-4 are the five rows before the summaries. For a stored list
               // of 20 rows, i runs from 12 to 16.
               for (int i = App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count - 8; i < App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Count - 3; i++)
               {
                   // The rows are cloned because the stored list is cleared further down.
                   l.Add((CAllSee)((CAllSee)App.AllSeeProject.AnalyDataDic[choiceAnalyChart][i]).Clone());
               }
           }
           else
           {
               // These five placeholder rows, one per divisor label, take the place of the five
               // rows the branch above would copy.
               List<string> divisor = new List<string> { Global.Str1351, Global.Str2355, Global.Str4379, Global.Str6791, Global.Str8995 };

               List<int> mathError = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };

               for (int i = 0; i < 5; i++)
               {
                   c = new CAllSee();
                   c.LottNumb = new CLottNumber { Nmuber = string.Format("({0})", divisor[i]), IsMerge = true, };

                   // The first three sections get the values 0 to 9, while Take(6) limits the
                   // six-column sections to 0 to 5.
                   c.LottNumbHash = NumberChartBuilder.CreateNumbersItem(mathError, true);
                   c.Spacing = NumberChartBuilder.CreateNumbersItem(mathError, true);
                   c.SumTial = NumberChartBuilder.CreateNumbersItem(mathError, true);
                   c.SizeThan = NumberChartBuilder.CreateNumbersItem(mathError.Take(6).ToList(), true);
                   c.SingleDoubleThan = NumberChartBuilder.CreateNumbersItem(mathError.Take(6).ToList(), true);
                   c.PrimeNumberThan = NumberChartBuilder.CreateNumbersItem(mathError.Take(6).ToList(), true);
                   l.Add(c);
               }
           }


           // Each summary row applies one per-column NumberChartBuilder reduction to all six
           // per-draw grid lists.
           c = new CAllSee();
           c.LottNumb = new CLottNumber { Nmuber = Global.Count, IsMerge = true};
           c.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(lstOmission));

           c.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(lstSpacing));
           c.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(lstSumTial));

           c.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(lstSizeThan1));
           c.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(lstSingleDoubleThan1));
           c.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.CountZerosPerColumn(lstPrimeNumberThan1));
           l.Add(c);


           c = new CAllSee();
           c.LottNumb = new CLottNumber { Nmuber = Global.MinCount, IsMerge = true };
           c.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(lstOmission));
           c.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(lstSpacing));
           c.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(lstSumTial));

           c.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(lstSizeThan1));
           c.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(lstSingleDoubleThan1));
           c.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.LongestZeroRunPerColumn(lstPrimeNumberThan1));
           l.Add(c);


           // This is the final row, which is why the reuse branch counts back eight rows from the
           // end.
           c = new CAllSee();
           c.LottNumb = new CLottNumber { Nmuber = Global.AllSee_325Days, IsMerge = true };
           c.LottNumbHash = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(lstOmission));
           c.Spacing = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(lstSpacing));
           c.SumTial = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(lstSumTial));

           c.SizeThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(lstSizeThan1));
           c.SingleDoubleThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(lstSingleDoubleThan1));
           c.PrimeNumberThan = NumberChartBuilder.CreateValueItem(NumberChartBuilder.MaxPositiveByColumn(lstPrimeNumberThan1));
           l.Add(c);

           // The list is cleared only after the reuse branch has cloned what it needed, and it is
           // then refilled in chart order.
           App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Clear();

           for (int i = 0; i < l.Count; i++)
           {
               App.AllSeeProject.AnalyDataDic[choiceAnalyChart].Add(l[i]);
           }
       }
    }
}
