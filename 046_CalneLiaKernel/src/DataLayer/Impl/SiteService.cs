using System;
using System.IO;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Site;
using Newtonsoft.Json.Linq;

namespace CalneLia.Kernel.DataLayer.Impl
{
    /// <summary>
    /// Keeps the record of the site in local\site.json of the site's folder.
    /// </summary>
    public class SiteService : ISiteService
    {
        private readonly string fichier;

        public SiteService(string repertoireSite)
        {
            fichier = Path.Combine(repertoireSite, "local", "site.json");
        }

        public void CreateSite(ISiteEntity applicationEntity)
        {
            UpdateSite(applicationEntity);
        }

        public bool DeleteSite(ISiteEntity SiteEntity)
        {
            if (!File.Exists(fichier))
                return false;
            File.Delete(fichier);
            return true;
        }

        public void UpdateSite(ISiteEntity SiteEntity)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fichier));
            File.WriteAllText(fichier, SiteEntity.ToJsonObject().ToString());
        }

        /// <summary>
        /// The record, a new one with a new id while none is kept.
        /// </summary>
        public ISiteEntity GetSite()
        {
            if (!File.Exists(fichier))
                return new SiteEntity(Guid.NewGuid().ToString());
            return SiteEntity.FromJsonObject(JObject.Parse(File.ReadAllText(fichier)));
        }
    }
}
