namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// DSN blocks (S21.G00.nn) and items (S21.G00.nn.nnn) read by the URSSAF contribution edition.
    /// </summary>
    internal enum NumeroDSN
    {
        Bloc6,
        Bloc11,
        Bloc20,
        Bloc22,
        Bloc23,
        Bloc30,
        Bloc78,
        Bloc79,
        Bloc81,
        S21_G00_06_001,
        S21_G00_20_002,
        S21_G00_20_003,
        S21_G00_20_004,
        S21_G00_20_005,
        S21_G00_20_006,
        S21_G00_20_007,
        S21_G00_22_001,
        S21_G00_22_002,
        S21_G00_22_003,
        S21_G00_22_004,
        S21_G00_22_005,
        S21_G00_23_001,
        S21_G00_23_002,
        S21_G00_23_003,
        S21_G00_23_004,
        S21_G00_23_005,
        S21_G00_23_006,
        S21_G00_78_001,
        S21_G00_78_002,
        S21_G00_78_003,
        S21_G00_78_004,
        S21_G00_79_001,
        S21_G00_79_002,
        S21_G00_79_003,
        S21_G00_79_004,
        S21_G00_81_001,
        S21_G00_81_002,
        S21_G00_81_003,
        S21_G00_81_004,
        S21_G00_81_005
    }

    internal static class NumeroDSNExtensions
    {
        /// <summary>
        /// Block number as the DSN writes it, for example Bloc6 gives "S21.G00.06".
        /// </summary>
        internal static string ToBlocNumeroDSNString(this NumeroDSN numero)
        {
            return "S21.G00." + numero.ToString().Substring(4).PadLeft(2, '0');
        }

        /// <summary>
        /// Item number as the DSN writes it, for example S21_G00_06_001 gives "S21.G00.06.001".
        /// </summary>
        internal static string ToLibelleDSNString(this NumeroDSN numero)
        {
            return numero.ToString().Replace('_', '.');
        }
    }
}
