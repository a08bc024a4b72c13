/*
 * Builds the row list for the five-position trend chart and replaces the shared AnalyDataDic entry
 * for the given chart with it. Each draw yields one row whose five columns come from
 * NumberChartBuilder.ApplyIndexMarks, which gets a copy of that position's previous mark array, so
 * the marks carry forward from draw to draw. After the draw rows come five header rows and then
 * three statistic rows. The header rows are either cloned from the entry's previous contents or
 * built fresh, and the statistic rows are computed from the collected mark arrays. The entry is
 * read for headers before it is cleared, so that order must be kept.
 */
using System.Collections.Generic;
using System.Linq;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace ChartBuilding
{
    /// <summary>
    /// 五星走势图表数据生成类
    /// </summary>
    class FiveChartBuilder
    {
        /// <summary>
        /// 填充五星走势图表数据。
        /// 功能概述：
        ///  - 逐期计算五个位置的走势统计项（CFiveChart）；
        ///  - 追加五个位置的表头行：若处于用户记录模式且原集合已有≥8项，则沿用原集合中的表头行，否则重新生成；
        ///  - 追加三行统计行；
        ///  - 清空 AllSeeProject.AnalyDataDic 对应集合并按新统计项重填。
        /// </summary>
        /// <param name="chart">图表选择枚举（AnalyDataDic 的键）。</param>
        /// <param name="lotteryData">最近开奖数据列表。</param>
        internal static void BuildFiveCharts(EChoiceAnalyChart chart, List<CLottDataItem> lotteryData)
        {
            // Rows in display order: one per draw, then five header rows, then three statistic
            // rows; this whole list becomes the new content of the dictionary entry.
            List<CFiveChart> charts = new List<CFiveChart>();
            CFiveChart fiveChart = new CFiveChart();

            // 务必为列表赋初值，首期取 Last() 时使用
            List<int[]> marksA = new List<int[]> { new int[11] };
            List<int[]> marksB = new List<int[]> { new int[11] };
            List<int[]> marksC = new List<int[]> { new int[11] };
            List<int[]> marksD = new List<int[]> { new int[11] };
            List<int[]> marksE = new List<int[]> { new int[11] };

            int[] marks = new int[11];
            CNumbersItem numbersItem = new CNumbersItem();
            //③ 遍历出 需要的 要进行图表 走势统计 的开奖记录 的 list
            foreach (CLottDataItem item in lotteryData)
            {
                fiveChart = new CFiveChart();
                // Each draw item must hold at least five entries in LottNumb, because indexes 0 to
                // 4 feed columns A to E below.
                fiveChart.LottNumb =
                    Calculations.NumberChartBuilder.BuildLottoNumber(item);
                //有位置开奖号码的对应 整理成 CNumbersItem 实例对象
                marks = Calculations.NumberChartBuilder.ApplyIndexMarks(
                    item.LottNumb[0], marksA.Last().ToArray(), out numbersItem);
                // ToArray hands ApplyIndexMarks a new array holding the last row's values, so the
                // arrays already stored in the history list are not the ones passed in; the
                // returned array becomes the starting point for the next draw at this position.
                marksA.Add(marks);
                fiveChart.NumbersA = numbersItem;
                marks = Calculations.NumberChartBuilder.ApplyIndexMarks(
                    item.LottNumb[1], marksB.Last().ToArray(), out numbersItem);
                marksB.Add(marks);
                fiveChart.NumbersB = numbersItem;
                marks = Calculations.NumberChartBuilder.ApplyIndexMarks(
                    item.LottNumb[2], marksC.Last().ToArray(), out numbersItem);
                marksC.Add(marks);
                fiveChart.NumbersC = numbersItem;
                marks = Calculations.NumberChartBuilder.ApplyIndexMarks(
                    item.LottNumb[3], marksD.Last().ToArray(), out numbersItem);
                marksD.Add(marks);
                fiveChart.NumbersD = numbersItem;
                marks = Calculations.NumberChartBuilder.ApplyIndexMarks(
                    item.LottNumb[4], marksE.Last().ToArray(), out numbersItem);
                marksE.Add(marks);
                fiveChart.NumbersE = numbersItem;
                // After the loop, each marks list holds one array per draw in draw order, plus the
                // seed at index 0 that is removed next.
                charts.Add(fiveChart);
            }
            // 去掉赋的初值
            marksA.RemoveAt(0); marksB.RemoveAt(0); marksC.RemoveAt(0); marksD.RemoveAt(0); marksE.RemoveAt(0);
            // LayoutFiveChartConnectors receives only the draw rows, since the header and
            // statistic rows are appended after this call.
            Calculations.NumberChartBuilder.LayoutFiveChartConnectors(charts);
            if (App.AllSeeProject.IsUserRecord
                && App.AllSeeProject.AnalyDataDic[chart].Count >= 8)
            {
                // When the entry was last filled by this method, it ends with five header rows
                // followed by three statistic rows, so indexes Count-8 to Count-4 are the old
                // header rows. For example, with 108 stored entries the loop copies indexes 100 to
                // 104.
                for (int index =
                    App.AllSeeProject.AnalyDataDic[chart].Count - 8;
                    index <
                    App.AllSeeProject.AnalyDataDic[chart].Count - 3;
                    index++)
                {
                    // Both casts assume those slots hold CFiveChart objects; any other type there
                    // throws InvalidCastException.
                    charts.Add((CFiveChart)((CFiveChart)App.AllSeeProject.AnalyDataDic[chart][index])
                                   .Clone());
                }
            }
            else
            {
                // Labels for the header rows; for example, position 0 gives the label "万位".
                List<string> positionNames = new List<string> { "万", "千", "百", "十", "个" };
                List<int> digits =
                    new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                for (int position = 0; position < 5; position++)
                {
                    fiveChart = new CFiveChart();
                    fiveChart.LottNumb =
                        new CLottNumber { Nmuber = string.Format("{0}位", positionNames[position]), IsMerge = true };
                    // All five columns are built from digits 0 to 9 with the same flag, so the
                    // five header rows differ only in their label.
                    fiveChart.NumbersA = Calculations.NumberChartBuilder.CreateNumbersItem(digits, true);
                    fiveChart.NumbersB = Calculations.NumberChartBuilder.CreateNumbersItem(digits, true);
                    fiveChart.NumbersC = Calculations.NumberChartBuilder.CreateNumbersItem(digits, true);
                    fiveChart.NumbersD = Calculations.NumberChartBuilder.CreateNumbersItem(digits, true);
                    fiveChart.NumbersE = Calculations.NumberChartBuilder.CreateNumbersItem(digits, true);
                    charts.Add(fiveChart);
                }
            }
            //统计行：各列为 0 的次数
            fiveChart = new CFiveChart();
            // Each statistic row takes its label from the resource strings and fills each column
            // from that position's marks list, which holds one array per draw.
            fiveChart.LottNumb =
                new CLottNumber { Nmuber = StringResources.ResourceStrings.GetString(164), IsMerge = true };
            // The seed arrays were removed before this point, so their all-zero values do not add
            // to the zero counts or zero runs; only real draws are counted.
            fiveChart.NumbersA = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.CountZerosPerColumn(marksA));
            fiveChart.NumbersB = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.CountZerosPerColumn(marksB));
            fiveChart.NumbersC = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.CountZerosPerColumn(marksC));
            fiveChart.NumbersD = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.CountZerosPerColumn(marksD));
            fiveChart.NumbersE = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.CountZerosPerColumn(marksE));
            charts.Add(fiveChart);
            //统计行：各列最长连续 0
            fiveChart = new CFiveChart();
            fiveChart.LottNumb =
                new CLottNumber { Nmuber = StringResources.ResourceStrings.GetString(180), IsMerge = true };
            fiveChart.NumbersA = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.LongestZeroRunPerColumn(marksA));
            fiveChart.NumbersB = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.LongestZeroRunPerColumn(marksB));
            fiveChart.NumbersC = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.LongestZeroRunPerColumn(marksC));
            fiveChart.NumbersD = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.LongestZeroRunPerColumn(marksD));
            fiveChart.NumbersE = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.LongestZeroRunPerColumn(marksE));
            charts.Add(fiveChart);
            //统计行：各列最大正值
            fiveChart = new CFiveChart();
            fiveChart.LottNumb =
                new CLottNumber { Nmuber = StringResources.ResourceStrings.GetString(196), IsMerge = true };
            // This is the last of the three statistic rows, so in the saved entry it sits at
            // Count-1, and the header rows sit at Count-8 to Count-4, where the user-record branch
            // reads them on the next build.
            fiveChart.NumbersA = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.MaxPositiveByColumn(marksA));
            fiveChart.NumbersB = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.MaxPositiveByColumn(marksB));
            fiveChart.NumbersC = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.MaxPositiveByColumn(marksC));
            fiveChart.NumbersD = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.MaxPositiveByColumn(marksD));
            fiveChart.NumbersE = Calculations.NumberChartBuilder.CreateValueItem(Calculations.NumberChartBuilder.MaxPositiveByColumn(marksE));
            charts.Add(fiveChart);
            #region 清空历史数据&&-添加一次性数据
            // Clearing happens only after the header rows may have been copied from this same
            // entry. Clearing earlier would leave fewer than eight entries and force the headers
            // to be regenerated.
            App.AllSeeProject.AnalyDataDic[chart].Clear();
            // The entry is refilled in the order of charts, draw rows first, which keeps the eight
            // trailing rows where the user-record branch expects them.
            for (int i = 0; i < charts.Count; i++)
            {
                //历史数据
                App.AllSeeProject.AnalyDataDic[chart].Add(charts[i]);
            }
            #endregion
        }
    }
}
