using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Display positions and stored values differ: CPPrisAnnee is stored as 1 but shown first,
    /// SansBlocConges as 2 but shown fifth, so persist and compare by value only.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    public enum FormatCongesBulletinEnum : short
    {
        /// <summary>
        /// Congés Payés pris dans l'année
        /// </summary>
        [EnumMemberPosition(0)]
        CPPrisAnnee = 1,

        /// <summary>
        /// Congés Payés pris dans la période
        /// </summary>
        [EnumMemberPosition(1)]
        CPPrisPeriode = 0,

        /// <summary>
        /// Congés RTT - Repos compensateur pris dans la période
        /// </summary>
        [EnumMemberPosition(2)]
        CPRTTPrisPeriode = 3,

        /// <summary>
        /// Congés RTT - Repos compensateur pris dans l'année
        /// </summary>
        [EnumMemberPosition(3)]
        CPRTTPrisAnnee = 4,

        /// <summary>
        /// Sans impression du bloc Congés dans le bulletin
        /// </summary>
        [EnumMemberPosition(4)]
        SansBlocConges = 2,


        /// <summary>
        /// Congés RTT, Repos Compensateur et Repos congé annnee
        /// </summary>
        [EnumMemberPosition(5)]
        CPRTTRCPrisAnnee = 5,


        /// <summary>
        /// Congés RTT, Repos Compensateur et Repos congé période
        /// </summary>
        [EnumMemberPosition(6)]
        CPRTTRCPrisPeriode = 6,


        /// <summary>
        /// Congés repos et Repos congé annnee
        /// </summary>
        [EnumMemberPosition(7)]
        CPRCPrisAnnee = 7,

        /// <summary>
        /// Congés  Repos congé période
        /// </summary>
        [EnumMemberPosition(8)]
        CPRCPrisPeriode = 8,
        [EnumMemberPosition(4)]
        Aucun = SansBlocConges,
        [EnumMemberPosition(2)]
        CongesPayesEtRTT = CPRTTPrisPeriode,
        [EnumMemberPosition(3)]
        CongesPayesEtRTTAvecSolde = CPRTTPrisAnnee,
        [EnumMemberPosition(8)]
        CongesPayesEtRC = CPRCPrisPeriode,
        [EnumMemberPosition(7)]
        CongesPayesEtRCAvecSolde = CPRCPrisAnnee,
        [EnumMemberPosition(6)]
        Tout = CPRTTRCPrisPeriode,
        [EnumMemberPosition(5)]
        ToutAvecSolde = CPRTTRCPrisAnnee,
        [EnumMemberPosition(2)]
        Tableau3 = CPRTTPrisPeriode,
        [EnumMemberPosition(3)]
        Tableau3Extended = CPRTTPrisAnnee,
        [EnumMemberPosition(8)]
        Tableau3Bis = CPRCPrisPeriode,
        [EnumMemberPosition(7)]
        Tableau3BisExtended = CPRCPrisAnnee,
        [EnumMemberPosition(6)]
        Tableau5 = CPRTTRCPrisPeriode,
        [EnumMemberPosition(5)]
        Tableau5Extended = CPRTTRCPrisAnnee,
        [EnumMemberPosition(9)]
        Ligne = 9,
        [EnumMemberPosition(10)]
        ReferenceAutomatiqueMultipleAcquis = 10,
        [EnumMemberPosition(11)]
        ReferenceManuelleUnique = 11,
        [EnumMemberPosition(12)]
        ReferenceManuelleUniqueInformationsRappel = 12,
        [EnumMemberPosition(13)]
        ReferenceManuelleUniqueInformationsRappelSimplifie = 13,
        [EnumMemberPosition(1)]
        Calendaire = CPPrisPeriode,
    }
}
