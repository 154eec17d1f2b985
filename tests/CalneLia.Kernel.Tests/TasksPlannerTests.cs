/*
 * Checks that TasksParser names a planned line after the matching shared task of the site. The
 * test writes the site's shared crontab.json, whose folder comes from the fixture's coala.ini. It
 * then parses one line whose command is that task's tag and reads the description and category
 * copied from the shared entry.
 */
using System.IO;
using System.Text;
using LanvaFen.EspaceExpert.TasksPlanner;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    [Collection("coala.ini")]
    public class TasksPlannerTests
    {
        private readonly SiteFixture site;

        public TasksPlannerTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void APlannedLineIsNamedAfterTheSharedTaskOfTheSite()
        {
            string crontab = Path.Combine(site.Site, "global\\modeles\\commun\\crontab.json");
            Directory.CreateDirectory(Path.GetDirectoryName(crontab));
            File.WriteAllText(crontab, "[{\"tag\": \"COALA:Paye.Calculer\", \"name\": \"Calcul de la paie\", \"category\": \"Paie\"}]", Encoding.GetEncoding(1252));

            // The first five fields are the schedule, and the rest is the command whose tag is
            // looked up in the shared list.
            Task task = TasksParser.ParseLine("30 2 * * 1 COALA:Paye.Calculer", TaskTools.GetSharedTasks());

            Assert.Equal("Calcul de la paie", task.Command.Description);
            Assert.Equal("Paie", task.Command.Category);
        }
    }
}
