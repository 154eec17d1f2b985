/*
 * Checks that enabling the e-invoicing automation application on a site writes two planner lines
 * and sets a flag in the site settings. The test builds a throwaway site folder, points coala.ini
 * at it and seeds the site's shared task list. It then asks the factory for the activator and
 * calls its enabling step before its enabled step. The results are read back from the crontab file
 * and from local/site.json.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using CalneLia.Connectors.Activators;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Common;
using Moq;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalneLia.Connectors.Tests
{
    public class ActivatorTests
    {
        [Fact]
        public void Enabling_einvoicing_automation_on_the_site_schedules_its_two_jobs_and_marks_the_site()
        {
            // coala.ini beside the program names the site folder, which holds the shared jobs of the planner.
            var site = Path.Combine(Path.GetTempPath(), "coala-site-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(CoalaIniHelper.CheminCoalaIni(), "[CONFIGURATION]\r\nSITE=" + site + "\r\n");
            var sharedTasks = Path.Combine(site, "global\\modeles\\commun\\crontab.json");
            Directory.CreateDirectory(Path.GetDirectoryName(sharedTasks));
            // The shared task list is written in code page 1252 rather than UTF-8, so the accented
            // é of the first name takes a single byte.
            File.WriteAllText(sharedTasks, "[{\"tag\": \"COALA:Factures.Comptabiliser\", \"name\": \"Comptabilisation Factures électroniques\"},"
                + "{\"tag\": \"COALA:Factures.Importer\", \"name\": \"Import des factures externes\"}]", Encoding.GetEncoding(1252));
            var crontab = Path.Combine(site, "local\\bin\\http\\crontab");
            // Only the folder of crontab is created here; writing the file itself is left to the
            // activator.
            Directory.CreateDirectory(Path.GetDirectoryName(crontab));

            var activator = new ApplicationActivatorFactory().CreateApplicationActivator(Mock.Of<ILogger>(), Mock.Of<ICloudConnectorService>(), Guid.NewGuid(), "Automatisation facture electronique", "import");

            Assert.IsType<SmartTransactionApplicationActivator>(activator);
            // OnSiteEnablingAsync must answer true before OnSiteEnabledAsync runs; .Result and
            // .Wait() block the test thread until each task ends.
            Assert.True(activator.OnSiteEnablingAsync(null).Result);
            activator.OnSiteEnabledAsync(null).Wait();

            var lines = File.ReadAllLines(crontab);
            Assert.Equal(2, lines.Length);
            // Each written line is tab-separated. The test pins only its first two fields ("*"
            // then 7 or 8) and the job's tag somewhere after them.
            Assert.Contains(lines, l => l.StartsWith("*\t7\t") && l.Contains("COALA:Factures.Comptabiliser"));
            Assert.Contains(lines, l => l.StartsWith("*\t8\t") && l.Contains("COALA:Factures.Importer"));
            Assert.True((bool)JObject.Parse(File.ReadAllText(Path.Combine(site, "local", "site.json")))["isAutomatisationFactureElectroniqueEnabled"]);
        }
    }
}
