using System;
using System.IO;
using System.IO.Compression;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.MasterData;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.MasterData
{
    /// <summary>
    /// Specification files and DSN resources kept up to date: the files are read from the
    /// Resources folder beside the program (as MasterDataServiceNoUpdate does), Update downloads
    /// the zip of the environment and version from the root URL into that folder, and the Orchestra
    /// store (MasterDataResource) and the folder are copied into each other, the newer one winning.
    /// </summary>
    public class MasterDataService : MasterDataServiceNoUpdate, AlteTra.CalculsDADSU.IMasterDataService
    {
        private readonly string _rootUrl;
        private readonly string _version;
        private readonly string _environment;

        public MasterDataService(string rootUrl, string version, string environment)
        {
            _rootUrl = rootUrl;
            _version = version;
            _environment = environment;
        }

        /// <summary>
        /// Folder of the resources, as MasterDataServiceNoUpdate.GetFromFile reads them.
        /// </summary>
        private static string _dossierResources
        {
            get { return Path.Combine(AppDomain.CurrentDomain.SetupInformation.PrivateBinPath ?? AppDomain.CurrentDomain.BaseDirectory, "Resources"); }
        }

        /// <summary>
        /// Downloads {root}/{environment}/{version}.zip and writes its entries into the resources
        /// folder. False when the download or the zip fails (the error is logged).
        /// </summary>
        public new bool Update(object mainManager)
        {
            try
            {
                byte[] zip = DownloadWebResource.DownloadData(_rootUrl.TrimEnd('/') + "/" + _environment + "/" + _version + ".zip");
                using (var archive = new ZipArchive(new MemoryStream(zip)))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (entry.Name.Length == 0) continue;
                        string chemin = Path.Combine(_dossierResources, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(chemin));
                        entry.ExtractToFile(chemin, true);
                    }
                }
                UpdateOrchestraResourcesFromFolder(mainManager);
                return true;
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                return false;
            }
        }

        /// <summary>
        /// Date of the newest file of the resources folder, null when it has none.
        /// </summary>
        public new DateTime? GetLastDateDownloadResources()
        {
            if (!Directory.Exists(_dossierResources)) return null;
            DateTime? date = null;
            foreach (string fichier in Directory.GetFiles(_dossierResources, "*", SearchOption.AllDirectories))
            {
                DateTime d = File.GetLastWriteTime(fichier);
                if (date == null || d > date) date = d;
            }
            return date;
        }

        /// <summary>
        /// Each file of the folder newer than its resource in the store (or missing there) is
        /// written into the store. Only an Orchestra main manager holds the store.
        /// </summary>
        public new void UpdateOrchestraResourcesFromFolder(object mainManager)
        {
            var orchestra = mainManager as IPaieOrchestraMainManager;
            if (orchestra == null || !Directory.Exists(_dossierResources)) return;
            using (var ts = new UbiTransactionScope(orchestra))
            {
                foreach (string fichier in Directory.GetFiles(_dossierResources, "*", SearchOption.AllDirectories))
                {
                    string nom = fichier.Substring(_dossierResources.Length + 1);
                    IMasterDataResource resource = _getResource(orchestra, nom);
                    DateTime date = File.GetLastWriteTimeUtc(fichier);
                    if (resource != null && resource.ResourceTimestamp != null && resource.ResourceTimestamp.ToDateTime(true) >= date) continue;
                    if (resource == null)
                    {
                        resource = orchestra.MasterDataManager.CreateMasterDataResource();
                        resource.Filename = nom;
                    }
                    resource.RawData = File.ReadAllText(fichier);
                    resource.ResourceTimestamp = new UbiTimestamp(date);
                    resource.DsVersion = _version;
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Each resource of the store newer than its file (or missing in the folder) is written
        /// into the folder.
        /// </summary>
        public new void UpdateFolderResourceFromOrchestra(object mainManager)
        {
            var orchestra = mainManager as IPaieOrchestraMainManager;
            if (orchestra == null) return;
            foreach (IMasterDataResource resource in orchestra.MasterDataManager.GetAllMasterDataResources())
            {
                string chemin = Path.Combine(_dossierResources, resource.Filename);
                if (resource.ResourceTimestamp == null || (File.Exists(chemin) && File.GetLastWriteTimeUtc(chemin) >= resource.ResourceTimestamp.ToDateTime(true))) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(chemin));
                File.WriteAllText(chemin, resource.RawData);
                File.SetLastWriteTimeUtc(chemin, resource.ResourceTimestamp.ToDateTime(true));
            }
        }

        private static IMasterDataResource _getResource(IPaieOrchestraMainManager orchestra, string nom)
        {
            foreach (IMasterDataResource resource in orchestra.MasterDataManager.GetAllMasterDataResources())
                if (string.Equals(resource.Filename, nom, StringComparison.OrdinalIgnoreCase)) return resource;
            return null;
        }
    }
}
