using System.IO;
using CalneLia.Kernel.Gui.Forms;
using Xunit;

// The windows these tests open draw through libgdiplus/fontconfig, which crash when two tests draw at once under Mono.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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
