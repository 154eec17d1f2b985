namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Classe d'aide pour les types de l'application
    /// </summary>
    public static class DADSUTypesHelper
    {
        /// <summary>
        /// Renvoie la version sous forme de chaîne
        /// </summary>
        /// <param name="value">Version dont le nom doit être retourné</param>
        /// <returns>Le nom de la version</returns>
        public static string VersionToString(VersionDADSU_Cahier value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Renvoie la version à partir du nom
        /// </summary>
        /// <param name="value">Le nom de la version</param>
        /// <returns>La version à partir du nom</returns>
        public static VersionDADSU_Cahier StringToVersion(string value)
        {
            // Matching is exact and case-sensitive against the enum member names, so "v01x17"
            // finds nothing.
            foreach (VersionDADSU_Cahier version in System.Enum.GetValues(typeof(VersionDADSU_Cahier)))
                if (version.ToString() == value)
                    return version;
            // An unknown, empty or null name falls back to the current version instead of failing,
            // so a bad input is silently read as the current one.
            return DADSUVersion.CurrentCahierVersion;
        }        
    }
}
