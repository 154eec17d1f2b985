using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Les valeurs numériques persistées ne suivent pas l'ordre d'affichage. DernierJourMoisSuivant
    /// vaut 3 mais s'affiche en deuxième position. Ne jamais renuméroter.
    /// </summary>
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
        Descritpif = JourFixeMoisSuivant,
        Fin_de_mois = Dernier,
        Debut_de_mois_suivant = JourFixeMoisSuivant,
        Milieu_de_mois_suivant = JourFixeMoisSuivant,
        Mois = Dernier,
        Quinzaine = JourFixe,
        Semaine = JourFixeMoisSuivant,
        J = JourFixe,
        MA1 = JourFixeMoisSuivant,
        Premiere = 4,
        Premieremensualite = 5,
    }
}
