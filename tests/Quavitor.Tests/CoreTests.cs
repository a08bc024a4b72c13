using System.Linq;
using Quavitor.Core;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.Quavitors;
using Xunit;

namespace Quavitor.Tests
{
    public class CoreTests
    {
        [Fact]
        public void TheProgramsAssemblyGuidGivesItsLotteryType()
        {
            // As the start panel reads it: the Guid of the program's own assembly.
            var attribute = typeof(LotteryLoading.LotteryLoader).Assembly.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), false).Single();
            Assert.Equal(ELotteryType.gd11x5, new CoreMeth().GuidToLotteryType(((System.Runtime.InteropServices.GuidAttribute)attribute).Value));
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
