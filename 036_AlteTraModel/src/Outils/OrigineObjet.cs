/*
 * Object origin with two stored values: Application (0) and PaieExterne (1). Every other member is
 * an alias of one of them, so Enum.Parse of "Machine" yields PaieExterne, and both Utilisateur and
 * UTILISATEUR parse without ignoreCase.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    [EnumOrderedMembers]
    public enum OrigineObjet : short
    {
        [EnumMemberPosition(0)]
        Application,

        [EnumMemberPosition(1)]
        PaieExterne,
        Standard = Application,
        Utilisateur = Application,
        UTILISATEUR = Application,
        Manuel = Application,
        ParDefaut = Application,
        Reference = PaieExterne,
        Velnefen = PaieExterne,
        BaseFournie = Application,
        ManuelPaie = Application,
        Machine = PaieExterne,
        ImportSalDADSU = PaieExterne,
        Paie = PaieExterne,
        Saisie = Application,
        SaisieManuelle = Application,
        SaisieGed = Application,
        Creation = Application,
    }
}
