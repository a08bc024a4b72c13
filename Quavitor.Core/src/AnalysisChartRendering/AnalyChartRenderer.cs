/*
 * Resets the chart statistics of analysis records held in App.AllSeeProject.AnalyDataDic, which is
 * keyed by chart type. RenderAllCharts walks every entry. It empties the record collections of all
 * charts except the one named by NowChoiceAnalyType, and passes that chosen chart to RenderChart.
 * RenderChart picks a window of records by the chart's group and gives each record to a
 * CSelRe_Rander overload, which calls ChartAnalyChart on each of the record's number items. All
 * state lives on the shared App.AllSeeProject object; this class holds none.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;


namespace AnalysisChartRendering
{
    internal class AnalyChartRenderer
    {
        /// <summary>
        /// 清空未选中的分析数据，刷新当前选中的图表
        /// </summary>
        internal void RenderAllCharts()
        {
            // Clearing a value collection leaves the dictionary's keys unchanged, so the
            // enumeration goes on, and only the entry matching the current choice keeps its
            // records.
            foreach (KeyValuePair<EChoiceAnalyChart, ObservableCollection<object>> item in App.AllSeeProject.AnalyDataDic)
            {
                if (item.Key != App.AllSeeProject.NowChoiceAnalyType.Name)
                {
                    App.AllSeeProject.AnalyDataDic[item.Key].Clear();
                }
                else
                {
                    // RenderChart receives the chosen chart object and looks the collection up
                    // again by chart.Name, which equals item.Key in this branch.
                    RenderChart(App.AllSeeProject.NowChoiceAnalyType);
                }
            }
        }

        internal void RenderChart(SChoiceAnalyChart chart)
        {
            // Every listed group uses the same window. With fewer than eight records nothing is
            // touched. Otherwise indices Count-8 through Count-4 are processed, which is five
            // records, and the newest three are left alone. For example, with 10 records i runs
            // from 2 to 6. Groups not listed fall to default and change nothing.
            switch (chart.GroupItem.GroupName)
            {
                case EChoiceAnalyChart_Group.一术盘路:
                    if (App.AllSeeProject.AnalyDataDic[chart.Name].Count < 8) { return; }
                    for (int i = App.AllSeeProject.AnalyDataDic[chart.Name].Count - 8; i < App.AllSeeProject.AnalyDataDic[chart.Name].Count - 3; i++)
                    {
                        // The direct cast throws InvalidCastException if a record in this group is
                        // not a CPositionAnaly.
                        CSelRe_Rander((CPositionAnaly)App.AllSeeProject.AnalyDataDic[chart.Name][i]);
                    }
                    break;
                case EChoiceAnalyChart_Group.二术盘路:
                    if (App.AllSeeProject.AnalyDataDic[chart.Name].Count < 8) { return; }
                    for (int i = App.AllSeeProject.AnalyDataDic[chart.Name].Count - 8; i < App.AllSeeProject.AnalyDataDic[chart.Name].Count - 3; i++)
                    {
                        // The 二术, 三术 and 四术 groups all hold CAllSee records and reset
                        // the same six fields.
                        CSelRe_Rander((CAllSee)App.AllSeeProject.AnalyDataDic[chart.Name][i]);
                    }
                    break;
                case EChoiceAnalyChart_Group.三术盘路:
                    if (App.AllSeeProject.AnalyDataDic[chart.Name].Count < 8) { return; }
                    for (int i = App.AllSeeProject.AnalyDataDic[chart.Name].Count - 8; i < App.AllSeeProject.AnalyDataDic[chart.Name].Count - 3; i++)
                    {
                        CSelRe_Rander((CAllSee)App.AllSeeProject.AnalyDataDic[chart.Name][i]);
                    }
                    break;
                case EChoiceAnalyChart_Group.四术盘路:
                    if (App.AllSeeProject.AnalyDataDic[chart.Name].Count < 8) { return; }
                    for (int i = App.AllSeeProject.AnalyDataDic[chart.Name].Count - 8; i < App.AllSeeProject.AnalyDataDic[chart.Name].Count - 3; i++)
                    {
                        CSelRe_Rander((CAllSee)App.AllSeeProject.AnalyDataDic[chart.Name][i]);
                    }
                    break;
                case EChoiceAnalyChart_Group.五术盘路:
                    if (App.AllSeeProject.AnalyDataDic[chart.Name].Count < 8) { return; }
                    for (int i = App.AllSeeProject.AnalyDataDic[chart.Name].Count - 8; i < App.AllSeeProject.AnalyDataDic[chart.Name].Count - 3; i++)
                    {
                        // The 飘红助记 chart of this group holds CAllSee records; the 图表 chart's
                        // five-number records reset all five of their number sets.
                        if (App.AllSeeProject.AnalyDataDic[chart.Name][i] is CAllSee see) { CSelRe_Rander(see); continue; }
                        // Any record here that is not a CAllSee must be a CFiveChart, or this cast
                        // throws.
                        CFiveChart five = (CFiveChart)App.AllSeeProject.AnalyDataDic[chart.Name][i];
                        ChartAnalyChart(five.NumbersA);
                        ChartAnalyChart(five.NumbersB);
                        ChartAnalyChart(five.NumbersC);
                        ChartAnalyChart(five.NumbersD);
                        ChartAnalyChart(five.NumbersE);
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Blanks the eight number items of a position record. Each item must be non-null, since
        /// ChartAnalyChart uses it without a check.
        /// </summary>
        private void CSelRe_Rander(CPositionAnaly Item)
        {
            ChartAnalyChart(Item.PositonNumber);
            ChartAnalyChart(Item.SizeThan);
            ChartAnalyChart(Item.SingleDoubleThan);
            ChartAnalyChart(Item.PrimeNumberThan);
            ChartAnalyChart(Item.OneTwoThreeRoad);
            ChartAnalyChart(Item.DivisFourMore);
            ChartAnalyChart(Item.DivisFiveMore);
            ChartAnalyChart(Item.NumberRange);
        }
        /// <summary>
        /// Works like the overload above, but on the six number items a CAllSee record carries.
        /// </summary>
        private void CSelRe_Rander(CAllSee Item)
        {
            ChartAnalyChart(Item.LottNumbHash);
            ChartAnalyChart(Item.Spacing);
            ChartAnalyChart(Item.SizeThan);
            ChartAnalyChart(Item.SingleDoubleThan);
            ChartAnalyChart(Item.PrimeNumberThan);
            ChartAnalyChart(Item.SumTial);



        }
        /// <summary>
        /// 清空号码项的图表统计
        /// </summary>
        /// <param name="SourceData"></param>
        private void ChartAnalyChart(CNumbersItem SourceData)
        {
            // Sets each of the ten fields Ais through Jis to an empty string and changes no other
            // member of the item.
            SourceData.Ais = "";
            SourceData.Bis = "";
            SourceData.Cis = "";
            SourceData.Dis = "";
            SourceData.Eis = "";
            SourceData.Fis = "";
            SourceData.Gis = "";
            SourceData.His = "";
            SourceData.Iis = "";
            SourceData.Jis = "";
        }
    }
}
