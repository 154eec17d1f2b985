// Numéros de rubriques du cahier technique nommés par les règles.
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Each value is the constant's own name with underscores turned into dots, so S21_G00_62_003
    /// gives S21.G00.62.003; the constants fall under the prefixes S21.G00.62, S21.G00.63 and
    /// S21.G00.65.
    /// </summary>
    internal static class RubriqueId
    {
        public const string S21_G00_62_003 = "S21.G00.62.003";
        public const string S21_G00_62_005 = "S21.G00.62.005";
        public const string S21_G00_62_006 = "S21.G00.62.006";
        public const string S21_G00_63_001 = "S21.G00.63.001";
        public const string S21_G00_63_002 = "S21.G00.63.002";
        public const string S21_G00_63_003 = "S21.G00.63.003";
        public const string S21_G00_65_002 = "S21.G00.65.002";
    }
}
