using System;
using System.IO;
using System.Xml;

namespace AlteTra.CalculsDADSU.Tools
{
    /// <summary>Implémentation de IMasterDataService pour les calculs dadsu Cahier Technique,
    /// il ne gère pas de synchronisation en ligne avec Orchestra.
    /// Le répertoire des resources est un sous-répertoire du répertoire des dlls de calculs.
    /// </summary>
    public class MasterDataServiceNoUpdate : IMasterDataService
    {
        /// <summary>
        /// Retourne le document des resources référentiels (idem <see cref="GetFromFile"/>
        /// </summary>
        /// <param name="subDirectory">Sous répertoire du répertoire de ressources</param>
        /// <param name="fileName">Nom du fichier</param>
        /// <returns>XmlDocument</returns>
        public virtual XmlDocument GetXmlDocument(string subDirectory, string fileName)
        {
            return GetFromFile(subDirectory, fileName);
        }

        /// <summary>
        /// Synchronisation Orchestra : non géré par cette implémentation du cahier technique.
        /// </summary>
        /// <param name="paieMainManager">Pas utilisé</param>
        public bool Update(object paieMainManager)
        {
            return false;
        }

        /// <summary>
        /// Non géré par cette implémentation du cahier technique.
        /// </summary>
        public DateTime? GetLastDateDownloadResources()
        {
            return default(DateTime?);
        }

        /// <summary>
        /// Retourne le document des resources référentiels provenant du fichier choisi par <see cref="IMasterDataService.FileName"/>
        /// </summary>
        /// <param name="subDirectory">Sous répertoire du répertoire de ressources</param>
        /// <param name="resource">Resource demandées (attention aux sous dossiers)</param>
        /// <returns>XmlDocument</returns>
        public XmlDocument GetFromFile(string subDirectory, string resource)
        {
            // PrivateBinPath is preferred when it is set.
            string path = AppDomain.CurrentDomain.SetupInformation.PrivateBinPath ?? AppDomain.CurrentDomain.BaseDirectory;
            path = Path.Combine(path, "Resources");

            if (string.IsNullOrEmpty(subDirectory))
            {
                path = Path.Combine(path, resource);
            }
            else
            {
                path = Path.Combine(path, subDirectory, resource);
            }

            // A missing file returns null instead of throwing; callers must handle null. A
            // malformed file still throws from Load.
            if (!File.Exists(path))
            {
                return null;
            }

            XmlDocument document = new XmlDocument();
            document.Load(path);

            return document;
        }

        /// <summary>
        /// Synchronisation Orchestra : non géré par cette implémentation du cahier technique.
        /// </summary>

        /// <param name="paieMainManager">Pas utilisé</param>
        public void UpdateOrchestraResourcesFromFolder(object paieMainManager)
        {
        }

        /// <summary>
        /// Synchronisation Orchestra : non géré par cette implémentation du cahier technique.
        /// </summary>
        /// <param name="paieMainManager">Pas utilisé</param>
        public void UpdateFolderResourceFromOrchestra(object paieMainManager)
        {
        }

        /// <summary>
        /// Permet de vérifier si les versions sont les mêmes
        /// </summary>
        /// <param name="dsVersionA">Version à comparer</param>
        /// <param name="dsVersionB">Version à comparer</param>
        public bool AreSameVersion(string dsVersionA, string dsVersionB)
        {
            // The comparison goes through System.Version, so a null or badly formatted string
            // throws instead of returning false. Example: "1.02" and "1.2" both give "1.2", so
            // they count as the same.
            return new Version(dsVersionA).ToString() == new Version(dsVersionB).ToString();
        }
    }
}
