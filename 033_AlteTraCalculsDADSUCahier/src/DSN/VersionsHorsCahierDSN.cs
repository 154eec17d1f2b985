using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Normes DSN citées par les règles qui ne sont pas des versions de VersionDSN_Cahier : aucune version
    /// de déclaration ne leur est égale ni ne se compare à elles (==, &lt;, &gt;= faux ; != vrai).
    /// </summary>
    internal static class VersionDSN
    {
        public static readonly VersionDSN_Cahier? V04S01 = null;
    }

    /// <summary>
    /// N4DS est la norme DADS-U : aucune version DSN ne l'est.
    /// </summary>
    internal static class VersionDSNEnum
    {
        public static readonly VersionDSN_Cahier? N4DS = null;
    }
}
