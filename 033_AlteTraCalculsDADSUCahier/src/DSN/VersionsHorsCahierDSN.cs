using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Normes DSN citées par les règles sous d'autres noms. Une version numérotée N est la N-ième valeur de
    /// VersionDSN_Cahier depuis 0 (Version0 = PHASE1V1, V05 = P20V01), une norme PNN celle de l'année 20NN :
    /// la NEH dont les codes valent encore en 2023 est P23V01.
    /// </summary>
    internal static class VersionDSN
    {
        public const VersionDSN_Cahier V04S01 = VersionDSN_Cahier.P19V01, V05 = VersionDSN_Cahier.P20V01, V05S00 = VersionDSN_Cahier.P20V01,
            Version_NEH = VersionDSN_Cahier.P23V01;
    }

    /// <summary>
    /// N4DS est la norme DADS-U : aucune version DSN ne l'est. Les cahiers 1.4.1 et 1.6.x sont ceux de la phase 1.
    /// </summary>
    internal static class VersionDSNEnum
    {
        public static readonly VersionDSN_Cahier? N4DS = null;
        public const VersionDSN_Cahier V01_04_01 = VersionDSN_Cahier.PHASE1V1, V01_06_XX = VersionDSN_Cahier.PHASE1V1;
    }

    internal static class enumVersionDSN
    {
        public const VersionDSN_Cahier Montant1 = VersionDSN_Cahier.P02V01, Version4 = VersionDSN_Cahier.P19V01;
    }

    /// <summary>
    /// p1, p2 : phases 1 et 2 ; la DSN « version 0 » (sans version) est PHASE1V1, la version 1 P02V01.
    /// </summary>
    internal static class TypeDSN
    {
        public const VersionDSN_Cahier p1 = VersionDSN_Cahier.PHASE1V1, p2 = VersionDSN_Cahier.P02V01;
    }

    internal static class TypeVersionDSN
    {
        public const VersionDSN_Cahier NoVersion = VersionDSN_Cahier.PHASE1V1, v1 = VersionDSN_Cahier.P02V01;
    }

    internal static class DSNGlobals
    {
        /// <summary>v01_20 : V01 de la norme 20, P20V01.</summary>
        internal static class eVersionDSN
        {
            public const VersionDSN_Cahier v01_20 = VersionDSN_Cahier.P20V01;
        }
    }
}
