using Xunit;

namespace ID3renamer.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void VersionHasFourParts()
        {
            Assert.True(AssemblyInfo.VersionVersion.Revision >= 0);
        }
    }
}
