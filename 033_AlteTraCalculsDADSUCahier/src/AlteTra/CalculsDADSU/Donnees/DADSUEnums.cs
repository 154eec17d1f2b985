namespace AlteTra.CalculsDADSU.Donnees
{
    /// <summary>
    /// Enumérations partagées par les règles DSN.
    /// </summary>
    public static class DADSUEnums
    {
        /// <summary>
        /// Versions de la norme DSN, comparées par valeur à VersionDSN_Cahier.
        /// </summary>
        public enum VersionDSN : short
        {
            /// <summary>
            /// Première norme DSN (VersionDSN_Cahier.PHASE1V1).
            /// </summary>
            V01_00 = 0
        }
    }
}
