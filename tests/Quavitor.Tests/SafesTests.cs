using System.Collections.Generic;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Xunit;

namespace Quavitor.Tests
{
    public class SafesTests
    {
        [Fact]
        public void EnumAttributesGiveZeroBasedPositionsAndDescription()
        {
            // "2,3,4" are 1-based positions; callers index LottNumb with the result directly.
            Assert.Equal(new List<int> { 1, 2, 3 }, EChoiceItemList.BuDinWeiDan_234.ToAnalyPosition());
            Assert.Equal("中三胆码", EChoiceItemList.BuDinWeiDan_234.ToDescription());
        }

        [Fact]
        public void ClonedPlanTestItemHasItsOwnWinPositions()
        {
            var template = new CPlanTestItem();
            var clone = (CPlanTestItem)template.Clone();
            // Records clone the cycle rows, as Record in PlanTests does; a shared WinPositions
            // list would let one record's wins show in every other.
            clone.WinPositions.Add(EPlanTestPosition.ZhiXian_ErMin_12);
            Assert.Empty(template.WinPositions);
        }
    }
}
