using System.Xml;

namespace AlteTra.CalculsDADSU
{
    /// <summary>
    /// Access to the declaration specification files and DSN resources.
    /// </summary>
    public interface IMasterDataService
    {
        /// <summary>
        /// Retourne le DocumentXml depuis le fichier XML
        /// </summary>
        /// <param name="subDirectory"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        XmlDocument GetXmlDocument(string subDirectory, string filename);
        /// <summary>
        /// Effectue la mise à jour des cahiers dans chaque répertoire.
        /// </summary>
        /// <returns></returns>
        bool Update(object mainManager);

        /// <summary>
        /// Obtenir la date du dernier téléchargement des ressources DSN
        /// </summary>
        /// <returns></returns>
        System.Nullable<System.DateTime> GetLastDateDownloadResources();

        /// <summary>
        /// Mise à jour des ressources à partir du dossier \Ressources\*
        /// </summary>
        void UpdateOrchestraResourcesFromFolder(object mainManager);

        /// <summary>
        /// Copies resources the other way from UpdateOrchestraResourcesFromFolder, into the folder.
        /// </summary>
        void UpdateFolderResourceFromOrchestra(object mainManager);

        /// <summary>
        /// Retourne vrai si les versions sont identiques.
        /// </summary>
        /// <param name="dsVersionA"></param>
        /// <param name="dsVersionB"></param>
        /// <returns></returns>
        bool AreSameVersion(string dsVersionA, string dsVersionB);
    }
}
