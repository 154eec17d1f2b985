// ReSharper disable MemberCanBePrivate.Global

using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Champ de déclaration DSN.
    /// </summary>
    [EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings)),
    EnumOrderedMembers(true)]
    public enum ChampDeclarationDSN : short
    {
        /// <summary>
        /// Totale.
        /// </summary>
        [EnumMemberPosition(0)]
        Totale = 0,

        /// <summary>
        /// HorsAgricole (attribut nommé General dans la norme. General est déclaré en doublon de Globale en C#).
        /// </summary>
        [EnumMemberPosition(1)]
        General = 1,

        /// <summary>
        /// Agricole (attribut nommé Agricole dans la norme).
        /// </summary>
        [EnumMemberPosition(2)]
        Agricole = 2,
        [EnumMemberPosition(1)]
        RegimeGeneral = General,
        [EnumMemberPosition(2)]
        RegimeAgricole = Agricole,
        [EnumMemberPosition(3)]
        Aucun = 3,
        [EnumMemberPosition(3)]
        None = Aucun,
    }
}
