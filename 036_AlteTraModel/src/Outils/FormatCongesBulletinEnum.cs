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
        Aucun = SansBlocConges,
        CongesPayesEtRTT = CPRTTPrisPeriode,
        CongesPayesEtRTTAvecSolde = CPRTTPrisAnnee,
        CongesPayesEtRC = CPRCPrisPeriode,
        CongesPayesEtRCAvecSolde = CPRCPrisAnnee,
        Tout = CPRTTRCPrisPeriode,
        ToutAvecSolde = CPRTTRCPrisAnnee,
        Tableau3 = CPRTTPrisPeriode,
        Tableau3Extended = CPRTTPrisAnnee,
        Tableau3Bis = CPRCPrisPeriode,
        Tableau3BisExtended = CPRCPrisAnnee,
        Tableau5 = CPRTTRCPrisPeriode,
        Tableau5Extended = CPRTTRCPrisAnnee,
        Ligne = 9,
        ReferenceAutomatiqueMultipleAcquis = 10,
        ReferenceManuelleUnique = 11,
        ReferenceManuelleUniqueInformationsRappel = 12,
        ReferenceManuelleUniqueInformationsRappelSimplifie = 13,
        Calendaire = CPPrisPeriode,
    }
}
