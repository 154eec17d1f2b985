// ReSharper disable MemberCanBePrivate.Global

using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Action du contexte d'un sous type d'individus.
    /// </summary>
    [EnumSqlType(typeof(string), ResourceManagerHolder = typeof(DeclarationDSNBaseStrings), StringLength = 2),
    EnumOrderedMembers(true)]
    public enum ActionCodeContexte
    {
#pragma warning disable 3016 // Cet attribut n'est pas conforme à CLS
        /// <summary>
        /// Attribuer un nouveau NIR, le rattacher à l'individu existant,
        /// annuler le NIR dans le référentiel unique au NIR de l'individu.
        /// </summary>
        [EnumMemberPosition(0), EnumMemberSqlValue("01")]
        GroupeAttribution,

        /// <summary>
        /// Rattacher le NIR identifié à l'individu e ,
        /// mettre à jour le référentiel des individus avec le NIR de l'individu.
        /// </summary>
        [EnumMemberPosition(1), EnumMemberSqlValue("02")]
        GroupeAcquisition,

        /// <summary>
        /// Aucun.
        /// </summary>
        [EnumMemberPosition(2), EnumMemberSqlValue("03")]
        Aucun,
#pragma warning restore 3016 // Cet attribut n'est pas conforme à CLS
    };
}
