/*
 * Rebuilds a test plan's list of upcoming issues and settles its betting tests against the draw
 * history held by the app core. BuildPlanTestList regenerates the plan rows from the last stored
 * issue and carries earlier multiples over by index. ProcessBettingTests walks each unfinished
 * betting test. For every waiting period it matches the cached bet lines against the drawn numbers
 * by play type, records winnings, cancels the periods after a win and closes the test. It then
 * keeps a running profit over completed tests. GetBetBonus maps play type and position to a bonus
 * setting and returns the amount for the chosen money unit.
 */
using Quavitor.Format;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System;
using System.Linq;

namespace PlanTestBetting
{
    /// <summary>
    /// 测试计划 数据管理
    /// </summary>
    internal class PlanTestProcessor
    {
        /// <summary>
        /// 初始化 测试计划
        /// </summary>
        internal void BuildPlanTestList(PlanTestItem planTest, int count)
        {
            var appCore = App.AppCoreProject;
            // LotteryData must hold at least one draw, since Last() throws on an empty sequence.
            var lastIssue = appCore.LotteryData.Last().LottIssue;
            // Issue strings are produced from the last stored issue, and each returned string
            // becomes one plan row below.
            var data = Lottery2.DrawHistoryBuilder.BuildDrawList(appCore.LotteryType, lastIssue, 0, count);

            // Clones are taken before the list is cleared, so the old multiples are still readable
            // after Clear.
            var previousItems = planTest.PlanTestList.Select(x => (CPlanTestItem)x.Clone()).ToList();

            planTest.PlanTestList.Clear();

            foreach (var item in data)
            {
                // Each row keeps the full issue and its last four characters as the display issue,
                // and it starts at multiple 1. An issue shorter than four characters would make
                // Substring throw.
                planTest.PlanTestList.Add(new CPlanTestItem
                {
                    PlanIssue = item,
                    PlanSendDisIssue = item.Substring(item.Length - 4, 4),
                    PlanMultiple = 1
                });
            }

            // Multiples are copied by position, not by issue. For example, old multiples 1, 2, 4
            // and a new list of 2 rows give 1, 2, and the third is skipped by the Count check. If
            // the new list is longer, its extra rows keep multiple 1.
            for (int i = 0; i < previousItems.Count; i++)
            {
                if (planTest.PlanTestList.Count <= i)
                {
                    continue;
                }

                planTest.PlanTestList[i].PlanMultiple = previousItems[i].PlanMultiple;
            }

            previousItems.Clear();
        }

        internal void ProcessBettingTests(PlanTestItem planTest)
        {
            new Quavitor.CpApi.CpApi();
            ICacheInfo cacheInfo = new CacheInfo();

            foreach (var betItem in planTest.BettingTestList)
            {
                if (betItem.IsTestComplete)
                {
                    continue;
                }

                // The cache file is read once per betting test, and its lines are shared by every
                // period of that test.
                var betData = cacheInfo.ReadCacheFile(betItem.BettingDataFilePath);

                for (var i = 0; i < betItem.BettingTestInfo.Count; i++)
                {
                    // Only periods still in Wait are evaluated; settled and stopped periods keep
                    // their recorded results.
                    if (betItem.BettingTestInfo[i].PlanState != ELotteryPlanState.Wait)
                    {
                        continue;
                    }

                    var analyData = App.AppCoreProject;
                    // The draw is found by exact issue match, and if an issue occurs more than
                    // once the latest entry is used.
                    var dataItem = analyData.LotteryData.LastOrDefault(x => x.LottIssue == betItem.BettingTestInfo[i].PlanIssue);

                    if (dataItem == null)
                    {
                        // Stop at the first period whose issue has no draw yet; it and later
                        // periods stay in Wait and are retried on a later run.
                        break;
                    }

                    // Every drawn number is padded to two digits, so 3 becomes "03", and the
                    // numbers are joined by resource separator 110.
                    betItem.BettingTestInfo[i].OpenLottery = string.Join(StringResources.ResourceStrings.GetString(110), dataItem.LottNumb.Select(x => x.ToString().PadLeft(2, '0')));
                    // With fewer than two betting positions, only the numbers at the first
                    // position are shown; otherwise the whole draw is shown.
                    betItem.BettingTestInfo[i].PlanSendDisLottery = betItem.BettingPositions.Count < 2
                        ? string.Join(StringResources.ResourceStrings.GetString(110), PublicExtendedFun.ToAnalyPosition(betItem.BettingPositions[0]).Select(x => dataItem.LottNumb[x].ToString().PadLeft(2, '0')))
                        : string.Join(StringResources.ResourceStrings.GetString(110), dataItem.LottNumb.Select(x => x.ToString().PadLeft(2, '0')));

                    // it counts the hits for this period. It stays 0 when the cache has no lines,
                    // so such a period is settled as Loss.
                    var it = 0;

                    if (betData.Count >= 1)
                    {
                        // WinPositions is reset before matching, but WinMoney is not; the branches
                        // below add to it with +=.
                        betItem.BettingTestInfo[i].WinPositions.Clear();

                        foreach (var p in betItem.BettingPositions)
                        {
                            if (betItem.PlanTestType == EChoicePlanTestItem.DinMa_BuDinWei)
                            {
                                var numbers = PublicExtendedFun.ToAnalyPosition(p).Select(x => dataItem.LottNumb[x].ToString().PadLeft(2, '0')).ToArray();

                                // DinMa_BuDinWei counts how many drawn numbers at the position appear in
                                // the first cache line, and pays that count times multiple times
                                // bonus. For example, 2 hits at multiple 3 and bonus 4.5 give 27.
                                // Only the first betting position is checked.
                                it = numbers.Count(x => betData[0].Contains(x));

                                // With no hits, WinPositions stays empty and it stays 0, so the
                                // period becomes a Loss.
                                if (it < 1)
                                {
                                    break;
                                }

                                betItem.BettingTestInfo[i].WinPositions.Add(p);
                                betItem.BettingTestInfo[i].WinMoney += it * (betItem.BettingTestInfo[i].PlanMultiple * GetBetBonus(betItem.PlanTestType, p, betItem.BonusType));
                                break;
                            }

                            if (betItem.PlanTestType == EChoicePlanTestItem.DinMa_DinWei)
                            {
                                // DinMa_DinWei reads the first cache line as number lists split by ';'
                                // and needs at least five. Index c pairs each list with the c-th
                                // position the name filter returns.
                                var dataSplit = betData[0].Split(';');

                                if (dataSplit.Length < 5)
                                {
                                    break;
                                }

                                // numAr holds every EPlanTestPosition whose name contains resource
                                // string 1274, in the order of their enum values. That order
                                // decides which ';' list each position is checked against.
                                var numAr = Enum.GetNames(typeof(EPlanTestPosition)).Where(x => x.Contains(StringResources.ResourceStrings.GetString(1274)))
                                      .Select(x => (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), x)).ToList();

                                for (var c = 0; c < numAr.Count; c++)
                                {
                                    var at = PublicExtendedFun.ToAnalyPosition(numAr[c]).Select(x => dataItem.LottNumb[x].ToString().PadLeft(2, '0')).ToArray();

                                    // Only the first drawn number at each position is tested, as a
                                    // substring of that list's text.
                                    if (!dataSplit[c].Contains(at.First()))
                                    {
                                        continue;
                                    }

                                    betItem.BettingTestInfo[i].WinPositions.Add(numAr[c]);
                                    // Each DinMa_DinWei position whose drawn number is in its list
                                    // pays once and adds one hit.
                                    betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBetBonus(betItem.PlanTestType, numAr[c], betItem.BonusType);
                                    it += 1;
                                }

                                // One pass covers all the filtered positions, whatever
                                // BettingPositions holds, so the loop over betting positions ends
                                // here.
                                break;
                            }

                            // For the other play types, the drawn numbers at each betting position
                            // are joined by resource separator 32 and must equal a whole cache
                            // line. Each matching position pays once and adds one hit, so several
                            // positions can win in one period.
                            var ar = PublicExtendedFun.ToAnalyPosition(p).Select(x => dataItem.LottNumb[x].ToString().PadLeft(2, '0')).ToArray();
                            var arr = string.Join(StringResources.ResourceStrings.GetString(32), ar);

                            if (!betData.Contains(arr))
                            {
                                continue;
                            }

                            betItem.BettingTestInfo[i].WinPositions.Add(p);
                            betItem.BettingTestInfo[i].WinMoney += betItem.BettingTestInfo[i].PlanMultiple * GetBetBonus(betItem.PlanTestType, p, betItem.BonusType);
                            it += 1;
                        }
                    }

                    // WinLength takes the hit count of whichever branch ran, and any count of 1 or
                    // more makes the period a Win.
                    betItem.BettingTestInfo[i].WinLength = it;

                    //更改计划投注记录
                    betItem.BettingTestInfo[i].PlanState = betItem.BettingTestInfo[i].WinLength >= 1 ? ELotteryPlanState.Win : ELotteryPlanState.Loss;

                    //累加盈利资金 

                    var value = betItem.BettingTestInfo[i].WinMoney - betItem.BettingTestInfo.Where(x => x.PlanState == ELotteryPlanState.Loss || x.PlanState == ELotteryPlanState.Win).Select(x => x.Money).Sum();

                    // value is this period's WinMoney minus the Money summed over every period
                    // settled as Win or Loss, including this one. For example, stakes 2, 4 and 8
                    // with a win at the third period and WinMoney 19.5 give 19.5 - 14 = 5.5.
                    betItem.BettingTestInfo[i].WinOrLossMoney = value;

                    if (betItem.BettingTestInfo[i].WinLength >= 1)
                    {
                        // After a win, every later period is set to Cancel, so the Wait check above
                        // skips them on later runs.
                        for (var j = i + 1; j < betItem.BettingTestInfo.Count; j++)
                        {
                            betItem.BettingTestInfo[j].PlanState = ELotteryPlanState.Cancel;
                        }
                    }

                    //判断是否复合要求
                    if ((betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Win) || i + 1 >= betItem.BettingTestInfo.Count)
                    {
                        // A test completes on its first win or once its last period is settled.
                        // PlanCycleState then mirrors that period's state, and the test's
                        // WinOrLossMoney takes that period's value.
                        betItem.IsTestComplete = true;
                        betItem.PlanCycleState = (betItem.BettingTestInfo[i].PlanState == ELotteryPlanState.Win) ? ELotteryPlanState.Win : ELotteryPlanState.Loss;

                        betItem.WinOrLossMoney = value;
                    }

                    betItem.BettingTestInfo = betItem.BettingTestInfo;
                }

                betItem.BettingTestInfo = betItem.BettingTestInfo;
            }

            // The running total follows list order over completed tests only. Each completed test
            // stores the sum up to and including itself, and unfinished tests keep their earlier
            // WinOrLossMoneySum.
            var bSubtract = (double)0;

            foreach (var item in planTest.BettingTestList)
            {
                if (!item.IsTestComplete)
                {
                    continue;
                }

                bSubtract += item.WinOrLossMoney;
                item.WinOrLossMoneySum = bSubtract;
            }
        }

        /// <summary>
        /// 获取投注位置的倍率
        /// </summary>
        private double GetBetBonus(EChoicePlanTestItem playType, EPlanTestPosition position, EBonusType bonusType)
        {
            // DinWeiDan is the fallback for play types not listed below, and for DinMa_BuDinWei
            // positions that the inner switch does not name.
            var testBonusType = EPlanTestBonus.DinWeiDan;

            switch (playType)
            {
                case EChoicePlanTestItem.ZhiXian_WuMin:
                    {
                        testBonusType = EPlanTestBonus.ZhiXian5;
                        break;
                    }
                case EChoicePlanTestItem.ZhiXian_ErMin:
                    {
                        testBonusType = EPlanTestBonus.ZhiXian2;
                        break;
                    }
                case EChoicePlanTestItem.ZhiXian_SanMin:
                    {
                        testBonusType = EPlanTestBonus.ZhiXian3;
                        break;
                    }
                case EChoicePlanTestItem.ZhiXian_SiMin:
                    {
                        testBonusType = EPlanTestBonus.ZhiXian4;
                        break;
                    }
                case EChoicePlanTestItem.DinMa_DinWei:
                    {
                        testBonusType = EPlanTestBonus.DinWeiDan;
                        break;
                    }
                case EChoicePlanTestItem.DinMa_BuDinWei:
                    {
                        switch (position)
                        {
                            case EPlanTestPosition.DinMa_BuDinWei_QianEr:
                            case EPlanTestPosition.DinMa_BuDinWei_HouEr:
                                testBonusType = EPlanTestBonus.BuDinWei2;
                                break;
                            case EPlanTestPosition.DinMa_BuDinWei_QianSan:
                            case EPlanTestPosition.DinMa_BuDinWei_ZhongSan:
                            case EPlanTestPosition.DinMa_BuDinWei_HouSan:
                                testBonusType = EPlanTestBonus.BuDinWei3;
                                break;
                            case EPlanTestPosition.DinMa_BuDinWei_QianSi:
                            case EPlanTestPosition.DinMa_BuDinWei_HouSi:
                                testBonusType = EPlanTestBonus.BuDinWei4;
                                break;
                            case EPlanTestPosition.DinMa_BuDinWei_WuWei:
                                testBonusType = EPlanTestBonus.BuDinWei5;
                                break;
                        }

                        break;
                    }
            }

            // The first bonus setup with a matching bonus type is used. If none exists, or
            // bonusType is none of the three cases, 0 is returned, so a hit still counts as a Win
            // but adds no money.
            var tempBonusClass = App.PlanTestProject.BonusSetUps.FirstOrDefault(x => x.PlanTestBonusType == testBonusType);

            if (tempBonusClass != null)
            {
                // Each money unit reads its own stored amount from the setup, so switching units
                // changes the payout without recomputing anything.
                switch (bonusType)
                {
                    case EBonusType.元模式:
                        {
                            return tempBonusClass.BonusDollar;
                        }
                    case EBonusType.角模式:
                        {
                            return tempBonusClass.BonusTenCents;
                        }
                    case EBonusType.分模式:
                        {
                            return tempBonusClass.BonusCents;
                        }
                }
            }

            return 0;
        }
    }
}
