using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Liste des mois 
	/// </summary>
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum MoisEnum : short
	{
        /// <summary>
        /// Mois Aucun
        /// </summary>
        [EnumMemberPositionAttribute(0)]
        Aucun = 0,

        /// <summary>
        /// Mois de Janvier
        /// </summary>
		[EnumMemberPositionAttribute(1)]
		Janvier = 1,

        /// <summary>
        /// Mois de Fevrier
        /// </summary>
        [EnumMemberPositionAttribute(2)]
		Fevrier = 2,

        /// <summary>
        /// Mois de Mars
        /// </summary>
        [EnumMemberPositionAttribute(3)]
		Mars = 3,

        /// <summary>
        /// Mois Avril
        /// </summary>
        [EnumMemberPositionAttribute(4)]
		Avril = 4,

        /// <summary>
        ///  Mois de Mai
        /// </summary>
        [EnumMemberPositionAttribute(5)]
		Mai = 5,

        /// <summary>
        /// Mois de Juin
        /// </summary>
        [EnumMemberPositionAttribute(6)]
		Juin = 6,

        /// <summary>
        /// Mois de Juillet
        /// </summary>
        [EnumMemberPositionAttribute(7)]
		Juillet = 7,

        /// <summary>
        /// Mois d'Aout
        /// </summary>
        [EnumMemberPositionAttribute(8)]
		Aout = 8,

        /// <summary>
        /// Mois de Septembre
        /// </summary>
        [EnumMemberPositionAttribute(9)]
		Septembre = 9,

        /// <summary>
        /// Mois d'Octobre
        /// </summary>
        [EnumMemberPositionAttribute(10)]
		Octobre = 10,

        /// <summary>
        /// Mois de Novembre
        /// </summary>
        [EnumMemberPositionAttribute(11)]
		Novembre = 11,

        /// <summary>
        /// Mois de Decembre
        /// </summary>
        [EnumMemberPositionAttribute(12)]
		Decembre = 12,

        /// <summary>
        /// Périodes de Congés payés
        /// </summary>
        [EnumMemberPositionAttribute(13)]
        Conges = 13,

        /// <summary>
        /// Toutes les périodes
        /// </summary>
		[EnumMemberPositionAttribute(14)]
		Tous = 14,
	}
}
