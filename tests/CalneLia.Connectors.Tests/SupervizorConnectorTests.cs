using System;
using System.IO;
using System.Linq;
using System.Threading;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.Accounting;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;
using Microsoft.Win32;
using Moq;
using Xunit;

namespace CalneLia.Connectors.Tests
{
    public class SupervizorConnectorTests
    {
        /// <summary>The reference to an accounting period that the cloud connector hands over as context.</summary>
        private class PeriodReference : ReferenceEs, IContext
        {
            public PeriodReference(object period) : base(period)
            {
            }

            public string ContextName => "accountingPeriod";
        }

        [Fact]
        public void Generate_then_open_backs_up_the_period_and_starts_supervizor_on_it()
        {
            // Supervizor is found through the registry: its PATH value names the folder holding "Supervizor\Supervizor.exe"
            // (Mono reads the backslash as a folder separator when it starts the program).
            var install = Path.Combine(Path.GetTempPath(), "supervizor-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            var program = Path.Combine(install, "Supervizor");
            Directory.CreateDirectory(program);
            var standIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "supervizor");
            File.Copy(Path.Combine(standIn, "Supervizor.exe"), Path.Combine(program, "Supervizor.exe"));
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Supervizor"))
            {
                key.SetValue("PATH", install);
            }

            var period = Mock.Of<IAccountingPeriod>(p => p.CompanyCode == "DUPONT" && p.CompanySiren == "732829320" && p.PeriodCode == "2024");
            var generator = new Mock<IPayloadGenerator>();
            generator.Setup(g => g.Generate(It.IsAny<IContext>(), It.IsAny<Stream>()))
                     .Callback<IContext, Stream>((c, s) => s.Write(new byte[] { 1, 2, 3 }, 0, 3));
            var connector = new SupervizorConnectorApplication(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), generator.Object)
            {
                ContextGetter = () => new PeriodReference(period)
            };

            File.Delete(Path.Combine(EnvironementHelper.NomRepertoireTemp(), "supervizor.log"));
            connector.ExecuteActionAsync("generateThenOpen", null).Wait();

            // The stand-in records the opening beside the argument file, in the program's temp folder.
            var log = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "supervizor.log");
            for (var i = 0; i < 100 && !File.Exists(log); i++)
            {
                Thread.Sleep(200);
            }

            var line = File.ReadAllLines(log).Single();
            Assert.Contains("dossier=DUPONT siret=732829320 exercice=2024", line);
            Assert.EndsWith("2024.zip", line);
        }
    }
}
