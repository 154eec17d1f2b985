/*
 * Monthly payment periodicity stored as Int16. Values and display positions differ:
 * DernierJourMoisSuivant is 3 at position 1, JourFixe 1 at position 2, JourFixeMoisSuivant 2 at
 * position 3, so the explicit numbers, not the order, are what is stored. The remaining names are
 * aliases, e.g. Quinzaine and J both equal JourFixe (1); Premiere 4 and Premieremensualite 5 are
 * distinct.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    [EnumOrderedMembers]
    public enum PeriodiciteMensuelleEnum : short
    {
        [EnumMemberPosition(0)]
        Dernier = 0,
        [EnumMemberPosition(1)]
        DernierJourMoisSuivant = 3,
        [EnumMemberPosition(2)]
        JourFixe = 1,
        [EnumMemberPosition(3)]
        JourFixeMoisSuivant = 2,
        [EnumMemberPosition(3)]
        Descritpif = JourFixeMoisSuivant,
        [EnumMemberPosition(0)]
        Fin_de_mois = Dernier,
        [EnumMemberPosition(3)]
        Debut_de_mois_suivant = JourFixeMoisSuivant,
        [EnumMemberPosition(3)]
        Milieu_de_mois_suivant = JourFixeMoisSuivant,
        [EnumMemberPosition(0)]
        Mois = Dernier,
        [EnumMemberPosition(2)]
        Quinzaine = JourFixe,
        [EnumMemberPosition(3)]
        Semaine = JourFixeMoisSuivant,
        [EnumMemberPosition(2)]
        J = JourFixe,
        [EnumMemberPosition(3)]
        MA1 = JourFixeMoisSuivant,
        [EnumMemberPosition(4)]
        Premiere = 4,
        [EnumMemberPosition(5)]
        Premieremensualite = 5,
    }
}
