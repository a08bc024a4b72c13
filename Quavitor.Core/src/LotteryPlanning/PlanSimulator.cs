/*
 * Simulates a run of forecast plans over a draw's analysis records. Each plan covers up to
 * GetPlanCycle() issues. It picks its forecast numbers with a Random seeded from the formula code
 * and the plan's first issue, and it closes on its first hit or when its cycle runs out.
 * GeneratePlans walks the records in order and keeps one open plan at a time. It gets its numbers
 * from ShuffleAndSelect and keeps the seed within int range through
 * StreakCalculator.MultiplyClamped. It returns clones of each closed plan, then the plan still
 * open after the last record.
 */
namespace LotteryPlanning
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Quavitor.Safes.ClassTypes;
    using Quavitor.Safes.EnumTypes;
    using PlanAnalysis;
    using Lottery2;
    using LottoAnalysis2;
    using PlanSearch2;
    using StringResources;

    /* 公用 Method */
    class PlanSimulator
    {
        /// <summary>
        /// Fully shuffles a copy of numbers, keeps the first count and sorts them. The same Random
        /// state always gives the same selection. On each pass a random slot in 0..n goes to the
        /// front of the result, and slot n refills it, so the active part shrinks by one. For
        /// example [a,b,c] with picks 1, 0, 0 gives b, then a, then c, so the result is [c,a,b]. A
        /// count above the input size returns every value.
        /// </summary>
        internal List<string> ShuffleAndSelect(List<string> numbers, Random random, int count)
        {

            List<string> o_Random = new List<string>();
            string[] o_Numbs = numbers.ToArray();

            int n = o_Numbs.Length-1;
            do
            {
                var n_Ran = random.Next(0, n + 1);
                o_Random.Insert(0, o_Numbs[n_Ran]);
                o_Numbs[n_Ran] = o_Numbs[n];
                n--;
            } while (o_Random.Count < o_Numbs.Length);

            o_Random = o_Random.Take(count).ToList();
            o_Random.Sort();
            return o_Random;
        }

        /// <summary>
        /// The loop runs one pass past the last record, at n == Count, so the open plan is still
        /// reported. A plan starts at the first record after the previous plan closed.
        /// </summary>
        internal List<CPlanData> GeneratePlans(LotteryDraw draw)
        {
            List<CPlanData> o_Plans = new List<CPlanData>();
            Random o_Random;
            string n_LastIssue = string.Empty;
            CPlanData o_PlanData = null;

            /* 指定起始期 */
            for (var n = 0; n <= draw.GetAnalysisRecords().Count; n++)
            {
                /* 新的1個方案 */
                if (o_PlanData == null)
                {
                    // No draw yet: the readers take a null LastNumb as "not drawn", and the
                    // constructor would leave empty lists.
                    o_PlanData = new CPlanData() { PlanIssues = new List<string>(), ForecastValue = new List<string>(), IsWin = null, Index = 0, LastNumb = null, LastNumb_Analy = null };

                    /* 取得指定起始期開始的"預測期" */
                    for (var p = n; p < n + draw.GetPlanCycle(); p++)
                    {
                        // When the cycle reaches past the last record, the remaining issues are
                        // generated from the last known issue rather than read from records.
                        if (p < draw.GetAnalysisRecords().Count)
                        {
                            o_PlanData.PlanIssues.Add(draw.GetAnalysisRecords()[p].SourceLottIssue);
                        }
                        else
                        {
                            // When no record issue was collected yet, as when a plan starts at n
                            // == Count, the last record's issue is the starting point.
                            n_LastIssue = o_PlanData.PlanIssues.Count >= 1 ? o_PlanData.PlanIssues.Last() : draw.GetAnalysisRecords().Last().SourceLottIssue;
                            o_PlanData.PlanIssues = o_PlanData.PlanIssues.Concat(DrawHistoryBuilder.BuildDrawList(draw.GetLotteryType(), n_LastIssue, 0, draw.GetPlanCycle() - o_PlanData.PlanIssues.Count)).ToList();
                            break;
                        }
                    }

                    /* 隨機選號 */
                    var o_Seed = StreakCalculator.MultiplyClamped(draw.GetFormulaCode(), LottoAnalysisExtensions.ParseTrailingInt(o_PlanData.PlanIssues.First(), 3));
                    // A given formula code and first plan issue always reproduce the same forecast
                    // numbers.
                    o_Random = new Random(o_Seed);
                    o_PlanData.ForecastValue = ShuffleAndSelect(draw.CandidateValues, o_Random, draw.GetCodeCount());
                }

                /* 索引+1 */
                o_PlanData.Index += 1;

                /* 對照開獎號碼 */
                if (n < draw.GetAnalysisRecords().Count)
                {
                    var o_IsWin = false;
                    // For each forecast value, counts how often it appears in the record's
                    // transformed numbers. The needed count, 1 to 5, depends on which resource
                    // text the choice item's name contains.
                    if (draw.GetChoiceItemGroup() == EChoiceItemList_Group.RenXian)
                    {
                        var t_sumGroup = 0;
                        foreach (var item in o_PlanData.ForecastValue)
                        {
                            t_sumGroup += draw.GetAnalysisRecords()[n].AnalyLottNumbTrans.FindAll(x => x == item).Count;
                        }

                        // If no text matches, the threshold can never be reached, so only the
                        // GetIsSure() comparison decides.
                        int q_grade = int.MaxValue;
                        if (draw.GetChoiceItem().ToString().Contains(ResourceStrings.GetString(328))) { q_grade = 1; }
                        else if (draw.GetChoiceItem().ToString().Contains(ResourceStrings.GetString(334))) { q_grade = 2; }
                        else if (draw.GetChoiceItem().ToString().Contains(ResourceStrings.GetString(340))) { q_grade = 3; }
                        else if (draw.GetChoiceItem().ToString().Contains(ResourceStrings.GetString(346))) { q_grade = 4; }
                        else if (draw.GetChoiceItem().ToString().Contains(ResourceStrings.GetString(352))) { q_grade = 5; }

                        // Comparing with GetIsSure() makes a miss count as a win when it is
                        // false.
                        o_IsWin = (t_sumGroup >= q_grade) == draw.GetIsSure();
                    }
                    else if (draw.GetChoiceItemGroup() == EChoiceItemList_Group.DinZouZhiXian)
                    {
                        // The threshold is the number of transformed values in the record, so each
                        // one must be matched. With 3 values, a forecast holding only two of them
                        // reaches 2 < 3 and misses.
                        var q_grade = draw.GetAnalysisRecords()[n].AnalyLottNumbTrans.Count;
                        var t_sumGroup1 = 0;
                        foreach (var item in o_PlanData.ForecastValue)
                        {
                            t_sumGroup1 += draw.GetAnalysisRecords()[n].AnalyLottNumbTrans.FindAll(x => x == item).Count;
                        }

                        o_IsWin = (t_sumGroup1 >= q_grade) == draw.GetIsSure();
                    }
                    else
                    {
                        // In other groups, a single shared value between forecast and record is
                        // enough for a hit.
                        o_IsWin = (o_PlanData.ForecastValue.Intersect(draw.GetAnalysisRecords()[n].AnalyLottNumbTrans).Count() >= 1) == draw.GetIsSure();
                    }

                    /* 中獎 */
                    if (o_IsWin)
                    {
                        // The record's issue and numbers go into a clone. The working plan is
                        // dropped so the next record opens a new plan.
                        o_PlanData.IsWin = true;
                        o_PlanData.LastIssue = draw.GetAnalysisRecords()[n].LottIssue;
                        o_PlanData.LastNumb = draw.GetAnalysisRecords()[n].SourceLottNumb;
                        o_PlanData.LastNumb_Analy = draw.GetAnalysisRecords()[n].AnalyLottNumb;
                        o_Plans.Add((CPlanData)o_PlanData.Clone());
                        o_PlanData = null;
                        continue;
                    }

                    /* 不中 */
                    else if (o_PlanData.Index >= draw.GetPlanCycle())
                    {
                        // With a cycle of 3, a plan opened at record 0 that misses on records 0, 1
                        // and 2 closes at record 2 with IsWin false.
                        o_PlanData.IsWin = false;
                        o_PlanData.LastIssue = draw.GetAnalysisRecords()[n].LottIssue;
                        o_PlanData.LastNumb = draw.GetAnalysisRecords()[n].SourceLottNumb;
                        o_PlanData.LastNumb_Analy = draw.GetAnalysisRecords()[n].AnalyLottNumb;
                        o_Plans.Add((CPlanData)o_PlanData.Clone());
                        o_PlanData = null;
                        continue;
                    }
                }
                else
                {
                    // Past the last record, the open or freshly made plan is added with IsWin
                    // still null. Its LastIssue is the issue it is waiting on. This is the final
                    // pass, so that plan always ends the list.
                    o_PlanData.LastIssue = o_PlanData.PlanIssues[o_PlanData.Index - 1];
                    o_Plans.Add((CPlanData)o_PlanData.Clone());
                }
            }

            return o_Plans;
        }
    }
}
