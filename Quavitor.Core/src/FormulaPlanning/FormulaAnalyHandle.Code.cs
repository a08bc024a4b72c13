/*
 * Builds the plan results for one formula of a plan item. It picks a range of stored draws, turns
 * them into analysis records for the chosen positions, and passes them through LotteryAnalyzer and
 * then PlanSimulator. It then trims the simulated plan list and fills the display rows, auto
 * groups and tip messages from it. The draw must be fully configured before AnalyzeDraw.
 * NowFormulaData must be assigned and trimmed before anything reads it, since every later step
 * depends on it. Both planItem and its selected formula item are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppLottery;
using AutoGroups;
using PlanAnalysis;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using LotteryPlanning;
using LottoAnalysis2;
using PlanSearch2;
using StringResources;

namespace FormulaPlanning {
    internal class FormulaPlanProcessor {
        internal void BuildPlanResults(PlanItem planItem) {
            var choiceItem = planItem.FormulaItems[planItem.FormulaIndex];
            var appCore = App.AppCoreProject;
            List<CLottDataItem> lottItems = new List<CLottDataItem>();
            // When the formula's stored start issue is found, analysis begins there. Otherwise it
            // falls back to the last AnalyIssueCount draws and writes that first issue back to the
            // formula item, so a later call finds it. A negative start passed to Skip keeps the
            // whole list.
            int startIssue = appCore.LotteryData.FindIndex(x => x.LottIssue == choiceItem.StartIssue);
            if(startIssue >= 0)
            {
                lottItems = appCore.LotteryData.Skip(startIssue).ToList();
            }
            else
            {
                startIssue = appCore.LotteryData.Count - planItem.AnalyIssueCount;
                lottItems = appCore.LotteryData.Skip(startIssue).ToList();
                choiceItem.StartIssue = lottItems.First().LottIssue;
            }

            List<int> analyPositions = PublicExtendedFun.ToAnalyPosition(planItem.ChoiceItemName);
            List<CLottAnalyData> analysisRecords = LottoAnalysisExtensions.ToAnalysisRecords(lottItems, analyPositions);

            var draw = new LotteryDraw();
            draw.SetLotteryType(appCore.LotteryType);
            draw.SetChoiceItemGroup(planItem.ChoiceItemGroupName);
            draw.AddChoiceItem(planItem.ChoiceItemName);
            draw.SetAnalysisRecords(analysisRecords);
            draw.AddFormulaCode(choiceItem.FormulaCode);
            draw.AddCodeCount(planItem.CodeCount);
            draw.AddPlanCycle(planItem.PlanCycle);
            draw.SetIsSure(planItem.IsSure);

            var analyzer = new LotteryAnalyzer();
            LotteryDraw analyzedDraw = analyzer.AnalyzeDraw(draw);
            var simulator = new PlanSimulator();
            planItem.NowFormulaData = simulator.GeneratePlans(analyzedDraw);

            // Trimming runs only above 31 plans. It walks backward adding each plan's Index until
            // the sum minus one reaches AnalyIssueCount, and drops every plan before that point.
            // For example, with AnalyIssueCount 30 and trailing Index values 9, 12 and 10, the
            // sums are 10, 22 and 31, so the last three plans are covered. If that would leave 31
            // or fewer plans, or if the loop never breaks and skipCount stays 0 with more than 31
            // left, the rule below decides instead.
            if(planItem.NowFormulaData.Count > 31) {
                int skipCount = 0;
                int indexSum = 0;
                for(int subIndex = planItem.NowFormulaData.Count - 1; subIndex > -1; subIndex--) {
                    indexSum += planItem.NowFormulaData[subIndex].Index;
                    if(indexSum - 1 >= planItem.AnalyIssueCount) {
                        skipCount = subIndex;
                        break;
                    }
                }
                // Keeps exactly the last 31 plans when the coverage rule would keep 31 or fewer,
                // so the result never drops below 31 once trimming applies.
                if(planItem.NowFormulaData.Count - skipCount <= 31) {
                    skipCount = planItem.NowFormulaData.Count - 31;
                }
                planItem.NowFormulaData = planItem.NowFormulaData.Skip(skipCount).ToList();
            }

            // Caches the first planned issue of the earliest kept plan, which reflects the trimmed
            // list rather than the analysis start.
            choiceItem.StartIssueCache = planItem.NowFormulaData.First().PlanIssues.First();
            planItem.NowFormulaDispaly.Clear();
            string separator = ResourceStrings.GetString(32);
            foreach(CPlanData item in planItem.NowFormulaData)
            {
                var issueStr = string.Empty;
                // Multi-issue plans show a range built from the last four characters of the first
                // and last issue; single-issue plans show only one.
                if(item.PlanIssues.Count > 1)
                {
                    issueStr = string.Format(ResourceStrings.GetString(1650), LottoAnalysisExtensions.TakeLastChars(item.PlanIssues.First(), 4), LottoAnalysisExtensions.TakeLastChars(item.PlanIssues.Last(), 4));
                }
                else
                {
                    issueStr = LottoAnalysisExtensions.TakeLastChars(item.PlanIssues.First(), 4);
                }

                var winResult = string.Empty;
                // IsWin has three states, and each maps to its own result text: no value, true and
                // false.
                bool? isWin = item.IsWin;
                if(!isWin.HasValue)
                {
                    winResult = ResourceStrings.GetString(1672);
                }
                else if(isWin.Value)
                {
                    winResult = ResourceStrings.GetString(1680);
                }
                else
                {
                    winResult = ResourceStrings.GetString(1686);
                }

                var matrixValue = string.Empty;
                // When LastNumb is present, each number is padded by PadNumber, so 7 becomes "07".
                if(item.LastNumb != null)
                {
                    matrixValue = ResourceStrings.GetString(1692) + string.Join(ResourceStrings.GetString(32), item.LastNumb.Select(PadNumber));
                }
                else
                {
                    matrixValue = ResourceStrings.GetString(1700);
                }

                planItem.NowFormulaDispaly.Add(new IndexFormulaResult()
                {
                    Guid = Guid.NewGuid().ToString(),
                    IssueSection = issueStr + ResourceStrings.GetString(1716),
                    IndexValue = string.Format(ResourceStrings.GetString(1722), item.Index, LottoAnalysisExtensions.TakeLastChars(item.LastIssue, 4), matrixValue),
                    WinResult = winResult,
                    ForecastValue = string.Join(separator, item.ForecastValue)
                });
            }

            // Runs after NowFormulaData is final and the display rows exist.
            var autoGroupBuilder = new AutoGroupBuilder();
            autoGroupBuilder.BuildAutoGroups(planItem);

            // Only plans with an IsWin value count as decided, and this count is the divisor for
            // the win ratio below.
            int decidedCount = planItem.NowFormulaData.Count(x => x.IsWin.HasValue);
            string presentTitle;
            if(planItem.IsSure)
            {
                presentTitle = ResourceStrings.GetString(1764);
            }
            else
            {
                presentTitle = ResourceStrings.GetString(1758);
            }

            string presentValue = string.Format(ResourceStrings.GetString(1770), PublicExtendedFun.ToDescription(appCore.LotteryType), planItem.TitleName, presentTitle, planItem.CodeCount, planItem.PlanCycle);
            planItem.PlanTipMessage.PlanMessage = presentValue;

            int winCount = planItem.NowFormulaData.Count(x => x.IsWin == true);
            int lossCount = planItem.NowFormulaData.Count(x => x.IsWin == false);
            presentValue = string.Format(ResourceStrings.GetString(1818), decidedCount);
            // The cast makes this floating division, so 3 wins out of 4 decided plans gives 0.75
            // rather than integer 0.
            string winRatio = string.Format(ResourceStrings.GetString(1842), (double) winCount / decidedCount);
            presentValue += string.Format(ResourceStrings.GetString(1856), winRatio);
            presentValue += string.Format(ResourceStrings.GetString(1874), lossCount);
            presentValue += string.Format(ResourceStrings.GetString(1892), StreakCalculator.MaxStreak(planItem.NowFormulaData, true));
            presentValue += string.Format(ResourceStrings.GetString(1914), StreakCalculator.TrailingStreak(planItem.NowFormulaData, true));
            presentValue += string.Format(ResourceStrings.GetString(1936), StreakCalculator.MaxStreak(planItem.NowFormulaData, false));
            presentValue += string.Format(ResourceStrings.GetString(1958), StreakCalculator.TrailingStreak(planItem.NowFormulaData, false));
            planItem.PlanTipMessage.PlanState = presentValue;

            // The current value message uses the Index and forecast values of the last plan in the
            // trimmed list.
            presentValue = string.Format(ResourceStrings.GetString(1980), planItem.NowFormulaData.Last().Index);
            presentValue += string.Join(separator, planItem.NowFormulaData.Last().ForecastValue);
            planItem.PlanTipMessage.PlanValue = presentValue;
        }

        /// <summary>
        /// Pads to at least two digits; values that already have two or more characters are
        /// returned unchanged.
        /// </summary>
        private static string PadNumber(int value) {
            return value.ToString().PadLeft(2, '0');
        }
    }
}
