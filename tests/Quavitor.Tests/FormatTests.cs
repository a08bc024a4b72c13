using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Quavitor.Format;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Xunit;

namespace Quavitor.Tests
{
    /// <summary>
    /// The settings paths are built from hidden-string tokens under the current directory, so each
    /// test runs in its own temporary current directory; the App singletons it touches are dropped
    /// afterwards (the next read builds them with their defaults).
    /// </summary>
    public class FormatTests : IDisposable
    {
        private static readonly string[] Singletons = { "appCore", "plan", "planTest", "allSee", "coldHeat", "missing", "indexTrend", "indexSum", "planSearch", "lotteryCalc" };
        private readonly string _oldDirectory = Directory.GetCurrentDirectory();
        private readonly string _directory = Directory.CreateTempSubdirectory().FullName;
        private readonly ISetingInfo _seting = new SetingInfo();

        public FormatTests()
        {
            Directory.SetCurrentDirectory(_directory);
            ResetState();
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_oldDirectory);
            Directory.Delete(_directory, true);
            foreach (string name in Singletons)
            {
                typeof(App).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        /// <summary>
        /// Defaults everywhere. MenuPlan and MenuPlanTest build WPF objects in their constructors,
        /// so bare instances stand in for them, holding only what the settings files use.
        /// </summary>
        private static void ResetState()
        {
            foreach (string name in Singletons)
            {
                object bare = name == "plan" ? RuntimeHelpers.GetUninitializedObject(typeof(MenuPlan))
                    : name == "planTest" ? RuntimeHelpers.GetUninitializedObject(typeof(MenuPlanTest)) : null;
                typeof(App).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, bare);
            }
            App.PlanTestProject.BonusSetUps = new List<CBonusSetUp>
            {
                new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.ZhiXian2, BonusEdit = 210 },
                new CBonusSetUp { PlanTestBonusType = EPlanTestBonus.BuDinWei3, BonusEdit = 7.2 },
            };
        }

        [Fact]
        public void SavedSettingsComeBackAfterTheStateChanged()
        {
            App.AppCoreProject.IsSound = false;
            App.AppCoreProject.IsSemicolonSpiltResource = true;
            App.PlanProject.PlanGroupNumb = true;
            App.AllSeeProject.IsUserRecord = true;
            App.ColdHeatProject.DataSort = EDataSost.ColdHeat;
            App.ColdHeatProject.ChartTheme = "Theme2";
            App.MissingProject.DelayDataCount = 4;
            App.IndexTrendProject.SumDataCount = 77;
            App.IndexSumProject.View3D = true;
            App.PlanSearchProject.SearchFormulaCount = 45;
            App.PlanSearchProject.YesRate = new PlanSearchItem { IsUse = true, Option = EPlanSearchOption.Equal, Values = 66 };
            App.PlanTestProject.BonusSetUps[0].BonusEdit = 199.5;
            App.LotteryCalcProject.OneCost = 2.5;
            App.LotteryCalcProject.IsCheckRepay = true;
            App.LotteryCalcProject.PushCycle = 1.5;
            Assert.True(_seting.SetApp() && _seting.SetMenu() && _seting.SetPlanSearch() && _seting.SetBonusPlanTest() && _seting.SetLotteryCalc());

            ResetState();
            Assert.True(_seting.GetApp() && _seting.GetMenu() && _seting.GetPlanSearch() && _seting.GetBonusPlanTest() && _seting.GetLotteryCalc());

            Assert.False(App.AppCoreProject.IsSound);
            Assert.True(App.AppCoreProject.IsSemicolonSpiltResource);
            Assert.True(App.PlanProject.PlanGroupNumb);
            Assert.True(App.AllSeeProject.IsUserRecord);
            Assert.Equal(EDataSost.ColdHeat, App.ColdHeatProject.DataSort);
            Assert.Equal("Theme2", App.ColdHeatProject.ChartTheme);
            Assert.Equal(4, App.MissingProject.DelayDataCount);
            Assert.Equal(77, App.IndexTrendProject.SumDataCount);
            Assert.True(App.IndexSumProject.View3D);
            Assert.Equal(45, App.PlanSearchProject.SearchFormulaCount);
            Assert.Equal((true, EPlanSearchOption.Equal, 66), (App.PlanSearchProject.YesRate.IsUse, App.PlanSearchProject.YesRate.Option, App.PlanSearchProject.YesRate.Values));
            Assert.Equal(new[] { 199.5, 7.2 }, App.PlanTestProject.BonusSetUps.Select(b => b.BonusEdit));
            Assert.Equal((2.5, true, 1.5), (App.LotteryCalcProject.OneCost, App.LotteryCalcProject.IsCheckRepay, App.LotteryCalcProject.PushCycle));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MissingOrDamagedFilesLeaveTheDefaults(bool damaged)
        {
            var path = App.QuavitorPathProject;
            if (damaged)
            {
                foreach (string file in new[] { path._AppFilePath, path._MenuFilePath, path._PlanBetListFilePath, path._PlanSearchFilePath,
                    path._BonusPlanTestFilePath, path._LotteryCalcFilePath })
                {
                    File.WriteAllText(file, "<app><IsSound>");
                }
            }
            List<PlanItem> plans = null;
            int index = 5;
            var bets = new PlanTestItem();

            Assert.False(_seting.GetApp() || _seting.GetMenu() || _seting.GetPlan(ref plans, ref index) || _seting.GetPlanSearch()
                || _seting.GetBonusPlanTest() || _seting.GetLotteryCalc() || _seting.GetPlanTestBet(bets));
            Assert.True(App.AppCoreProject.IsSound);
            Assert.Equal(new MenuColdHeat().ChartTheme, App.ColdHeatProject.ChartTheme);
            Assert.Equal((0, 0), (plans.Count, index));
            Assert.Equal(30, App.PlanSearchProject.SearchFormulaCount);
            Assert.Equal(210, App.PlanTestProject.BonusSetUps[0].BonusEdit);
            Assert.Equal(new LotteryCalc().PushCycle, App.LotteryCalcProject.PushCycle);
            Assert.Empty(bets.BettingTestList);
        }

        [Fact]
        public void PlanTestBetsComeBackForTheirTestType()
        {
            var saved = new PlanTestItem { ChoiceTestItem = EChoicePlanTestItem.ZhiXian_SanMin, ChoiceTestItemGroupName = EChoicePlanTestItem_Group.ZhiXian, BonusType = EBonusType.角模式 };
            saved.TestPositionList.Add(EPlanTestPosition.ZhiXian_SanMin_234);
            saved.PlanTestList.Add(new CPlanTestItem { PlanMultiple = 1 });
            saved.PlanTestList.Add(new CPlanTestItem { PlanMultiple = 3 });
            var bet = new CBettingItem { Id = "b1", WriteDateTime = "t", BettingDataFilePath = "f", BettingDataCount = 8, IsTestComplete = true, PlanCycleState = ELotteryPlanState.Win, WinOrLossMoneySum = -2.5 };
            bet.BettingPositions.Add(EPlanTestPosition.ZhiXian_SanMin_123);
            var issue = new CPlanTestItem { PlanIssue = "20240101", PlanMultiple = 3, Money = 12.5, PlanState = ELotteryPlanState.Loss, WinLength = 2 };
            issue.WinPositions.Add(EPlanTestPosition.ZhiXian_SanMin_234);
            bet.BettingTestInfo.Add(issue);
            saved.BettingTestList.Add(bet);
            Assert.True(_seting.SetPlanTestBet(saved));

            var other = new PlanTestItem { ChoiceTestItem = EChoicePlanTestItem.ZhiXian_WuMin };
            var loaded = new PlanTestItem { ChoiceTestItem = EChoicePlanTestItem.ZhiXian_SanMin };
            Assert.False(_seting.GetPlanTestBet(other));
            Assert.True(_seting.GetPlanTestBet(loaded));

            Assert.Equal((EChoicePlanTestItem_Group.ZhiXian, EBonusType.角模式), (loaded.ChoiceTestItemGroupName, loaded.BonusType));
            Assert.Equal(saved.TestPositionList, loaded.TestPositionList);
            Assert.Equal(new[] { 1, 3 }, loaded.PlanTestList.Select(p => p.PlanMultiple));
            CBettingItem back = Assert.Single(loaded.BettingTestList);
            Assert.Equal(("b1", 8, true, ELotteryPlanState.Win, -2.5), (back.Id, back.BettingDataCount, back.IsTestComplete, back.PlanCycleState, back.WinOrLossMoneySum));
            Assert.Equal(bet.BettingPositions, back.BettingPositions);
            CPlanTestItem issueBack = Assert.Single(back.BettingTestInfo);
            Assert.Equal(("20240101", 3, 12.5, ELotteryPlanState.Loss, 2), (issueBack.PlanIssue, issueBack.PlanMultiple, issueBack.Money, issueBack.PlanState, issueBack.WinLength));
            Assert.Equal(issue.WinPositions, issueBack.WinPositions);
        }

        [Fact]
        public void EmptySettingRemovesTheDataFolders()
        {
            var path = App.QuavitorPathProject;
            Directory.CreateDirectory(Path.Combine(path._ApplicationData, "plans"));
            File.WriteAllText(Path.Combine(path._ApplicationData, "plans", "a.xml"), "<a />");
            Directory.CreateDirectory(path._MyDocuments);
            File.WriteAllText(Path.Combine(path._MyDocuments, "b.txt"), "b");

            Assert.True(_seting.EmptySetting());
            Assert.False(Directory.Exists(path._ApplicationData) || Directory.Exists(path._MyDocuments));
        }

        [Fact]
        public void CacheFileIsReadTrimmedUpToTheFirstEmptyLine()
        {
            ICacheInfo cache = new CacheInfo();
            File.WriteAllLines("cache.txt", new[] { " 01,02 ", "   ", "03,04", "", "05,06" });

            Assert.Equal(new[] { "01,02", "03,04" }, cache.ReadCacheFile("cache.txt"));
            Assert.Empty(cache.ReadCacheFile("none.txt"));
        }
    }
}
