using Xunit;

namespace IxroTia.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Builds() { Assert.True(true); }
    }
}
