using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	/// <summary>
	/// Fills the therapeutic part-time block: start date, end date and a prorated amount, all only
	/// when BlocArretTPT is set.
	/// </summary>
	[Serializable]
	class DSNRubriqueDonneeTempsPartielTherapeutique : DSNRubriqueDonneePaie
	{
		private readonly string _nomDonneePaie;

        #region ChampsTechniques

        public const string Champ_DateDebutTpt = "TempsPartielTh_DateDebut";
        public const string Champ_DateFinTpt = "TempsPartielTh_DateFin";
        public const string Champ_MontantTpt = "TempsPartielTh_Montant";

        #endregion


        public DSNRubriqueDonneeTempsPartielTherapeutique(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
		{
			// Null _nomDonneePaie means the rubrique is not one of the three TPT fields and
			// GetFromPaie delegates to the base class.
			DsnPaie.CorrespondancesTempsPartielTherapeutiqueDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
		}

        #region Methode Privée

        /// <summary>
        /// Récupérer la date de début du tps partiel thérapeutique.
        /// </summary>
        /// <returns>date de début.</returns>
		private string _getDateDebutTpt()
		{
			// Outside a TPT stoppage block the date is omitted (null) rather than formatted.
			if(DsnPaie.BlocArretTPT)
			{
                DateTime? datedebut = DsnPaie.DateDebutTptEnCours.ToDateTime();
				return DADSUDateHelper.NullableDateTimeToString(datedebut);
			}
			return null;
		}

        /// <summary>
        /// Récupérer la date de fin du tps partiel thérapeutique.
        /// </summary>
        /// <returns>date de fin.</returns>
		private string _getDateFinTpt()
		{
			if(DsnPaie.BlocArretTPT)
			{
                DateTime? dFinTpt = DsnPaie.DateFinTptEnCours.ToDateTime();
                return DADSUDateHelper.NullableDateTimeToString(dFinTpt);
			}
			return null;
		}

        /// <summary>
        /// Récupérer le montant du temps partiel thérapeutique.
        /// </summary>
        /// <returns>montant.</returns>
		private string _getMontantTpt()
		{
			// Without a TPT block, or with no periods or a zero or null sum, the raw string from
			// GetValeurSomme is returned unprorated.
			string montant = null;
			if(DsnPaie.BlocArretTPT)
			{
				decimal? montantDecimal = 0;
				// The sum is read once both as a string and as a decimal; the string is the
				// fallback, the decimal feeds the proration.
				montant = GetValeurSomme(null, out montantDecimal);
				if((DsnPaie.PeriodesTpt?.Count >= 1) && ((montantDecimal != null) && (montantDecimal != 0)))
				{
					int nombreJours = 0;
                    TimeSpan plusUnJour = new TimeSpan(1, 0, 0, 0);
                    foreach (var periodeEnCours in DsnPaie.PeriodesTpt)
					{
                        // Inclusive day count per period: 1st to 10th gives 9 days plus one, so
                        // 10.
                        nombreJours += (int)(periodeEnCours.Item2.ToDateTime() - periodeEnCours.Item1.ToDateTime().Date + plusUnJour).TotalDays;
					}
					
					//DSN37050 - Avec les congés sans solde les périodes de temps partiel ne sont pas continues
					//Il faut prendre en compte les périodes de sommeil pour calculer le nombre de jours total du temps partiel
					int nombreJoursSommeil = 0;
					// Sleep (unpaid leave) periods split the part-time time into pieces, so their
					// days inside the declaration period are added back to get the full span.
					if(DsnPaie.PeriodeContratTravailSalarieEnCours?.PeriodesSommeil?.Count > 0)
					{
						foreach(DeclarationsHelper.Periode periodeSommeil in DsnPaie.PeriodeContratTravailSalarieEnCours?.PeriodesSommeil)
						{
							var intersectionPeriode = DsnPaie.IntersectionPeriodes(periodeSommeil.DebutPeriode, periodeSommeil.FinPeriode, new UbiDate(DsnPaie.DebutPeriode), new UbiDate(DsnPaie.FinPeriode));
							if(intersectionPeriode != null)
							{
                                // Only the overlap with the declaration period counts, again
                                // inclusive of both ends.
                                nombreJoursSommeil += (int)(intersectionPeriode.Item2.ToDateTime().Date - intersectionPeriode.Item1.ToDateTime().Date + plusUnJour).TotalDays;
							}
						}
					}	
					nombreJours += nombreJoursSommeil;
					// cas où il n'y a qu'une période de temps partiel sur la période :
					// On prend la date de fin de l'arrêt ou la fin de la période si la date de fin de l'arrêt est supérieure à la date de fin de la période
					//  et la date de début de l'arrêt ou de la période si la date de début de l'arrêt est inférieure à la date de début de la période
					if (DsnPaie.PeriodesTpt?.Count == 1)
					{
						// With a single TPT period, the divisor is the stoppage clipped to the
						// declaration period, e.g. a stoppage from the 15th of the previous month
						// to the 20th, in a month starting on the 1st, gives 20 days.
						var dateDebutArret = DsnPaie.ArretTravailTPTEnCours.DateDebut < DebutPeriode ? DebutPeriode : DsnPaie.ArretTravailTPTEnCours.DateDebut;
                        var dateFinArret = DsnPaie.ArretTravailTPTEnCours.DateFinPrevisionnelle > FinPeriode ? FinPeriode : DsnPaie.ArretTravailTPTEnCours.DateFinPrevisionnelle;
                        int numberOfDays = (int)(dateFinArret.ToDateTime().Date - dateDebutArret.ToDateTime().Date + plusUnJour).TotalDays;
						// Daily rate times total days: 1000 over 20 days with 25 counted days
						// gives 1250.
						decimal montantDivise = montantDecimal.Value / numberOfDays;
						montantDecimal = montantDivise * nombreJours;
					}
					else
					{
                        // With several periods, the amount is shared out by the length of the
                        // current period: 1000 over 30 days with a 10-day current period gives
                        // 333.33.
                        int nombreJoursEnCours = (int)(DsnPaie.DateFinTptEnCours.ToDateTime().Date - DsnPaie.DateDebutTptEnCours.ToDateTime().Date + plusUnJour).TotalDays;
						decimal montantDivise = montantDecimal.Value / nombreJours;
						montantDecimal = montantDivise * nombreJoursEnCours;
					}
					const int decimalesArrondissement = 2;
					// Rounded to two decimals only at the end, so the intermediate division keeps
					// full precision.
					return DADSUDecimalHelper.DecimalToString(montantDecimal.Value, decimalesArrondissement);
				}
			}
			return montant;
		}
        #endregion

        protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			if(_nomDonneePaie == null) return base.GetFromPaie(objetPaie, out valeurFinale);

			valeurFinale = false;
			// Names that are mapped but not one of the three TPT fields give null.
			if(_nomDonneePaie == Champ_DateDebutTpt) return _getDateDebutTpt();
			if(_nomDonneePaie == Champ_DateFinTpt) return _getDateFinTpt();
			if(_nomDonneePaie == Champ_MontantTpt) return _getMontantTpt();
			return null;
		}
	}
}
