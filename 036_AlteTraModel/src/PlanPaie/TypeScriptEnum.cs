using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Stored numbers differ from display positions, e.g. Compteurs shows fourth but is stored as
    /// 8; persisted values depend on the numbers, so keep them fixed when reordering.
    /// </summary>
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeScriptEnum : short
    {
        /// <summary>
        /// Utilisateur
        /// </summary>
        [EnumMemberPositionAttribute(0)]
        Utilisateur = 0,

        /// <summary>
        /// Sage
        /// </summary>
        [EnumMemberPositionAttribute(1)]
        Sage = 1,

        /// <summary>
        /// Technique
        /// </summary>
        [EnumMemberPositionAttribute(2)]
        Technique = 2,

        /// <summary>
        /// Compteurs
        /// </summary>
        [EnumMemberPositionAttribute(3)]
        Compteurs = 8,

        /// <summary>
        /// Cumuls
        /// </summary>
        [EnumMemberPositionAttribute(4)]
        Cumuls = 6,

        /// <summary>
        /// CumulsVariables
        /// </summary>
        [EnumMemberPositionAttribute(5)]
        CumulsVariables = 7,

        /// <summary>
        /// Grilles
        /// </summary>
        [EnumMemberPositionAttribute(6)]
        Grilles = 4,

        /// <summary>
        /// Variables
        /// </summary>
        [EnumMemberPositionAttribute(7)]
        Variables = 3,

        /// <summary>
        /// Assedic
        /// </summary>
        [EnumMemberPositionAttribute(8)]
        Assedic = 5,

        /// <summary>
        /// Dadsu
        /// </summary>
        [EnumMemberPositionAttribute(9)]
        Dadsu = 9,

        /// <summary>
        /// DUCS
        /// </summary>
        [EnumMemberPositionAttribute(10)]
		DUCS = 10,
        // Payslip calculation/printing scripts and annex declaration-tool scripts, which a plan
        // transfer leaves as the target has them.
        [EnumMemberPositionAttribute(11)]
        CalculEditionBs = 11,
        [EnumMemberPositionAttribute(12)]
        DeclarationsOutilsAnnexes = 12,
        [EnumMemberPosition(6)]
        Grille = Grilles,
        [EnumMemberPosition(7)]
        Variable = Variables,
        [EnumMemberPosition(3)]
        Compteur = Compteurs,
        [EnumMemberPosition(4)]
        Cumul = Cumuls,
        [EnumMemberPosition(5)]
        CumulVariable = CumulsVariables,
	}
}
