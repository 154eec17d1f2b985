namespace AlteTra.Orchestra.Velnefen.MasterData
{
    /// <summary>
    /// Erreurs de mise à jour des données de référence
    /// </summary>
    public enum MasterDataUpdateError
    {
        /// <summary>
        /// Aucune erreur
        /// </summary>
        NoError = 0,

        /// <summary>
        /// Erreur de téléchargement
        /// </summary>
        DownloadError = 1,

        /// <summary>
        /// Erreur de fichier MasterData inexistant
        /// </summary>
        DownloadErrorNotFound = 2,

        /// <summary>
        /// Erreur de format de fichier MasterData
        /// </summary>
        WrongFormat = 3,

        /// <summary>
        /// Erreur non répertoriée
        /// </summary>
        Unknown = 4
    }
}
