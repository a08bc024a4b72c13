using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Quavitor.Core;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.NarrowBind;
using Xunit;

namespace Quavitor.Tests
{
    /// <summary>
    /// FormatNarrowBinding stops on the hidden-string tokens (the enum names are cleaned with a hidden
    /// pattern), so each test leaves the tool's project as the binding does (every item there, nothing
    /// selected, a fresh result) and then makes the choices the screens make: selected values, IsSure,
    /// error range. The App singletons touched are dropped afterwards.
    /// </summary>
    public class NarrowTests : IDisposable
    {
        private static readonly string[] Singletons = { "narrowTwo", "narrowThree", "narrowFour", "narrowFive", "appCore" };
        private readonly ICore _core = new CoreMeth();

        public void Dispose()
        {
            foreach (string name in Singletons)
                typeof(App).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        private static T Bound<T>(T item)
        {
            foreach (PropertyInfo p in item.GetType().GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetValue(item) == null))
                p.SetValue(item, Bound(Activator.CreateInstance(p.PropertyType)));
            return item;
        }

        private static string Rows(IEnumerable<string[]> rows) => string.Join(";", rows.Select(r => string.Join(",", r)));

        [Fact]
        public void TwoNumberToolKeepsTheRowsWithinTheErrorRange()
        {
            // First number 3 or 5, and no 4 anywhere; one of the two may fail. Failing both: first 4
            // (10 rows) or first outside {3,4,5} with a 4 second (8 rows), so 110 - 18 are kept.
            NarrowTwo two = Bound(App.NarrowTwoProject);
            two.DinWei1.IsSure = true;
            two.DinWei1.ValueList.AddRange(new[] { new NarrowValue2D { EName = ENarrow2D.Num_3 }, new NarrowValue2D { EName = ENarrow2D.Num_5 } });
            two.DanMa1.ValueList.Add(new NarrowValue2D { EName = ENarrow2D.Num_4 });
            two.NarrowResult.ErrorIndexB = 1;
            _core.StartNarrow(ENarrowToolType.Narrow2D);
            Assert.Equal(92, two.NarrowResult.NarrowResultListLength);
            Assert.DoesNotContain("04,03", Rows(two.NarrowResult.NarrowResultList).Split(';'));
        }

        [Fact]
        public void ThreeNumberToolCountsTheSumAndTheResourceNumbers()
        {
            // Sum 6 (the six orders of 1,2,3) or one of the two listed rows: 6 + "01,02,04".
            NarrowThree three = Bound(App.NarrowThreeProject);
            three.HeZhi.IsSure = true;
            three.HeZhi.ValueList.Add(new NarrowValue3D { EName = ENarrow3D.Num_6 });
            three.ResourceBindBinds.DaDiHaoMa1.IsSure = true;
            three.ResourceBindBinds.DaDiHaoMa1.NarrowValue.AddRange(new[] { new[] { "01", "02", "03" }, new[] { "01", "02", "04" } });
            three.NarrowResult.ErrorIndexA = 1;
            _core.StartNarrow(ENarrowToolType.Narrow3D);
            Assert.Equal(7, three.NarrowResult.NarrowResultList.Count);
        }

        [Fact]
        public void FourNumberToolKeepsThePositionAndTheGroupCount()
        {
            // First number 1 and exactly two of {1,2} in the row: the 2 in one of three places, 9 * 8
            // choices for the other two.
            NarrowFour four = Bound(App.NarrowFourProject);
            four.DinWei1.IsSure = true;
            four.DinWei1.ValueList.Add(new NarrowValue4D { EName = ENarrow4D.Num_1 });
            four.DanZou1.NumberList.AddRange(new[] { new NarrowNumMatcItem { EName = ENarrowNumMatc.Num_1 }, new NarrowNumMatcItem { EName = ENarrowNumMatc.Num_2 } });
            four.DanZou1.ValueList.Add(new NarrowNumMatcItem { EName = ENarrowNumMatc.Num_2 });
            _core.StartNarrow(ENarrowToolType.Narrow4D);
            Assert.Equal(3 * 9 * 8, four.NarrowResult.NarrowResultListLength);
        }

        [Fact]
        public void FiveNumberToolKeepsThePositionsWithoutTheExcludedNumber()
        {
            // 1 first, 2 second, no 3: the other three places from 4..11 in order.
            NarrowFive five = Bound(App.NarrowFiveProject);
            five.DinWei1.IsSure = five.DinWei2.IsSure = true;
            five.DinWei1.ValueList.Add(new NarrowValue5D { EName = ENarrow5D.Num_1 });
            five.DinWei2.ValueList.Add(new NarrowValue5D { EName = ENarrow5D.Num_2 });
            five.DanMa1.ValueList.Add(new NarrowValue5D { EName = ENarrow5D.Num_3 });
            _core.StartNarrow(ENarrowToolType.Narrow5D);
            Assert.Equal(8 * 7 * 6, five.NarrowResult.NarrowResultListLength);
            Assert.All(five.NarrowResult.NarrowResultList, r => Assert.Equal(new[] { "01", "02" }, r.Take(2)));
        }

        [Theory]
        [InlineData(ENarrowToolType.Narrow4D, "XinTai_123", 330)]     // C(11,4) rising rows
        [InlineData(ENarrowToolType.Narrow4D, "LianHao_L0", 1680)]    // C(8,4) sets with no neighbours, 24 orders each
        [InlineData(ENarrowToolType.Narrow5D, "XinTai_321", 462)]     // C(11,5) falling rows
        public void ShapeAndRunChoicesOfTheFourAndFiveToolsFilter(ENarrowToolType tool, string option, int kept)
        {
            NarrowResults result;
            if (tool == ENarrowToolType.Narrow4D)
            {
                NarrowFour four = Bound(App.NarrowFourProject);
                NarrowItem4D item = option.StartsWith("LianHao") ? four.LianHao : four.XinTai;
                item.IsSure = true;
                item.ValueList.Add(new NarrowValue4D { EName = Enum.Parse<ENarrow4D>(option) });
                result = four.NarrowResult;
            }
            else
            {
                NarrowFive five = Bound(App.NarrowFiveProject);
                five.XinTai.IsSure = true;
                five.XinTai.ValueList.Add(new NarrowValue5D { EName = Enum.Parse<ENarrow5D>(option) });
                result = five.NarrowResult;
            }
            _core.StartNarrow(tool);
            Assert.Equal(kept, result.NarrowResultList.Count);
        }

        [Theory]
        [InlineData(ENarrowResourceHandleType.Intersect, "01,03")]
        [InlineData(ENarrowResourceHandleType.Union, "01,02;01,03;02,04")]
        [InlineData(ENarrowResourceHandleType.Mutex, "01,02;02,04")]
        [InlineData(ENarrowResourceHandleType.ExceptB, "01,02")]
        [InlineData(ENarrowResourceHandleType.ExceptA, "02,04")]
        public void ResourceMergeCombinesTheTwoSets(ENarrowResourceHandleType handle, string expected)
        {
            NarrowTwo two = Bound(App.NarrowTwoProject);
            two.ResourceBindBinds.DaDiJiHe1.NarrowValue.AddRange(new[] { new[] { "01", "02" }, new[] { "01", "03" } });
            two.ResourceBindBinds.DaDiJiHe2.NarrowValue.AddRange(new[] { new[] { "01", "03" }, new[] { "02", "04" } });
            _core.NarrowResourceHandle(ENarrowToolType.Narrow2D, handle);
            Assert.Equal(expected, Rows(two.NarrowResult.NarrowResultList));
        }

        private static readonly List<string[]> Pairs = Enumerable.Range(1, 10).Select(n => new[] { n.ToString("00"), "11" }).ToList();

        [Fact]
        public void AverageSplitGroupsAreDisjointAndCoverTheInput()
        {
            List<CLotterySplitItem> groups = _core.LotteryAverage(Pairs, 3);
            Assert.Equal(new[] { 4, 3, 3 }, groups.Select(g => g.NumberCount));
            Assert.Equal(Rows(Pairs), Rows(groups.SelectMany(g => g.NumberList).OrderBy(r => r[0])));
        }

        [Fact]
        public void SplitGroupsEachLeaveOutOnePart()
        {
            // Each group is the input less one random part, so every row is missing from exactly one.
            List<CLotterySplitItem> groups = _core.LotterySplit(Pairs, 3);
            Assert.All(Pairs, row => Assert.Equal(2, groups.Count(g => g.NumberList.Any(r => r.SequenceEqual(row)))));
            Assert.Equal(20, groups.Sum(g => g.NumberCount));
        }

        [Fact]
        public void SplitChartCountsHitsOverTheLatestDraws()
        {
            App.AppCoreProject.LotteryData = new List<CLottDataItem>
            {
                new CLottDataItem { LottIssue = "20240101001", LottNumb = new List<int> { 1, 2, 3, 4, 5 } },
                new CLottDataItem { LottIssue = "20240101002", LottNumb = new List<int> { 2, 1, 3, 4, 5 } },
                new CLottDataItem { LottIssue = "20240101003", LottNumb = new List<int> { 1, 2, 3, 4, 5 } },
            };
            var positions = new List<List<int>> { new List<int> { 0, 1 }, new List<int> { 1, 2 } };
            List<SChartResultData> chart = _core.LotterySplitChart(new List<string[]> { new[] { "01", "02" }, new[] { "02", "03" } }, positions, 2);
            Assert.Equal(new[] { "002:0", "003:2" }, chart.Select(c => c.XLabel + ":" + c.YValue));
        }

        [Fact]
        public void AutoGroupsOfAnyNumberPlanHoldTheRowsWithAForecastNumber()
        {
            // Two places, forecast 03 or 05: 110 rows less the 9 * 8 with neither.
            var plan = new PlanItem
            {
                ChoiceItemName = EChoiceItemList.BuDinWeiDan_12,
                ChoiceItemGroupName = EChoiceItemList_Group.BuDinWeiDan,
                NowFormulaData = new List<CPlanData> { new CPlanData { ForecastValue = new List<string> { "03", "05" } } },
            };
            new CoreMeth().AutoGroupNumber(plan);
            Assert.Equal(38, plan.AutoGroupResultIndexsCount);
            Assert.All(plan.AutoGroupResultList, r => Assert.True(r.Contains("03") || r.Contains("05")));
        }
    }
}
