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
            // The main program on the site: the test host, which says when it is started as mirevan.exe.
            File.Copy(Path.Combine(bin, "SmartClientTestHost.exe"), Path.Combine(assembly, "mirevan.exe"));

            // Mono's registry (MONO_REGISTRY_PATH, a folder of its own) holds what a Windows machine with
            // .NET Framework 4.8 and Internet Explorer 11 holds, written as the README says; none without.
            string registry = Path.Combine(root, "registry");
            Directory.CreateDirectory(registry);
            if (registryHasNet48)
                Run("csharp", "-e '" + WriteRegistry + "'", root, registry);

            return Run("mono", "SmartClientTestHost.exe -fonction", app, registry);
        }

        /// <summary>The README's command writing the two values into Mono's registry.</summary>
        const string WriteRegistry = @"Microsoft.Win32.Registry.SetValue(@""HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"", ""Release"", 528040); Microsoft.Win32.Registry.SetValue(@""HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Internet Explorer"", ""svcVersion"", ""11.0.9600.0"");";

        static string Run(string program, string arguments, string folder, string registry)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments)
            {
                WorkingDirectory = folder,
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
        public void Main_UpdatesFromTheSite_ThenLaunchesTheProgram()
        {
            string root = NewRoot();
            string output = RunOnSite(root, true);

            Assert.Equal("assembly", File.ReadAllText(Path.Combine(root, "app", "outil.dll")));
            Assert.True(File.Exists(Path.Combine(root, "app", "mirevan.exe")));
            Assert.Contains("mirevan.exe started: -fonction", output);
            Assert.DoesNotContain("MessageBox:", output);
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
