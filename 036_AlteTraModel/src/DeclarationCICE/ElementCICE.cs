/*
 * Members carry no explicit values, so each takes its declaration index, from 0 for Brut to 27 for
 * Ex2012Remuneration, and every index matches its EnumMemberPosition. The short base type matches
 * the Int16 given to EnumSqlType. Display strings come from DeclarationCICEBaseStrings.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Définie les éléments à inscrire dans un formulaire CICE pour l'employeur sur les salariés.
    /// </summary>
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationCICEBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum ElementCICE : short
    {
        /// <summary>
        /// Inserting a member anywhere but the end shifts the numeric value of every later member,
        /// and every later position attribute would need renumbering to keep matching.
        /// </summary>
        [EnumMemberPosition(0)]
        Brut,

        [EnumMemberPosition(1)]
        BrutMois,

        [EnumMemberPosition(2)]
        BrutProjection,

        [EnumMemberPosition(3)]
        SMICSalarie,

        [EnumMemberPosition(4)]
        SMICHoraire,

        [EnumMemberPosition(5)]
        NombreHeures,

        [EnumMemberPosition(6)]
        HoraireMois,

        [EnumMemberPosition(7)]
        HoraireBase,

        [EnumMemberPosition(8)]
        CoefficientAbsences,

        [EnumMemberPosition(9)]
        SalairePercuAvecAbsence,

        [EnumMemberPosition(10)]
        SalairePercuSansAbsence,

        [EnumMemberPosition(11)]
        MajorationHrsMois,

        [EnumMemberPosition(12)]
        HoraireProjection,

        [EnumMemberPosition(13)]
        MajorationHrsProjection,

        [EnumMemberPosition(14)]
        MasseSalariale,

        [EnumMemberPosition(15)]
        Remuneration,

        [EnumMemberPosition(16)]
        RemunerationMois,

        [EnumMemberPosition(17)]
        RemunerationProjection,

        [EnumMemberPosition(18)]
        TauxAbattement,

        [EnumMemberPosition(19)]
        BrutAbattu,

        [EnumMemberPosition(20)]
        BrutNonAbattu,

        [EnumMemberPosition(21)]
        AideEtat,

        /// <summary>
        /// The Regul and Ex2012 members repeat the Brut, NombreHeures and Remuneration names with a
        /// prefix, in that order, at values 22 to 24 and 25 to 27.
        /// </summary>
        [EnumMemberPosition(22)]
        RegulBrut,

        [EnumMemberPosition(23)]
        RegulNombreHeures,

        [EnumMemberPosition(24)]
        RegulRemuneration,

        [EnumMemberPosition(25)]
        Ex2012Brut,

        [EnumMemberPosition(26)]
        Ex2012NombreHeures,

        [EnumMemberPosition(27)]
        Ex2012Remuneration
    }
}
