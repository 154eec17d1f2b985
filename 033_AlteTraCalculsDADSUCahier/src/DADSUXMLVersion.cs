using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// DSN02 est une norme DSN : aucune version DADS-U (VersionDADSU_Cahier) ne l'atteint.
    /// </summary>
    internal static class DADSUXMLVersion
    {
        public static readonly VersionDADSU_Cahier? DSN02 = null;
    }
}
