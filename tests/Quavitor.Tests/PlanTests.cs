using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Quavitor.Core;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;
using Xunit;

namespace Quavitor.Tests
{
    /// <summary>
    /// Plans and plan tests through ICore on the service stand-in's draws (an 84-a-day game from
    /// 2025030101). MenuPlan, MenuPlanTest and their send set-ups build WPF objects in their
    /// constructors, so bare instances stand in for them; the App singletons are dropped afterwards.
    /// </summary>
    public class PlanTests : IDisposable
    {
        /// <summary>
        /// Each line reads "issue;n,n,n,n,n"; a line without the ';' or with a non-number throws
        /// while the class loads, which fails every test here.
        /// </summary>
        private static readonly List<CLottDataItem> Draws = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "draws-11x5.txt"))
            .Select(l => l.Split(';')).Select(p => new CLottDataItem { LottIssue = p[0], LottNumb = p[1].Split(',').Select(int.Parse).ToList() }).ToList();
        /// <summary>
        /// Private static fields of App that Dispose sets to null, so each test starts from fresh
        /// App state.
        /// </summary>
        private static readonly string[] Singletons = { "appCore", "plan", "planTest" };
        /// <summary>
        /// Holds the betting record files written by Record; Dispose removes it with its contents.
        /// </summary>
        private readonly string _directory = Directory.CreateTempSubdirectory().FullName;
        private readonly ICore _core = new CoreMeth();

        public PlanTests()
        {
            // No constructor or field initialiser runs on these instances, so only the members the
            // tests set below hold values.
            SetSingleton("plan", RuntimeHelpers.GetUninitializedObject(typeof(MenuPlan)));
            SetSingleton("planTest", RuntimeHelpers.GetUninitializedObject(typeof(MenuPlanTest)));
            App.PlanProject.QQSendPlanBetSetUp = (SendPlanBetSetUp)RuntimeHelpers.GetUninitializedObject(typeof(SendPlanBetSetUp));
            App.PlanTestProject.QQSendPlanTestSetUp = (SendPlanTestSetUp)RuntimeHelpers.GetUninitializedObject(typeof(SendPlanTestSetUp));
            // The 7.2 bonus is where the 角 record's win of 1.44 in
            // BettingRecordsWinOrLoseWithTheirMoney comes from.
            App.PlanTestProject.BonusSetUps = new List<CBonusSetUp> { new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.BuDinWei3, BonusEdit = 7.2 } };
            App.AppCoreProject.LotteryType = ELotteryType.gd11x5;
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
            foreach (string name in Singletons) SetSingleton(name, null);
        }

        private static void SetSingleton(string name, object value)
        {
            // GetField returns null for a renamed field, so a rename shows up as a
            // NullReferenceException here.
            typeof(App).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        /// <summary>A first-position plan of 5 codes over 3 issues, as a plan tab holds it.</summary>
        private static PlanItem Plan(int formulaCode, string startIssue)
        {
            var plan = new PlanItem { ChoiceItemName = EChoiceItemList.DinWeiDan_1, ChoiceItemGroupName = EChoiceItemList_Group.DinWeiDan, IsSure = true, CodeCount = 5, PlanCycle = 3, AnalyIssueCount = 30 };
            plan.FormulaItems.Add(new CFormulaItem { FormulaCode = formulaCode, StartIssue = startIssue });
            plan.FormulaIndex = 0;
            return plan;
        }

        /// <summary>The search dialog copies the plan's set-up into the search.</summary>
        private static PlanSearch Search(PlanItem plan, int count)
        {
            // AnalyIssueCount is set to 30 rather than copied; it matches the 30 that Plan uses.
            return new PlanSearch { ChoiceItemName = plan.ChoiceItemName, ChoiceItemGroupName = plan.ChoiceItemGroupName, IsSure = plan.IsSure, CodeCount = plan.CodeCount, PlanCycle = plan.PlanCycle, AnalyIssueCount = 30, SearchFormulaCount = count };
        }

        [Fact]
        public void FormulaPlanRepeatsTheSearchedFormulaWithItsCounts()
        {
            App.AppCoreProject.LotteryData = Draws.Take(30).ToList();
            var search = Search(Plan(0, null), 1);
            _core.FormulaSearch(search);
            // A SearchFormulaCount of 1 must give exactly one result; Single throws otherwise.
            SSearchResultItem found = search.SearchResult.Single();

            PlanItem plan = Plan(found.FormulaCode, found.StartIssue);
            _core.IndexFormulaSearch(plan);
            var forecasts = plan.NowFormulaData.Select(p => string.Join(" ", p.ForecastValue)).ToList();
            // Running the plan a second time must give the same rows.
            _core.IndexFormulaSearch(plan);

            Assert.Equal(forecasts, plan.NowFormulaData.Select(p => string.Join(" ", p.ForecastValue)));
            // The last row is the open one, whose forecast the search reports.
            Assert.Equal(found.ForecastValue, plan.NowFormulaData.Last().ForecastValue);
            // A row wins exactly when the first drawn number, written with two digits, is among
            // its forecast codes.
            Assert.All(plan.NowFormulaData.Where(p => p.IsWin != null), p => Assert.Equal(p.ForecastValue.Contains(p.LastNumb[0].ToString("00")), p.IsWin));
            // One mark per row: '.' unsettled, 'W' win, 'L' loss. For "WWLW." the closed part is
            // "WWLW", so CompleteCycle is 4 and YesRate is 75.
            string runs = string.Concat(plan.NowFormulaData.Select(p => p.IsWin == null ? "." : p.IsWin == true ? "W" : "L"));
            string closed = runs.TrimEnd('.');
            Assert.Equal((closed.Length, (double)closed.Count(c => c == 'W') / closed.Length * 100), (found.CompleteCycle, found.YesRate));
            // Longest runs: "WWLW." split on 'L' and '.' gives "WW", "W", "", so MaxRightCycle is
            // 2; split on 'W' the longest piece is "L", so MaxErrorCycle is 1.
            Assert.Equal((runs.Split('L', '.').Max(r => r.Length), runs.Split('W', '.').Max(r => r.Length)), (found.MaxRightCycle, found.MaxErrorCycle));
            // The current streak is the trailing run of the closed marks: "WWLW" gives
            // NowRightCycle 1 and NowErrorCycle 0.
            Assert.Equal((closed.Length - closed.TrimEnd('W').Length, closed.Length - closed.TrimEnd('L').Length), (found.NowRightCycle, found.NowErrorCycle));
        }

        [Fact]
        public void DefaultSearchGivesThePlanAFormulaOfTheBestRateFound()
        {
            App.AppCoreProject.LotteryData = Draws.Take(60).ToList();
            PlanItem plan = Plan(1, "none");
            plan.PlanCycle = 5;
            _core.DefaultSearch(plan);
            // With 60 draws and 30 analysed issues, the found formula is expected to start at the
            // 31st draw.
            Assert.Equal(Draws[30].LottIssue, plan.FormulaItems[0].StartIssue);
            // Every settled row wins, so the best rate found on these draws is 100%.
            Assert.All(plan.NowFormulaData.Where(p => p.IsWin != null), p => Assert.True(p.IsWin));
        }

        [Theory]
        [InlineData("CompleteCycle", EPlanSearchOption.SmallAndEqual, 18)]
        [InlineData("YesRate", EPlanSearchOption.BigAndEqual, 90)]
        [InlineData("YesRate", EPlanSearchOption.SmallAndEqual, 80)]
        [InlineData("ExcessIssue", EPlanSearchOption.Equal, 3)]
        [InlineData("MaxRightCycle", EPlanSearchOption.BigAndEqual, 8)]
        [InlineData("NowRightCycle", EPlanSearchOption.BigAndEqual, 3)]
        [InlineData("MaxErrorCycle", EPlanSearchOption.SmallAndEqual, 0)]
        [InlineData("NowErrorCycle", EPlanSearchOption.BigAndEqual, 1)]
        public void FormulaSearchKeepsOnlyFormulasMeetingTheCriterion(string criterion, EPlanSearchOption option, int value)
        {
            App.AppCoreProject.LotteryData = Draws.Take(30).ToList();
            var search = Search(Plan(0, null), 3);
            // The criterion names a property on both PlanSearch and SSearchResultItem; GetProperty
            // returns null and the test throws if either lacks it.
            typeof(PlanSearch).GetProperty(criterion).SetValue(search, new PlanSearchItem { IsUse = true, Option = option, Values = value });
            _core.FormulaSearch(search);
            // SearchFormulaCount is 3, so the search must find three formulas that pass the
            // criterion.
            Assert.Equal(3, search.SearchResult.Count);
            foreach (SSearchResultItem result in search.SearchResult)
            {
                double found = Convert.ToDouble(typeof(SSearchResultItem).GetProperty(criterion).GetValue(result));
                Assert.True(option == EPlanSearchOption.Equal ? found == value : option == EPlanSearchOption.BigAndEqual ? found >= value : found <= value, $"{criterion} {found}");
            }
        }

        [Fact]
        public void PlanMessageListsTheLastRowsWithTheirMarks()
        {
            App.AppCoreProject.LotteryData = Draws.Take(30).ToList();
            PlanItem plan = Plan(4242, Draws[0].LottIssue);
            _core.IndexFormulaSearch(plan);
            var setUp = App.PlanProject.QQSendPlanBetSetUp;
            (setUp.PlanConut, setUp.PlanStartStr, setUp.PlanRight, setUp.PlanError, setUp.PlanWait, setUp.IsWinIndex) = (2, "S", "R", "E", "W", true);

            string text = _core.FormatPlanBetItemsText(new List<PlanItem> { plan });

            // PlanConut 2 keeps only the last two rows. Each row shows the last four characters of
            // its cycle's first and last issue, PlanStartStr, the forecast, the mark and, with
            // IsWinIndex, the row index.
            var rows = plan.NowFormulaData.Skip(plan.NowFormulaData.Count - 2).Select(p => $"({p.PlanIssues[0][^4..]}-{p.PlanIssues[^1][^4..]})第S期 第1位参考[{string.Concat(p.ForecastValue)}] "
                + (p.IsWin == null ? " W" : p.IsWin == true ? " R" : " E") + $"[{p.Index}]");
            Assert.Equal(string.Join(Environment.NewLine, rows), text);
        }

        [Theory]
        [InlineData(ELotteryType.gd11x5, "2025030183", "2025030184 2025030201 2025030202")]
        [InlineData(ELotteryType.sd11x5, "2025033178", "2025040101 2025040102 2025040103")]
        public void PlanTestCycleStepsItsIssuesAcrossTheDay(ELotteryType type, string lastIssue, string issues)
        {
            App.AppCoreProject.LotteryType = type;
            App.AppCoreProject.LotteryData = new List<CLottDataItem> { new CLottDataItem { LottIssue = lastIssue } };
            var test = new PlanTestItem();
            test.PlanTestList.Add(new CPlanTestItem { PlanMultiple = 3 });
            _core.FormatPlanTestCycle(test, 3);
            // Both cases cross a day end, so the expected issues show where each type's day rolls
            // over.
            Assert.Equal(issues, string.Join(" ", test.PlanTestList.Select(p => p.PlanIssue)));
            // The row that already existed keeps its multiple of 3; the added rows start at 1.
            Assert.Equal(new[] { 3, 1, 1 }, test.PlanTestList.Select(p => p.PlanMultiple));
        }

        /// <summary>
        /// Two records on the front three, both over the issues 0181-0183 at multiples 1, 2, 4 and
        /// two stakes: "04 06" in 角 mode, "04 05" in 元 mode. The draws come in two refreshes.
        /// </summary>
        private PlanTestItem SettledPlanTest()
        {
            App.AppCoreProject.LotteryData = Draws.Take(80).ToList();
            var test = new PlanTestItem { ChoiceTestItem = EChoicePlanTestItem.DinMa_BuDinWei };
            _core.FormatPlanTestCycle(test, 3);
            for (int i = 0; i < 3; i++) test.PlanTestList[i].PlanMultiple = 1 << i;
            test.BettingTestList.Add(Record(test, EPlanTestPosition.DinMa_BuDinWei_QianSan, EBonusType.角模式, 0.1, "04 06"));
            test.BettingTestList.Add(Record(test, EPlanTestPosition.DinMa_BuDinWei_QianSan, EBonusType.元模式, 1, "04 05"));
            // The first refresh adds only 0181 and the second adds the rest, so settlement has to
            // carry over between StartPlanTest calls.
            App.AppCoreProject.LotteryData = Draws.Take(81).ToList();
            _core.StartPlanTest(test);
            App.AppCoreProject.LotteryData = Draws.Take(84).ToList();
            _core.StartPlanTest(test);
            return test;
        }

        /// <summary>A betting record as the cycle dialog makes it (the money of a period: stakes x price x 2 x positions x multiple).</summary>
        private CBettingItem Record(PlanTestItem test, EPlanTestPosition position, EBonusType mode, double price, string numbers)
        {
            string file = Path.Combine(_directory, Guid.NewGuid().ToString("n"));
            File.WriteAllText(file, numbers);
            var record = new CBettingItem { PlanTestType = test.ChoiceTestItem, BettingDataFilePath = file, BettingDataCount = 2, BonusType = mode };
            record.BettingPositions.Add(position);
            record.BettingTestInfo = test.PlanTestList.Select(p => (CPlanTestItem)p.Clone()).ToList();
            // There is one position here, so 角 at 0.1 gives 0.4, 0.8 and 1.6, and 元 at 1 gives 4,
            // 8 and 16 (28 in all).
            record.BettingTestInfo.ForEach(p => p.Money = 2 * price * 2 * p.PlanMultiple);
            return record;
        }

        [Fact]
        public void BettingRecordsWinOrLoseWithTheirMoney()
        {
            PlanTestItem test = SettledPlanTest();
            CBettingItem jiao = test.BettingTestList[0], yuan = test.BettingTestList[1];
            // 0181 (2 7 1) misses both; 0182 (6 3 8) hits "06" once: 1 x multiple 2 x 7.2/10 - (0.4 + 0.8).
            Assert.Equal(new[] { ELotteryPlanState.Loss, ELotteryPlanState.Win, ELotteryPlanState.Cancel }, jiao.BettingTestInfo.Select(p => p.PlanState));
            // The win ends the cycle, so 0183 is cancelled and the record is complete after two
            // periods.
            Assert.Equal((true, ELotteryPlanState.Win, 0.24, 0.24), (jiao.IsTestComplete, jiao.PlanCycleState, Math.Round(jiao.WinOrLossMoney, 9), Math.Round(jiao.WinOrLossMoneySum, 9)));
            Assert.Equal(new[] { ELotteryPlanState.Loss, ELotteryPlanState.Loss, ELotteryPlanState.Loss }, yuan.BettingTestInfo.Select(p => p.PlanState));
            // The sum runs across the test's records: the 角 record's 0.24 plus this record's -28
            // gives -27.76.
            Assert.Equal((true, ELotteryPlanState.Loss, -28.0, -27.76), (yuan.IsTestComplete, yuan.PlanCycleState, yuan.WinOrLossMoney, Math.Round(yuan.WinOrLossMoneySum, 9)));
        }

        [Fact]
        public void PlanTestReportGivesEachRecordItsResult()
        {
            PlanTestItem test = SettledPlanTest();
            var dinWei = new PlanTestItem { ChoiceTestItem = EChoicePlanTestItem.DinMa_DinWei };
            _core.FormatPlanTestCycle(dinWei, 1);
            // "01;;;;05" holds five ';'-separated positions, with numbers on the first and fifth;
            // BettingDataCount gives the 2 stakes shown as "2注".
            dinWei.BettingTestList.Add(Record(dinWei, EPlanTestPosition.DinMa_DinWei, EBonusType.元模式, 1, "01;;;;05"));
            var setUp = App.PlanTestProject.QQSendPlanTestSetUp;
            (setUp.PlanRight, setUp.PlanError, setUp.PlanWait, setUp.IsWinIndex, setUp.IsWinOrLossMoneySum, setUp.BetValueIsBottom) = ("中", "错", "等", true, true, true);

            string text = _core.FormatPlanTestSendText(new List<PlanTestItem> { test, dinWei });

            // Settled records show their mark, the period they ended in and the running sum, while
            // the pending one shows its stakes. BetValueIsBottom puts the pending numbers after a
            // blank line.
            Assert.Equal(string.Join(Environment.NewLine, "【0181】~ 【0183】方案前三胆码：04 06中/2，0.24", "【0181】~ 【0183】方案前三胆码：04 05错/3，-27.76",
                "【0201】方案定位胆：2注等/1", "", "【第一位】：01【第五位】：05"), text);
        }

        [Fact]
        public void PlanTestReportShowsThePendingRecordsDataPastARecordWithNoCacheLine()
        {
            App.AppCoreProject.LotteryData = Draws.Take(84).ToList();
            var dinWei = new PlanTestItem { ChoiceTestItem = EChoicePlanTestItem.DinMa_DinWei };
            _core.FormatPlanTestCycle(dinWei, 1);
            dinWei.BettingTestList.Add(Record(dinWei, EPlanTestPosition.DinMa_DinWei, EBonusType.元模式, 1, "01;;;;05"));
            // A record marked complete, with an empty numbers file, follows the pending one; the
            // report must still end with the pending record's numbers.
            CBettingItem empty = Record(dinWei, EPlanTestPosition.DinMa_DinWei, EBonusType.元模式, 1, "");
            empty.IsTestComplete = true;
            dinWei.BettingTestList.Add(empty);
            App.PlanTestProject.QQSendPlanTestSetUp.BetValueIsBottom = true;

            Assert.EndsWith(Environment.NewLine + "【第一位】：01【第五位】：05", _core.FormatPlanTestSendText(new List<PlanTestItem> { dinWei }));
        }
    }
}
