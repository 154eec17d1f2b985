/*
 * Checks the NPerfAddin NUnit add-in. One test runs the example program in a temporary working
 * directory and reads the PerfPublisher.xml it writes there, expecting one passed entry and one
 * timed-out entry, both with times. The other test drives NPerfEventListener directly with two
 * tests that share a short name but sit in different fixtures. Results live in the static
 * _resultHelper field, so the second test puts in a fresh NPerfResultHelper and restores the old
 * one afterwards.
 */
using System.IO;
using System.Linq;
using System.Reflection;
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
            // The example writes PerfPublisher.xml into the current directory, so this puts the
            // report in the temporary folder; the previous directory is restored even if Main
            // throws.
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
            // Entries are keyed by their name attribute, the test's full name; ToDictionary would
            // throw if two entries shared a name.
            var tests = XDocument.Load(Path.Combine(dir, "PerfPublisher.xml")).Root.Elements(ns + "test")
                .ToDictionary(t => (string)t.Attribute("name"), t => t.Element(ns + "result"));
            Assert.Equal(2, tests.Count);
            Assert.Equal("yes", (string)tests["NPerfAddin.Example.Samples.WithinLimit"].Element(ns + "success").Attribute("passed"));
            Assert.Equal("no", (string)tests["NPerfAddin.Example.Samples.PastLimit"].Element(ns + "success").Attribute("passed"));
            Assert.Equal("true", (string)tests["NPerfAddin.Example.Samples.PastLimit"].Element(ns + "success").Attribute("hasTimedOut"));
            foreach (XElement result in tests.Values)
                Assert.False(string.IsNullOrEmpty((string)result.Element(ns + "executiontime").Attribute("mesure")));
            Assert.Equal("Millisecond", (string)tests["NPerfAddin.Example.Samples.PastLimit"].Element(ns + "executiontime").Attribute("unit"));
        }

        [Fact]
        public void TestsOfTheSameNameInTwoFixtures_KeepTheirOwnResults()
        {
            string previous = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            var listener = new NPerfEventListener(new NPerfAddin());
            Directory.SetCurrentDirectory(previous);
            // The results are static: this test keeps its own so the runner test's report stays as it is.
            var results = typeof(NPerfAddin).GetField("_resultHelper", BindingFlags.NonPublic | BindingFlags.Static);
            object kept = results.GetValue(null);
            results.SetValue(null, new NPerfResultHelper());
            try
            {
                // Same Name but different FullName: results are looked up by FullName below, so
                // the second test's failure must not overwrite the first test's success.
                var first = new NUnit.Core.TestName { Name = "Run", FullName = "Fixtures.First.Run" };
                var second = new NUnit.Core.TestName { Name = "Run", FullName = "Fixtures.Second.Run" };
                var failed = new NUnit.Core.TestResult(second);
                // Only the second result is marked failed, so the two HasFailed values must
                // differ.
                failed.Failure("ko", "", NUnit.Core.FailureSite.Test);

                listener.TestStarted(first);
                listener.TestFinished(new NUnit.Core.TestResult(first));
                listener.TestStarted(second);
                listener.TestFinished(failed);

                Assert.False(NPerfAddin.NPerfResultHelper.GetResult("Fixtures.First.Run").HasFailed);
                Assert.True(NPerfAddin.NPerfResultHelper.GetResult("Fixtures.Second.Run").HasFailed);
            }
            finally
            {
                // Restored in finally so that a failed assert does not leave the static field
                // holding this test's helper.
                results.SetValue(null, kept);
            }
        }
    }
}
