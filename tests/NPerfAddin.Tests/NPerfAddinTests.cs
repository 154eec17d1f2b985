/*
 * Runs the example runner's Main inside a fresh temporary working folder and reads the report it
 * leaves there. It checks that one test passed, that the other failed by timing out, and that both
 * carry a measured time.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace NPerfAddin.Tests
{
    public class NPerfAddinTests
    {
        [Fact]
        public void RunnerExample_FailsTheSlowTest_AndReportsBothWithTimes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "nperf-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string previous = Directory.GetCurrentDirectory();
            // The report is loaded from the folder that was current while Main ran; finally
            // restores the previous folder even if Main throws.
            Directory.SetCurrentDirectory(dir);
            try
            {
                global::NPerfAddin.Example.Program.Main(new string[0]);
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }

            XNamespace ns = "http://tempuri.org/report";
            // Elements live in the report namespace and are keyed by their name attribute; a
            // duplicate name would make ToDictionary throw.
            var tests = XDocument.Load(Path.Combine(dir, "PerfPublisher.xml")).Root.Elements(ns + "test")
                .ToDictionary(t => (string)t.Attribute("name"), t => t.Element(ns + "result"));
            Assert.Equal(2, tests.Count);
            Assert.Equal("yes", (string)tests["WithinLimit"].Element(ns + "success").Attribute("passed"));
            Assert.Equal("no", (string)tests["PastLimit"].Element(ns + "success").Attribute("passed"));
            Assert.Equal("true", (string)tests["PastLimit"].Element(ns + "success").Attribute("hasTimedOut"));
            foreach (XElement result in tests.Values)
                Assert.False(string.IsNullOrEmpty((string)result.Element(ns + "executiontime").Attribute("mesure")));
            Assert.Equal("Millisecond", (string)tests["PastLimit"].Element(ns + "executiontime").Attribute("unit"));
        }
    }
}
