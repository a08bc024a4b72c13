using System.Linq;
using Xunit;

namespace Quavitor.Tests
{
    public class CpApiTests
    {
        private readonly Quavitor.CpApi.ICpApi api = new Quavitor.CpApi.CpApi();

        [Fact]
        public void LotteryFormatMakesOneSortedRowPerLineOrSemicolonPiece()
        {
            // Line breaks and ';' part rows, any other non-digit parts numbers; "1,2" has no
            // two-digit number and the repeated "03,01" is kept once.
            var rows = api.LotteryFormat("03,01\r\n11,10;1,2\n05 07;03,01", 2);
            Assert.Equal(new[] { "03,01", "05,07", "11,10" }, rows.Select(r => string.Join(",", r)));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("01,02,03")]
        [InlineData("00,12")]
        public void LotteryFormatGivesNoRowsForEmptyOrMalformedText(string text)
        {
            Assert.Empty(api.LotteryFormat(text, 2));
        }

        [Theory]
        [InlineData(2, 110)]
        [InlineData(3, 990)]
        [InlineData(4, 7920)]
        [InlineData(5, 55440)]
        public void AllLotteryGivesEveryOrderOfDistinctNumbersOneToEleven(int count, int expected)
        {
            var numbers = api.GetAllIntLottery(count);
            var texts = api.GetAllLottery(count);
            Assert.Equal(expected, numbers.Count);
            Assert.Equal(Enumerable.Range(1, count), numbers[0]);
            Assert.Equal(Enumerable.Range(12 - count, count).Reverse(), numbers.Last());
            // The matchers index both lists with one counter, so row i must be the same numbers.
            Assert.Equal(numbers.Select(r => string.Join(",", r.Select(n => n.ToString("00")))),
                texts.Select(r => string.Join(",", r)));
        }
    }
}
