// Numéros de rubriques du cahier technique nommés par les règles.
namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    internal static class XmlElements
    {
        public const string S21_G00_40 = "S21.G00.40";
        public const string S21_G00_62 = "S21.G00.62";
        public const string S21_G00_63 = "S21.G00.63";
        public const string S21_G00_65 = "S21.G00.65";
        public const string S21_G00_65_001 = "S21.G00.65.001";
        public const string S21_G00_70 = "S21.G00.70";
    }
}
