/*
 * Picks a window of past lottery results for an analysis chart and passes the numbers at the
 * chart's positions to a handler chosen by the chart's group. The window comes from the shared
 * lottery data and is sized by the all-see menu's sum and delay counts. A chart with the default
 * name is skipped.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
namespace Lottery.Charts
{
    class AnalyChartBuilder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildAnalyChart(Quavitor.Safes.ClassTypes.SChoiceAnalyChart chart)
        {
            List<int> positions;
            int startIndex;
            List<Quavitor.Safes.CLottDataItem> results;
            List<Quavitor.Safes.CLottDataItem> filteredResults;
            // Returning here means an unset chart name never reaches the position lookup or the
            // window computation.
            if (chart.Name == default(Quavitor.Safes.EnumTypes.EChoiceAnalyChart))
            {
                return;
            }

            positions = chart.Name.ToAnalyPosition();
            // The window ends DelayDataCount items before the end of the data. With 100 items,
            // SumDataCount 30 and DelayDataCount 5, startIndex is 65 and items 65 to 94 are used.
            startIndex = ((Quavitor.Safes.AppCore)Quavitor.Safes.App.AppCoreProject).LotteryData.Count - ((Quavitor.Safes.MenuAllSee)Quavitor.Safes.App.AllSeeProject).SumDataCount - ((Quavitor.Safes.MenuAllSee)Quavitor.Safes.App.AllSeeProject).DelayDataCount;
            // GetRange throws if startIndex is negative, which happens when the two counts
            // together exceed the data size.
            results = ((Quavitor.Safes.AppCore)Quavitor.Safes.App.AppCoreProject).LotteryData.GetRange(startIndex, ((Quavitor.Safes.MenuAllSee)Quavitor.Safes.App.AllSeeProject).SumDataCount);
            filteredResults = LottoAnalysis2.LottoAnalysisExtensions.ProjectNumbersByPosition(results, positions);
            Quavitor.Safes.ClassTypes.SChoiceAnalyChartGroup group = chart.GroupItem;
            // Groups other than these four leave the chart untouched.
            switch (group.GroupName)
            {
                case Quavitor.Safes.EnumTypes.EChoiceAnalyChart_Group.直选形态:
                    {
                        V79R3gqGXcpu7PUCsfK.WYCdDuqjrgK5euptL0P.aht6F7VIyM(chart.Name, filteredResults);
                        break;
                    }

                case Quavitor.Safes.EnumTypes.EChoiceAnalyChart_Group.直选长龙:
                    {
                        e4DY6oqZPQwJf8dgaKN.YMX6o1q1YC3QDLhwj4b.LXT68GiDTo(chart.Name, filteredResults);
                        break;
                    }

                case Quavitor.Safes.EnumTypes.EChoiceAnalyChart_Group.直选冷热:
                    {
                        AEowqyqQbGHnsP5Phq3.GLR2XGqfJC8lDemJ9Gi.G9G6yijEow(chart.Name, filteredResults);
                        break;
                    }

                case Quavitor.Safes.EnumTypes.EChoiceAnalyChart_Group.直选单双:
                    {
                        IejRGsqHxpXOXTGiDTo.TDg6Grqo2SxyPA2jj7j.ayb6JGHnsP(chart.Name, filteredResults);
                        break;
                    }
            }
        }
    }
}
