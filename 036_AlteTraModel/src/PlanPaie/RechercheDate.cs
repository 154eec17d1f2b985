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
        Cumul = PeriodeCumul,
        DateDebutAvecRecouvrement = 2,
        ValiditeBulletin = 3,
        Debut = 4,
        Embauche = 5,
        DateDemande = 6,
        DatePaieBulletin = PeriodeCumul,
        MoisPaie = PeriodeCumul,
        BulletinsConcernesPar = PeriodeTravail,
        PlageDebut = Debut,
        BaseDeDonnee = PeriodeCumul,
        DateDebut = Debut,
        Periode = PeriodeCumul,
	}
}
