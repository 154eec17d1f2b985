using Valdera.Kernel.Meta;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void DatabaseSettingsComeFromTheProgramConfig()
        {
            Assert.Equal("mysql", UbiCache.DatabaseDialect);
            // The key of the dialect wins over the generic one; the login has only the generic one.
            Assert.Equal("127.0.0.1:3306/paie", UbiCache.DatabaseUrl);
            Assert.Equal("valdera", UbiCache.DatabaseLogin);
        }
    }
}
