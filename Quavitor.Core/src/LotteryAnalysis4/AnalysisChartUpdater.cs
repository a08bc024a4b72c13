/*
 * Refreshes the analysis data for one chart choice: it cuts a window of recent draws from the
 * shared lottery data, projects it onto the chart's positions, and hands it to the builder for the
 * chart's group. A Null chart name, a window larger than the data, a group outside the switch, or
 * a fifth-group chart name other than the two handled ones all return without changing anything.
 */
using System;
using System.Collections.Generic;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;

namespace LotteryAnalysis4
{
    /// <summary>
    /// 图表分析刷新类
    /// </summary>
    class AnalysisChartUpdater
    {
        /// <summary>按图表所属分组刷新图表分析数据。</summary>
        /// <param name="chart">
        /// 要刷新的图表（图表名称及所属分组参与分支判定）。
        /// </param>
        internal void UpdateAnalysisChart(SChoiceAnalyChart chart)
        {
            List<int> positions;
            int startIndex;
            List<CLottDataItem> recentData, positionData;
            SChoiceAnalyChartGroup group;
            EChoiceAnalyChart_Group groupName;
            EChoiceAnalyChart chartName;
            if (chart.Name == EChoiceAnalyChart.Null) return;
            // The positions depend on the chart name alone and are passed to
            // ProjectNumbersByPosition below to reshape the window.
            positions = PublicExtendedFun.ToAnalyPosition(chart.Name);
            // The window skips the newest DelayDataCount draws and takes the SumDataCount draws
            // before them. For example, 1000 draws with Sum 100 and Delay 10 give startIndex 890,
            // covering draws 890 to 989. If Sum plus Delay exceeds the draw count, the refresh
            // is skipped.
            startIndex = App.AppCoreProject.LotteryData.Count
                - App.AllSeeProject.SumDataCount
                - App.AllSeeProject.DelayDataCount;
            // startIndex plus SumDataCount equals Count minus DelayDataCount, so once startIndex
            // is non-negative, GetRange stays inside the list as long as DelayDataCount is not
            // negative.
            if (startIndex < 0) return;
            recentData = App.AppCoreProject.LotteryData.GetRange(startIndex, App.AllSeeProject.SumDataCount);
            positionData = LottoAnalysis2.LottoAnalysisExtensions.ProjectNumbersByPosition(recentData, positions);
            group = chart.GroupItem;
            groupName = group.GroupName;
            // Each group passes the same chart name and projected window to its own builder, and
            // every case returns straight after, so at most one builder runs per call.
            switch (groupName)
            {
                #region 大类刷新
                case EChoiceAnalyChart_Group.一术盘路:
                    {
                        LotteryAnalysis.PositionAnalyzer.UpdateAnalyData(chart.Name, positionData);
                        return;
                    }
                #endregion
                #region 三星
                case EChoiceAnalyChart_Group.二术盘路:
                    {
                        LotteryAnalysis2.ChartDataBuilder.BuildAnalysisData(chart.Name, positionData);
                        return;
                    }
                #endregion
                #region 四星
                case EChoiceAnalyChart_Group.三术盘路:
                    {
                        LotteryAnalysis3.LotteryAnalysisBuilder.BuildAnalysisData(chart.Name, positionData);
                        return;
                    }
                #endregion
                #region 号码相关
                case EChoiceAnalyChart_Group.四术盘路:
                    {
                        Analysis.AnalysisDataBuilder.RefreshAnalyData(chart.Name, positionData);
                        return;
                    }
                #endregion
                #region 五星
                case EChoiceAnalyChart_Group.五术盘路:
                    {
                        chartName = chart.Name;
                        // The fifth group splits again by chart name: the plain chart goes to
                        // FiveChartBuilder, which reads five numbers per draw item, and the other
                        // handled name goes to a separate builder.
                        switch (chartName)
                        {
                            case EChoiceAnalyChart.五术盘路_图表:
                                {
                                    ChartBuilding.FiveChartBuilder.BuildFiveCharts(chart.Name, positionData);
                                    return;
                                }
                            case EChoiceAnalyChart.五术盘路_飘红助记:
                                {
                                    LottoAnalysis.ChartDataBuilder.BuildAnalysis(chart.Name, positionData);
                                    return;
                                }
                        }
                        // Other chart names in this group end here and leave the stored data as it
                        // was.
                        return;
                    }
                #endregion
            }
        }
    }
}
