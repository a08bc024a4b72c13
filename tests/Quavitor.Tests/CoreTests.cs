using System.Linq;
using Quavitor.Core;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;
using Xunit;

namespace Quavitor.Tests
{
    public class CoreTests
    {
        [Theory]
        [InlineData(ELotteryType.gd11x5)]
        public void LotteryTypeComesBackFromItsOwnGuidAndGivesItsVersion(ELotteryType type)
        {
            // The start panel reads the Guid of the program's assembly; the update check reads the Version.
            var field = typeof(ELotteryType).GetField(type.ToString());
            var guid = ((GuidAttribute)field.GetCustomAttributes(typeof(GuidAttribute), false).Single()).Guid;
            var version = ((VersionAttribute)field.GetCustomAttributes(typeof(VersionAttribute), false).Single()).Version;
            ICore core = new CoreMeth();
            Assert.Equal(type, core.GuidToLotteryType(guid));
            Assert.Equal(version, core.GetLotteryVersion(type));
        }

        [Fact]
        public void UnknownGuidGivesNull()
        {
            Assert.Equal(ELotteryType.Null, new CoreMeth().GuidToLotteryType("00000000-0000-0000-0000-000000000000"));
        }

        [Fact]
        public void PlanItemDefaultSetUpComesFromItsAttribute()
        {
            // BuDinWeiDan_12 carries AnalyDefaultSetUp("11_3_3"): MaxCount_CodeCount_PlanCycle.
            var setUp = new CoreMeth().GetAnalyDefaultSetUp(EChoiceItemList.BuDinWeiDan_12);
            Assert.Equal((11, 3, 3), (setUp.MaxCount, setUp.CodeCount, setUp.PlanCycle));
        }
    }
}
