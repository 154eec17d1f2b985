/*
 * Keeps the signed-in user's list of favourite companies in a per-user XML file under the site
 * directory. The file path and serializer are set up once in the constructor. Every read and
 * change then goes through the repository built there. A favourite is identified only by its
 * company code.
 */
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Repositories;
using CalneLia.MireVan.Services.Serializers;
using System.IO.Abstractions;
using System.Collections.Generic;

namespace CalneLia.MireVan.Services
{
    public class FavoritesCompaniesService
    {
        private FavoritesCompaniesRepository FavoritesCompaniesRepository { get; }

        public FavoritesCompaniesService()
        {
            var directory = Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSite();
            var userCode = Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom;
            var fs = new FileSystem();
            // For example, site directory D and user name U give
            // D/local/users/U/FavoritesDossiers.xml.
            var path = fs.Path.Combine(directory, "local", "users", userCode, "FavoritesDossiers.xml");
            var ser = new FavoritesCompaniesSerializer(fs);
            FavoritesCompaniesRepository = new FavoritesCompaniesRepository(ser, path);
        }

        public List<Company> GetFavoritesCompanies()
        {
            return FavoritesCompaniesRepository.GetAll();
        }

        public bool IsFavoriteCompany(string companyCode)
        {
            return FavoritesCompaniesRepository.GetFirstOrDefault(c => c.Code == companyCode) != null;
        }

        /// <summary>
        /// A favourite with this code is removed, and a code not yet in the list is added, so two
        /// calls in a row return the list to where it began.
        /// </summary>
        public void ToggleFavoriteCompany(string companyCode)
        {
            var company = FavoritesCompaniesRepository.GetFirstOrDefault(c => c.Code == companyCode);
            if (company != null) {
                FavoritesCompaniesRepository.Delete(company);
            } else {
                // Only the code is filled in, so other company fields read from favourites are
                // left at their defaults.
                FavoritesCompaniesRepository.Insert(new Company() { Code = companyCode });
            }
        }
    }
}
