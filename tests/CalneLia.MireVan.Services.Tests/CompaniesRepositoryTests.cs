/*
 * Checks two parts of the MireVan services. The favourites repository saves companies to an XML
 * file, and a second repository instance reads them back. The Mongo mapper turns a company role's
 * external id into a code, a group and a logical path. The repository test uses the real file
 * system, so the second instance can only find the companies in the file on disk.
 */
using System;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Services.Mappers;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Repositories;
using CalneLia.MireVan.Services.Serializers;
using Moq;
using Xunit;

namespace CalneLia.MireVan.Services.Tests
{
    public class CompaniesRepositoryTests
    {
        [Fact]
        public void Favourite_companies_are_listed_from_the_users_file()
        {
            // The file lies under a fresh temporary folder that does not exist yet, so the first
            // insert must cope with the missing folders.
            var file = Path.Combine(Path.GetTempPath(), "mirevan-" + Guid.NewGuid(), "local", "users", "ANNE", "FavoritesDossiers.xml");
            var fileSystem = new FileSystem();
            var repository = new FavoritesCompaniesRepository(new FavoritesCompaniesSerializer(fileSystem), file);
            repository.Insert(new Company { Code = "DUPONT", Name = "Dupont", FullName = "Dupont SARL", Siret = "73282932000074", Type = "Production" });
            repository.Insert(new Company { Code = "MARTIN", Name = "Martin", Type = "Prospect" });

            var reread = new FavoritesCompaniesRepository(new FavoritesCompaniesSerializer(fileSystem), file);

            // Companies come back in the order they were inserted.
            Assert.Equal(new[] { "DUPONT", "MARTIN" }, reread.GetAll().Select(c => c.Code));
            var prospect = reread.FindBy(c => c.Type == "Prospect").Single();
            Assert.Equal("Martin", prospect.Name);
            Assert.Equal("73282932000074", reread.GetFirstOrDefault(c => c.Code == "DUPONT").Siret);
        }

        [Fact]
        public void A_contacts_company_at_the_root_is_mapped_with_no_group()
        {
            // The literal is one backslash then the code. With nothing before the backslash the
            // group is empty, and the logical path is the code alone.
            var role = Mock.Of<ICompanyRole>(r => r.ExternalId == "\\DUPONT");

            var company = new MongoCompanyMapper().Map(role);

            Assert.Equal("DUPONT", company.Code);
            Assert.Equal(string.Empty, company.Group);
            Assert.Equal("DUPONT", company.LogicalPath);
        }
    }
}
