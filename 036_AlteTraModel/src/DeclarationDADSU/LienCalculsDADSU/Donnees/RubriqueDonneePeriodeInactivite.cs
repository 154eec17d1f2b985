/*
 * Reads and writes one field of a payroll inactivity period, exchanged as a declaration string.
 * The constructor looks the rubric's Numero up in the DADSUPaie correspondence table to learn
 * which field it stands for. GetFromPaie and SetToPaie then dispatch on that field name to private
 * accessors. The motif and the dates are stored on the object returned by
 * DadsuPaie.GetPeriodeInactivite(), while the time unit, its qualifier and the duration are stored
 * on the employee absence from GetSalarieAbsence(). The early-start flag has no setter and is
 * computed from the employee's activity periods.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
	///<summary>
	///	Type
	///</summary>
	[Serializable]
	public class RubriqueDonneePeriodeInactivite : RubriqueDonneePaie
	{
		#region Attributes

		/// <summary>
		/// Stays null when the correspondence table has no entry for Numero, because TryGetValue
		/// writes the default value. In that case reads fall back to the base class and writes
		/// return false.
		/// </summary>
		private readonly string _nomDonneePaie;

		#endregion

		#region Constructors

		public const string Champ_Motif = "PeriodeInactivite_Motif";
		public const string Champ_DateDebut = "PeriodeInactivite_DateDebut";
		public const string Champ_DateFin = "PeriodeInactivite_DateFin";
		public const string Champ_DebutAnticipe = "PeriodeInactivite_DebutAnticipe";
		public const string Champ_UniteTemps = "PeriodeInactivite_UniteTemps";
		public const string Champ_QualifiantUniteTemps = "PeriodeInactivite_QualifiantUniteTemps";
		public const string Champ_TempsArret = "PeriodeInactivite_TempsArret";

		/// <summary>
		/// The lookup runs only here, so the field a rubric maps to is fixed for the object's
		/// lifetime.
		/// </summary>
		public RubriqueDonneePeriodeInactivite(AlteTra.CalculsDADSU.Donnees.RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
			: base(parent, rubriqueCahierTechnique, rubriqueCached)
		{
			(Dadsu as DADSUPaie).CorrespondancesPeriodeInactiviteDADSUPaie.TryGetValue(Numero, out _nomDonneePaie);
		}

		#endregion

		#region Getter & setter

		#region Motif

		private string GetMotif()
		{
			return DadsuPaie.GetPeriodeInactivite().Motif;
		}

		private bool SetMotif(string value)
		{
			DadsuPaie.GetPeriodeInactivite().Motif = value;
			return true;
		}

		#endregion Motif

		#region Date début

		private string GetDateDebut()
		{
			return DADSUPaieDateHelper.UbiDateToString(DadsuPaie.GetPeriodeInactivite().DateDebut);
		}

		private bool SetDateDebut(string value)
		{
			DadsuPaie.GetPeriodeInactivite().DateDebut = DADSUPaieDateHelper.StringToUbiDate(value);
			return true;
		}

		#endregion Date début

		#region Date fin

		private string GetDateFin()
		{
			return DADSUPaieDateHelper.UbiDateToString(DadsuPaie.GetPeriodeInactivite().DateFin);
		}

		private bool SetDateFin(string value)
		{
			DadsuPaie.GetPeriodeInactivite().DateFin = DADSUPaieDateHelper.StringToUbiDate(value);
			return true;
		}

		#endregion Date fin

		#region Début anticipé

		private string GetDebutAnticipe()
		{
			var periodeInactivite = DadsuPaie.GetPeriodeInactivite();
			var salarie = DadsuPaie.GetDADSUSalarie();

			if (periodeInactivite != null && salarie != null)
			{
				// Sorting by start date puts the earliest activity period at index 0, which is the
				// only one the check below compares against.
				var listePeriodesActivite = salarie.DADSUSalariePeriodesActivite.SortedBy(
					CstDADSUSalariePeriodeActivite.DateDebut);
				if (listePeriodesActivite != null && listePeriodesActivite.Count > 0)
				{
					var firstPeriodeDebut = listePeriodesActivite[0];
					// The method returns "01" only when inactivity starts strictly before the
					// earliest activity start. An equal or later start, no activity periods, or a
					// missing period or employee all yield null.
					if (periodeInactivite.DateDebut < firstPeriodeDebut.DateDebut)
					{
						return "01";
					}
				}
			}
			return null;
		}

		#endregion Début anticipé

		#region Unité de temps

		private string GetUniteTemps()
		{
			var salarieAbsence = DadsuPaie.GetSalarieAbsence();
			if (salarieAbsence != null)
			{
				// Yields null when there is no absence, so the rubric reads as empty rather than
				// failing.
				return PaieUbiquisHelper.EnumToString(salarieAbsence.TypeDuree);
			}
			return null;
		}

		private bool SetUniteTemps(string value)
		{
			var salarieAbsence = DadsuPaie.GetSalarieAbsence();
			if (salarieAbsence != null)
			{
				salarieAbsence.TypeDuree = (DureeEnum) PaieUbiquisHelper.StringToEnum(typeof(DureeEnum), value);
				return true;
			}
			// Returning false tells the caller the value was not stored, because no absence exists
			// to hold it.
			return false;
		}

		#endregion Unité de temps

		#region Qualifiant unité de temps

		private string GetQualifiantUniteTemps()
		{
			var salarieAbsence = DadsuPaie.GetSalarieAbsence();
			if (salarieAbsence != null)
			{
				return PaieUbiquisHelper.EnumToString(salarieAbsence.TypeValorisation);
			}
			return null;
		}

		private bool SetQualifiantUniteTemps(string value)
		{
			var salarieAbsence = DadsuPaie.GetSalarieAbsence();
			if (salarieAbsence != null)
			{
				salarieAbsence.TypeValorisation = (TypeJourEnum) PaieUbiquisHelper.StringToEnum(typeof(TypeJourEnum), value);
				return true;
			}
			return false;
		}

		#endregion Qualifiant unité de temps

		#region TempsArret

		private string GetTempsArret()
		{
			var salarieAbsence = DadsuPaie.GetSalarieAbsence();
			if (salarieAbsence != null)
			{
				return DecimalToString(salarieAbsence.Duree);
			}
			return null;
		}

		private bool SetTempsArret(string value)
		{
			var salarieAbsence = DadsuPaie.GetSalarieAbsence();
			if (salarieAbsence != null)
			{
				// When ConvertToTaux yields no value, Duree keeps its previous value, yet the
				// method still returns true.
				var taux = PaieUbiquisHelper.ConvertToTaux(salarieAbsence, value);
				if (taux.HasValue)
				{
					salarieAbsence.Duree = taux.Value;
				}
				return true;
			}
			return false;
		}

		#endregion TempsArret

		#endregion

		#region Implémentation des méthodes de RubriqueDonnee

		/// <summary>
		/// Unmapped rubrics defer entirely to the base, which sets valeurFinale itself. A mapped
		/// name matching none of the constants returns null with valeurFinale false.
		/// </summary>
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			valeurFinale = false;
			if (_nomDonneePaie == null)
			{
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}
			if (_nomDonneePaie == Champ_Motif)
			{
				return GetMotif();
			}
			if (_nomDonneePaie == Champ_DateDebut)
			{
				return GetDateDebut();
			}
			if (_nomDonneePaie == Champ_DateFin)
			{
				return GetDateFin();
			}
			if (_nomDonneePaie == Champ_UniteTemps)
			{
				return GetUniteTemps();
			}
			if (_nomDonneePaie == Champ_QualifiantUniteTemps)
			{
				return GetQualifiantUniteTemps();
			}
			if (_nomDonneePaie == Champ_TempsArret)
			{
				return GetTempsArret();
			}
			if (_nomDonneePaie == Champ_DebutAnticipe)
			{
				return GetDebutAnticipe();
			}
			return null;
		}

		/// <summary>
		/// Champ_DebutAnticipe has no branch here, so writing it falls through to false, just as an
		/// unmapped rubric does.
		/// </summary>
		protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
		{
			if (_nomDonneePaie == null)
			{
				return false;
			}

			if (_nomDonneePaie == Champ_Motif)
			{
				return SetMotif(value);
			}
			if (_nomDonneePaie == Champ_DateDebut)
			{
				return SetDateDebut(value);
			}
			if (_nomDonneePaie == Champ_DateFin)
			{
				return SetDateFin(value);
			}
			if (_nomDonneePaie == Champ_UniteTemps)
			{
				return SetUniteTemps(value);
			}
			if (_nomDonneePaie == Champ_TempsArret)
			{
				return SetTempsArret(value);
			}
			if (_nomDonneePaie == Champ_QualifiantUniteTemps)
			{
				return SetQualifiantUniteTemps(value);
			}

			return false;
		}

		#endregion

	}
}
