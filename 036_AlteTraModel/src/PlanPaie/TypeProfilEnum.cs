/*
 * A profile level stored as Int16 whose display positions differ from its values. Positions 0 to 9
 * map to values 0, 9, 5, 6, 4, 3, 8, 1, 2 and 7, so Commun has position 1 but value 9, and sorting
 * by value does not follow the position order. Values 10 to 18 are added with matching positions.
 * Several aliases repeat Salarie (2), Bulletin (7) and Convention (5).
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeProfilEnum : short
	{
        /// <summary>
        /// Aucun profil
        /// </summary>
		[EnumMemberPositionAttribute(0)]
		Aucun = 0,

        /// <summary>
        /// Commun
        /// </summary>
        [EnumMemberPositionAttribute(1)]
        Commun = 9,

        /// <summary>
        /// Convention
        /// </summary>
		[EnumMemberPositionAttribute(2)]
		Convention = 5,

        /// <summary>
        /// Région
        /// </summary>
		[EnumMemberPositionAttribute(3)]
		Region = 6,

        /// <summary>
        /// Société
        /// </summary>
		[EnumMemberPositionAttribute(4)]
		Societe = 4,

        /// <summary>
        /// Établissement
        /// </summary>
		[EnumMemberPositionAttribute(5)]
		Etablissement = 3,
		
        /// <summary>
        /// Statut
        /// </summary>
        [EnumMemberPositionAttribute(6)]
		Statut = 8,

        /// <summary>
        /// Modèle
        /// </summary>
        [EnumMemberPositionAttribute(7)]
		Modele = 1,

        /// <summary>
        /// Salarié
        /// </summary>
        [EnumMemberPositionAttribute(8)]
		Salarie = 2,

        /// <summary>
        /// Bulletin
        /// </summary>
        [EnumMemberPositionAttribute(9)]
		Bulletin = 7,
        /// <summary>
        /// SalariePoste, PosteSalarie and ProfilSalarie all equal Salarie (2) and take its position
        /// 8. A switch cannot list any of them beside Salarie.
        /// </summary>
        [EnumMemberPositionAttribute(8)]
		SalariePoste = Salarie,
        [EnumMemberPositionAttribute(10)]
		TauxRubriqueItem = 10,
        [EnumMemberPositionAttribute(11)]
		StatutClasseSimple = 11,
        [EnumMemberPositionAttribute(12)]
		ConfigMSAEnCours = 12,
        [EnumMemberPositionAttribute(13)]
		StatutConventionnel = 13,
        [EnumMemberPositionAttribute(14)]
		StatutClasseConventionel = 14,
        [EnumMemberPositionAttribute(15)]
		AlternatifSpecifique = 15,
        [EnumMemberPositionAttribute(16)]
		CaducitePoste = 16,
		/// <summary>
		/// NonSenseBulletin and ProfilBulletin equal Bulletin (7) and take its position 9, not
		/// position 7.
		/// </summary>
		[EnumMemberPosition(9)]
		NonSenseBulletin = Bulletin,
		[EnumMemberPosition(8)]
		PosteSalarie = Salarie,
		[EnumMemberPosition(9)]
		ProfilBulletin = Bulletin,
		[EnumMemberPosition(8)]
		ProfilSalarie = Salarie,
		/// <summary>
		/// ProfilProfilPlanPaie and ProfilRubrique are new values 17 and 18.
		/// </summary>
		[EnumMemberPosition(17)]
		ProfilProfilPlanPaie = 17,
		[EnumMemberPosition(18)]
		ProfilRubrique = 18,
		/// <summary>
		/// ConventionCollective equals Convention (5) and takes its position 2.
		/// </summary>
		[EnumMemberPosition(2)]
		ConventionCollective = Convention,
	}
}
