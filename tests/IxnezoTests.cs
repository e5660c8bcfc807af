using Xunit;

namespace WeldeLio.Tests
{
    public class IxnezoTests
    {
        [Fact]
        public void Smoke() { Assert.True(true); }
    }
}
