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

    /// <summary>
    /// Versions 2 et 3 de la DADS-U ne sont pas des normes de VersionDADSU_Cahier : aucune version de
    /// déclaration ne leur est égale ni ne se compare à elles (==, &lt;, &gt;= faux ; != vrai).
    /// </summary>
    internal static class DADSUVERSION
    {
        public static readonly VersionDADSU_Cahier? Version2 = null, Version3 = null;
    }
}
