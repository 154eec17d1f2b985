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
    /// Versions numérotées de la DADS-U citées par les règles, comme DADSUVersion.V2 / V3_0 : la version 1 va
    /// jusqu'à V01R04, la version 2 commence à V02R01 et finit à V08R10 (V02R07), la version 3 est V01X06, puis
    /// une par cahier (4 = V01X07 ... 7 = V01X10).
    /// </summary>
    internal static class DADSUVERSION
    {
        public const VersionDADSU_Cahier Version2 = DADSUVersion.V2, Version3 = DADSUVersion.V3_0;
    }

    internal static class TypeVersion
    {
        public const VersionDADSU_Cahier V1 = VersionDADSU_Cahier.V01R04, V3 = DADSUVersion.V3_0;
    }

    internal static class EVersion
    {
        public const VersionDADSU_Cahier V01 = VersionDADSU_Cahier.V01R04, V03 = DADSUVersion.V3_0, V04 = DADSUVersion.dV04;
    }

    internal static class Global
    {
        internal static class VERSION_DADSU
        {
            public const VersionDADSU_Cahier VERSION_2 = DADSUVersion.V2;
        }
    }

    /// <summary>
    /// Cahiers nommés par leur date et leur révision (_20131220_V01_12 : V01X12), par leur révision
    /// (V01S08 : V01X08) ou par leur version numérotée (V02A00 : version 2, V03B06 : version 3).
    /// </summary>
    internal static class Version
    {
        public const VersionDADSU_Cahier _20131220_V01_12 = VersionDADSU_Cahier.V01X12, _20131220_V01_14 = VersionDADSU_Cahier.V01X14,
            _20160516_V01_17 = VersionDADSU_Cahier.V01X17, V01S07 = VersionDADSU_Cahier.V01X07, V01S08 = VersionDADSU_Cahier.V01X08,
            V02A00 = DADSUVersion.V2, V02A02 = DADSUVersion.V2, V03B06 = DADSUVersion.V3_0;
    }

    /// <summary>
    /// La norme initiale est V08R10, la première du cahier ; la civilité et la profession viennent avec la
    /// suivante, V01X06.
    /// </summary>
    internal static class IdentifiantServices
    {
        public const VersionDADSU_Cahier TypeVersionDADSU_NormeInitiale = VersionDADSU_Cahier.V08R10,
            TypeVersionDADSU_Civilité_Profession = VersionDADSU_Cahier.V01X06;
    }
}
