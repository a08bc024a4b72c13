/*
 * Runs a brute-force plan search and summarises the matches. SearchPlans builds one LotteryDraw
 * from the request and the newest draw data, then tries consecutive formula codes. For each code
 * it generates plans, scores them in CheckRules, and adds those that pass every enabled filter to
 * the request's SearchResult. RunSearch drives that loop with no attempt cap, then tallies the
 * forecast values across all matches and sorts the matches by hit rate. Both the search object and
 * the draw are kept in fields so CheckRules can read them during the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using LotteryPlanning;
using LottoAnalysis2;
using PlanAnalysis;
using AppLottery;
using PlanSearch2;

namespace PlanSearchAnalysis
{
    internal class PlanSearchAnalyzer
    {
        /// <summary>
        /// The request being filled; SearchPlans sets it before CheckRules reads its filter
        /// settings.
        /// </summary>
        private PlanSearch search;
        /// <summary>
        /// Holds a LotteryDraw typed as object, so every use casts it back.
        /// </summary>
        private object draw;

        //搜索中
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RunSearch(Quavitor.Safes.PlanSearch a)
        {
            Dictionary<string, int> counts;
            StringBuilder builder;
            int resultIndex, valueIndex;

            // With int.MaxValue as the attempt limit, the loop ends only when enough results are
            // found or SearchState is false.
            SearchPlans(a, int.MaxValue);

            //统计
            counts = new Dictionary<string, int>();
            builder = new StringBuilder();
            // Counts how often each forecast value appears across all matches; for example, "05"
            // forecast by three plans ends up as 3.
            for (resultIndex = 0; resultIndex < a.SearchResult.Count; resultIndex++)
            {
                for (valueIndex = 0; valueIndex < a.SearchResult[resultIndex].ForecastValue.Count; valueIndex++)
                {
                    if (counts.Keys.Contains(a.SearchResult[resultIndex].ForecastValue[valueIndex]))
                        counts[a.SearchResult[resultIndex].ForecastValue[valueIndex]]++;
                    else
                        counts[a.SearchResult[resultIndex].ForecastValue[valueIndex]] = 1;
                }
            }

            // Writes one "value(count)" line per value, most frequent first, such as "05(3)".
            foreach (var pair in counts.OrderByDescending(item => item.Value))
                builder.Append(string.Format("{0}({1}) {2}", pair.Key, pair.Value, Environment.NewLine));
            a.ForecastSum = builder.ToString();

            // Sorting happens after the tally, so ForecastSum is unaffected by result order.
            a.SearchResult = a.SearchResult.OrderByDescending(item => item.YesRate).ToList();
            CollectGarbage();
        }

        //校验周期
        //i:结果限制
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SearchPlans(Quavitor.Safes.PlanSearch a, int i)
        {
            // Resets state so a rerun starts from an empty result list and a true SearchState
            // flag.
            this.search = a;
            this.search.SearchState = true;
            this.search.SearchResult.Clear();
            this.search.SearchResultCount = 0;

            List<int> positions = a.ChoiceItemName.ToAnalyPosition();

            //加载数据
            AppCore appCore = App.AppCoreProject;
            // Keeps only the newest AnalyIssueCount draws; if that exceeds the data count, Skip
            // gets a negative value and keeps everything.
            List<CLottDataItem> lotteryData = appCore.LotteryData.Skip(appCore.LotteryData.Count - a.AnalyIssueCount).ToList();
            List<CLottAnalyData> records = LottoAnalysisExtensions.ToAnalysisRecords(lotteryData, positions);

            //获得周期
            LotteryDraw newDraw = new LotteryDraw();
            newDraw.SetLotteryType(App.AppCoreProject.LotteryType);
            newDraw.SetChoiceItemGroup(a.ChoiceItemGroupName);
            newDraw.AddChoiceItem(a.ChoiceItemName);
            newDraw.SetAnalysisRecords(records);
            // The start code is random in [52092, 2095431595); the seed is the tick count
            // truncated to int.
            newDraw.AddFormulaCode(new Random((int)DateTime.Now.Ticks).Next(52092, 2095431595));
            newDraw.AddCodeCount(a.CodeCount);
            newDraw.AddPlanCycle(a.PlanCycle);
            newDraw.SetIsSure(a.IsSure);
            this.draw = newDraw;

            //生成方案
            LotteryAnalyzer analyzer = new LotteryAnalyzer();
            this.draw = analyzer.AnalyzeDraw((LotteryDraw)this.draw);

            int batchCount = 0;
            int attempt = 0;
            PlanSimulator simulator = new PlanSimulator();
            while (attempt < i)
            {
                // batchCount reaches 15 on attempts 15, 30 and so on, so the loop sleeps 5 ms once
                // per 15 attempts.
                attempt++;
                batchCount++;
                if (batchCount >= 15)
                {
                    batchCount = 0;
                    Pause(5);
                }

                List<CPlanData> plans = simulator.GeneratePlans((LotteryDraw)this.draw);
                if (plans.Count >= 1)
                {
                    //获取筛选结果
                    SSearchResultItem result;
                    // result is only added when every enabled filter accepts it.
                    if (CheckRules(plans, out result))
                    {
                        //保存结果
                        this.search.SearchResult.Add(result);
                        this.search.SearchResultCount = this.search.SearchResult.Count;
                        Pause(1);
                    }
                }

                LotteryDraw current = (LotteryDraw)this.draw;
                // The code advances by one after every attempt, whether it matched or not, so each
                // formula code is tried once.
                current.AddFormulaCode(current.GetFormulaCode() + 1);

                // These checks run after the increment, so a stop leaves the draw on the next
                // untried code.
                if (this.search.SearchResult.Count >= this.search.SearchFormulaCount)
                    return;
                if (this.search.SearchState == false)
                    return;
            }
        }

        //校验规则组
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckRules(List<CPlanData> plans, out SSearchResultItem result)
        {
            // Plans whose IsWin is null are still open and are left out of the complete-cycle
            // count.
            int completeCycle = plans.Where(plan => plan.IsWin != null).Count();
            // For example, 3 wins among 4 decided plans gives 75. With none decided this is 0/0,
            // which is NaN, and the check below stores 0 instead.
            double yesRate = (double)plans.Where(plan => plan.IsWin == true).Count() / completeCycle * 100;
            result = new SSearchResultItem()
            {
                Guid = Guid.NewGuid().ToString("N"),
                FormulaCode = ((LotteryDraw)draw).GetFormulaCode(),
                StartIssue = ((LotteryDraw)draw).GetAnalysisRecords().First().SourceLottIssue,
                CompleteCycle = completeCycle,
                YesRate = yesRate > 0 ? yesRate : 0,
                ExcessIssue = plans.Last().PlanIssues.Count - plans.Last().Index + 1,
                MaxRightCycle = StreakCalculator.MaxStreak(plans, true),
                NowRightCycle = StreakCalculator.TrailingStreak(plans, true),
                MaxErrorCycle = StreakCalculator.MaxStreak(plans, false),
                NowErrorCycle = StreakCalculator.TrailingStreak(plans, false),
                ForecastValue = plans.Last().ForecastValue,
                ForecastValueTxt = string.Join(" ", plans.Last().ForecastValue)
            };
            // Filters run in a fixed order and the first one that rejects returns false. Skipped
            // filters place no limit, so with none enabled every scored result passes. result is
            // filled in even when false is returned.
            bool passed = false;
            if (this.search.CompleteCycle.IsUse == true)
            {
                passed = StreakCalculator.EvaluateSearchOption(this.search.CompleteCycle.Option, this.search.CompleteCycle.Values, result.CompleteCycle);
                if (passed == false)
                    return false;
            }
            if (this.search.YesRate.IsUse == true)
            {
                passed = StreakCalculator.EvaluateSearchOption(this.search.YesRate.Option, this.search.YesRate.Values, result.YesRate);
                if (passed == false)
                    return false;
            }
            if (this.search.ExcessIssue.IsUse == true)
            {
                passed = StreakCalculator.EvaluateSearchOption(this.search.ExcessIssue.Option, this.search.ExcessIssue.Values, result.ExcessIssue);
                if (passed == false)
                    return false;
            }
            if (this.search.MaxRightCycle.IsUse == true)
            {
                passed = StreakCalculator.EvaluateSearchOption(this.search.MaxRightCycle.Option, this.search.MaxRightCycle.Values, result.MaxRightCycle);
                if (passed == false)
                    return false;
            }
            if (this.search.NowRightCycle.IsUse == true)
            {
                passed = StreakCalculator.EvaluateSearchOption(this.search.NowRightCycle.Option, this.search.NowRightCycle.Values, result.NowRightCycle);
                if (passed == false)
                    return false;
            }
            if (this.search.MaxErrorCycle.IsUse == true)
            {
                passed = StreakCalculator.EvaluateSearchOption(this.search.MaxErrorCycle.Option, this.search.MaxErrorCycle.Values, result.MaxErrorCycle);
                if (passed == false)
                    return false;
            }
            if (this.search.NowErrorCycle.IsUse == true)
            {
                passed = StreakCalculator.EvaluateSearchOption(this.search.NowErrorCycle.Option, this.search.NowErrorCycle.Values, result.NowErrorCycle);
                if (passed == false)
                    return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectGarbage()
        {
            // Forces a full collection after the search, whose many plan lists are no longer
            // referenced.
            GC.Collect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Pause(int milliseconds)
        {
            // Blocks the calling thread for the given time; SearchPlans uses it between attempts.
            Thread.Sleep(milliseconds);
        }
    }
}
