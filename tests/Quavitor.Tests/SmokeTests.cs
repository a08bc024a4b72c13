using Xunit;

namespace Quavitor.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void BaseImplementsIBase()
        {
            Assert.IsAssignableFrom<Quavitor.Bases.IBase>(new Quavitor.Bases.Base());
        }
    }
}
