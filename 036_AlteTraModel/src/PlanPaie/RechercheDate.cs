/*
 * A date-search kind stored as a byte. It has seven distinct values, 0 to 6. Nine names are
 * aliases: five equal PeriodeCumul (0), three equal Debut (4) and one equals PeriodeTravail (1).
 * Comparing aliases never tells them apart, and ToString on 0 may return any of its six names.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Type de période sur lequel porte une recherche par date
	/// </summary>
	[EnumSqlType(typeof(Byte), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum RechercheDate : byte
	{
        /// <summary>
        /// Période de cumul
        /// </summary>
        [EnumMemberPositionAttribute(0)]
        PeriodeCumul = 0,

        /// <summary>
        /// Période de travail
        /// </summary>
        [EnumMemberPositionAttribute(1)]
        PeriodeTravail = 1,
        [EnumMemberPosition(0)]
        Cumul = PeriodeCumul,
        /// <summary>
        /// The values 2 to 6 are new, and each position matches its value.
        /// </summary>
        [EnumMemberPosition(2)]
        DateDebutAvecRecouvrement = 2,
        [EnumMemberPosition(3)]
        ValiditeBulletin = 3,
        [EnumMemberPosition(4)]
        Debut = 4,
        [EnumMemberPosition(5)]
        Embauche = 5,
        [EnumMemberPosition(6)]
        DateDemande = 6,
        /// <summary>
        /// DatePaieBulletin, MoisPaie, BaseDeDonnee and Periode are further names for 0.
        /// </summary>
        [EnumMemberPosition(0)]
        DatePaieBulletin = PeriodeCumul,
        [EnumMemberPosition(0)]
        MoisPaie = PeriodeCumul,
        [EnumMemberPosition(1)]
        BulletinsConcernesPar = PeriodeTravail,
        [EnumMemberPosition(4)]
        PlageDebut = Debut,
        [EnumMemberPosition(0)]
        BaseDeDonnee = PeriodeCumul,
        [EnumMemberPosition(4)]
        DateDebut = Debut,
        [EnumMemberPosition(0)]
        Periode = PeriodeCumul,
	}
}
