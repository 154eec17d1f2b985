/*
 * Builds a site in memory whose location is a fresh temporary folder written into the
 * configuration file, adds two folders and one folder group, then checks what the companies
 * service derives from them. It checks the codes, names and groups, a name filter, the prospect
 * flag and the list of groups.
 */
using System;
using System.IO;
using System.Linq;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos.Concurency;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using Moq;
using Xunit;

namespace CalneLia.MireVan.Services.Tests
{
    public class SosCompaniesTests
    {
        [Fact]
        public void The_companies_of_the_site_are_listed_with_their_type_and_group()
        {
            var folder = Path.Combine(Path.GetTempPath(), "coala-site-" + Guid.NewGuid().ToString("N"));
            // The configuration file is written before the site is fetched on the next line; its
            // SITE key names a temporary folder that no other run shares.
            File.WriteAllText(CoalaIniHelper.CheminCoalaIni(), "[CONFIGURATION]\r\nSITE=" + folder + "\r\n");
            var site = SiteCoala.siteCoalaClass._LeSite();
            site.Dossiers.Add(NewDossier("DUPONT", "Dupont SARL", "Clients", 0));
            site.Dossiers.Add(NewDossier("MARTIN", "Martin et fils", "Clients", 1));
            site.GroupesDossiers.Add(new GroupeDeDossiers { Nom = "Clients", Repertoire = Path.Combine(folder, "grps", "clients") });
            // The lock server of the store knows the logical names of the site's folders (none here).
            site.Database._Locker = Mock.Of<ILocker>(l => l.LogicalsNames() == new CoalaDictionary());
            SiteCoala.siteCoalaClass._CollaborateurConnecte_(new Collaborateur("ANNE", "secret"));

            var service = new CompaniesService();

            var companies = service.GetCompanies();
            Assert.Equal(new[] { "DUPONT", "MARTIN" }, companies.Select(c => c.Code));
            Assert.Equal("Dupont SARL", companies[0].Name);
            Assert.All(companies, c => Assert.Equal("Clients", c.Group));
            // The filter text matches only the second folder's name, so exactly one company comes
            // back.
            Assert.Equal("MARTIN", service.GetCompanies("Martin").Single().Code);
            // NewDossier stores prospect as 1 for the second folder and 0 for the first, and only
            // the folder with 1 counts as a prospect.
            Assert.True(service.IsProspectCompany("MARTIN"));
            Assert.False(service.IsProspectCompany("DUPONT"));
            Assert.Equal("Clients", service.GetGroups().Single().Name);
        }

        /// <summary>
        /// InitValeurs must run before the "nom", "groupe" and "prospect" keys are written;
        /// prospect is passed as an int, 0 or 1.
        /// </summary>
        private static Dossier NewDossier(string code, string name, string group, int prospect)
        {
            var dossier = new Dossier { Code = code };
            dossier.InitValeurs();
            dossier.Valeurs["nom"] = name;
            dossier.Valeurs["groupe"] = group;
            dossier.Valeurs["prospect"] = prospect;
            return dossier;
        }
    }
}
