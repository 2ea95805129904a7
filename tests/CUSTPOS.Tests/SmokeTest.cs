using Xunit;

namespace CUSTPOS.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void DatabaseNameComesFromSettings()
        {
            Assert.Equal("CUSTPOS", CUSTPOS.Properties.Settings.Default.SQlDatabase);
        }
    }
}
