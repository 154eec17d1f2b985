// Numéros de rubriques du cahier technique nommés par les règles.
namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Each value is the constant's name after the CHEMIN_CAHIER_GROUPE_ or
    /// CHEMIN_CAHIER_ROUBRIQUE_ prefix, with underscores read as dots, so S65_G47_60_002_001 gives
    /// S65.G47.60.002.001.
    /// </summary>
    internal static class CSUtil
    {
        public const string CHEMIN_CAHIER_GROUPE_S80_G01_00 = "S80.G01.00";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S20_G01_00_004_002 = "S20.G01.00.004.002";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S40_G10_00_005 = "S40.G10.00.005";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S40_G10_10_012_001 = "S40.G10.10.012.001";
        /// <summary>
        /// These five share the prefix S65.G47.60 and differ only in their last two numbers.
        /// </summary>
        public const string CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_002_001 = "S65.G47.60.002.001";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_002_002 = "S65.G47.60.002.002";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_001 = "S65.G47.60.003.001";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_002 = "S65.G47.60.003.002";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S65_G47_60_003_003 = "S65.G47.60.003.003";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S65_G61_00_001 = "S65.G61.00.001";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S65_G61_00_003_001 = "S65.G61.00.003.001";
        public const string CHEMIN_CAHIER_ROUBRIQUE_S80_G01_00_001_002 = "S80.G01.00.001.002";
    }
}
