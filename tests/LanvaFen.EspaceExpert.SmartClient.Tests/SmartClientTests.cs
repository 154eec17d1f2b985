using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace LanvaFen.EspaceExpert.SmartClient.Tests
{
    public class SmartClientTests
    {
        /// <summary>
        /// Installs the launcher (and the test host that closes its message boxes) in a folder with a
        /// coala.ini pointing at a site whose Core.stp is newer, runs it under Mono and returns what it showed.
        /// </summary>
        static string RunOnSite(string root, bool registryHasNet48)
        {
            string app = Path.Combine(root, "app");
            string assembly = Path.Combine(root, "site", "bin", "EspaceExpert", "Assembly");
            Directory.CreateDirectory(app);
            Directory.CreateDirectory(assembly);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string exe in new[] { "LanvaFen.EspaceExpert.SmartClient.exe", "SmartClientTestHost.exe" })
                File.Copy(Path.Combine(bin, exe), Path.Combine(app, exe));
            File.WriteAllText(Path.Combine(app, "coala.ini"), "[CONFIGURATION]\nsite=unix:/coala\nDisques=/coala " + Path.Combine(root, "site") + "\n");
            File.WriteAllText(Path.Combine(app, "Core.stp"), "personnalisation 1");
            File.SetLastWriteTime(Path.Combine(app, "Core.stp"), DateTime.Now.AddDays(-1));
            File.WriteAllText(Path.Combine(assembly, "Core.stp"), "personnalisation 2");
            File.WriteAllText(Path.Combine(assembly, "outil.dll"), "assembly");
            // The main program on the site: any net48 assembly does for its framework version.
            File.Copy(Path.Combine(bin, "LanvaFen.EspaceExpert.SmartClient.exe"), Path.Combine(assembly, "mirevan.exe"));

            // Mono's registry (a folder of values.xml files) as a machine with .NET 4.8 has it; none else.
            string registry = Path.Combine(root, "registry");
            string full = Path.Combine(registry, "LocalMachine", "software", "microsoft", "net framework setup", "ndp", "v4", "full");
            Directory.CreateDirectory(full);
            if (registryHasNet48)
                File.WriteAllText(Path.Combine(full, "values.xml"), "<values>\n<value name=\"Release\"\ntype=\"int\">528040</value>\n</values>\n");

            ProcessStartInfo start = new ProcessStartInfo("mono", "SmartClientTestHost.exe -fonction")
            {
                WorkingDirectory = app,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        static string NewRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "smartclient-" + Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            return root;
        }

        [Fact]
        public void Main_UpdatesFromTheSite_ThenTriesToLaunch()
        {
            string root = NewRoot();
            string output = RunOnSite(root, true);

            Assert.Equal("assembly", File.ReadAllText(Path.Combine(root, "app", "outil.dll")));
            // The launch reaches the browser prerequisite, read from the registry: no IE here, the code refuses.
            Assert.Contains("Impossible de lancer le programme", output);
            Assert.Contains("Main returned", output);
        }

        [Fact]
        public void Main_WithoutTheFrameworkReleaseInTheRegistry_RefusesTheUpdate()
        {
            string root = NewRoot();
            string output = RunOnSite(root, false);

            Assert.Contains("Microsoft Framework .NET", output);
            Assert.False(File.Exists(Path.Combine(root, "app", "outil.dll")));
            Assert.DoesNotContain("Impossible de lancer le programme", output);
        }

        [Fact]
        public void Main_WaitWithoutANumber_Throws()
        {
            MethodInfo main = Type.GetType("LanvaFen.EspaceExpert.SmartClient.SmartClient, LanvaFen.EspaceExpert.SmartClient", true)
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

            TargetInvocationException error = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new[] { "-wait" } }));
            Assert.IsType<ArgumentOutOfRangeException>(error.InnerException);
        }
    }
}
