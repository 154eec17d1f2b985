/*
 * Checks that ElyChartTemplate writes its four margins into JSon in the order top, right, bottom,
 * left, each value coming from its own setter.
 */
using Valdera.Kernel.Diagnostics.Elycharts;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class ChartTests
    {
        [Fact]
        public void TemplateMarginsGoTopRightBottomLeft()
        {
            var template = new ElyChartTemplate();
            template.SetTopMargin(10);
            template.SetRightMargin(20);
            template.SetBottomMargin(30);
            template.SetLeftMargin(40);

            Assert.Contains("'margins':[10,20,30,40]", template.JSon);
        }
    }
}
