// Numéros de rubriques du cahier technique nommés par les règles.
namespace AlteTra.CalculsDADSU.Cahier
{
    internal static class SxxTools
    {
        /// <summary>
        /// These two names drop the dots and the trailing 00, so S3001 holds S30.G01.00; the names
        /// below spell the whole path with underscores.
        /// </summary>
        public const string NODE_PATH_S3001 = "S30.G01.00";
        public const string NODE_PATH_S4001 = "S40.G01.00";
        /// <summary>
        /// S43.G05.05 is the prefix of the next constant's path.
        /// </summary>
        public const string NODE_PATH_S43_G05_05 = "S43.G05.05";
        public const string NODE_PATH_S43_G05_05_001_001 = "S43.G05.05.001.001";
        public const string NODE_PATH_S65_G43_10_001 = "S65.G43.10.001";
        public const string NODE_PATH_S65_G43_10_002_001 = "S65.G43.10.002.001";
        public const string NODE_PATH_S65_G43_10_005 = "S65.G43.10.005";
        public const string NODE_PATH_S65_G43_10_006 = "S65.G43.10.006";
    }
}
