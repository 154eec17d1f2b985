/*
 * Writes a small battery XML with a root named Serveur and one child named Ping, builds the test
 * tree from it, and checks how status propagates and which nodes get a callback. Each node's
 * callback is named in the XML by its assembly, class and function attributes.
 */
using System.IO;
using Sage.Shared.Diagnostics.Core;
using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Handler;
using Xunit;

namespace Sage.Shared.Supervision.Tests
{
    public class TestBatteryTests
    {
        [Fact]
        public void TestBattery_ChildWarningPropagatesToRoot()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "battery.xml");
            // The class name is left open so that each node appends its own class and the closing
            // quote.
            const string cb = "CallBackAssembly=\"Sage.Shared.Supervision\" CallBackFuncName=\"Test\" CallBackClassName=\"Sage.Shared.Diagnostics.Test.";
            File.WriteAllText(file, "<CComponentTestInitializer Name=\"Serveur\" " + cb + "TestServer\"><Tests>"
                + "<CComponentTestInitializer Name=\"Ping\" Propagatetoparent=\"true\" " + cb + "TestPingUrl\" />"
                + "</Tests></CComponentTestInitializer>");

            CComponentTest root = CComponentTestInitializer.LoadFromFile(file).Build(null);
            // The logger is set after the tree is built and before DoTest runs, and it writes into
            // the test folder.
            TestBatteryHandler.SetLogger(new Logger(dir));
            root.DoTest(null);

            // The child ends in Warning, and with Propagatetoparent set to true the root shows
            // Global_Warning and lists Ping as the child in error.
            Assert.Equal(enumStatus.Global_Warning, root.Status);
            Assert.Equal("Ping", root.ChildNodesInError);
            Assert.Equal(enumStatus.Warning, root.Tests[0].Status);
        }

        [Fact]
        public void Build_GroupNodeWithoutCallback_GivesANodeWithNoCallback()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "battery.xml");
            const string cb = "CallBackAssembly=\"Sage.Shared.Supervision\" CallBackFuncName=\"Test\" CallBackClassName=\"Sage.Shared.Diagnostics.Test.";
            File.WriteAllText(file, "<CComponentTestInitializer Name=\"Serveur\"><Tests>"
                + "<CComponentTestInitializer Name=\"Ping\" " + cb + "TestPingUrl\" />"
                + "</Tests></CComponentTestInitializer>");

            CComponentTest root = CComponentTestInitializer.LoadFromFile(file).Build(null);

            // A node without callback attributes builds with no callback, while its child still
            // gets one.
            Assert.Null(root.CallBack);
            Assert.NotNull(root.Tests[0].CallBack);
        }
    }
}
