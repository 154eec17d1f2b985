using System.IO;
using CalneLia.Kernel.Gui.Forms;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    [Collection("coala.ini")]
    public class AboutTests
    {
        public AboutTests(SiteFixture site)
        {
            File.Delete(site.CleIni);
        }

        [Fact]
        public void AboutWindowShowsTheProductButNoLicenceWithoutKey()
        {
            using (var form = new AboutForm())
            {
                form.Show();

                Assert.StartsWith("Version ", form.ProductDetail);
                Assert.DoesNotContain("Code client", form.LicenceDetail ?? string.Empty);
            }
        }
    }
}
