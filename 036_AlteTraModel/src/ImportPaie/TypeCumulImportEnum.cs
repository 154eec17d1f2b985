using Sage.Shared.Core;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Définit une énumération sur le type de cumul à l'import d'un cumul de début de période d'un salarié
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(ImportPaieBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeCumulImportEnum : short
    {
        /// <summary>
        /// Il s'agit d'un cumul DSI / Rapport à l'URSSAF (enumération à 0)
        /// </summary>
        [EnumMemberPosition(0)]
        CumulDSIJ,

        /// <summary>
        /// Il s'agit d'un cumul DADS (enumération à 1)
        /// </summary>
        [EnumMemberPosition(1)]
        CumulDADSU,
        [EnumMemberPosition(0)]
        DSIJ = CumulDSIJ,
        [EnumMemberPosition(1)]
        DADSU = CumulDADSU,
    }
}
