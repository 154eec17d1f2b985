/*
 * Carries one set of interruption values for the DSIJ report helpers as plain get/set properties,
 * each backed by its own field. Every member is nullable and starts as null, so a report can leave
 * any value empty. Nothing here computes or checks one value against another.
 */
using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDSIJ
{
	/// <summary>
	/// Description résumée de AttestationDeSalaireDSIJ_InterruptionActivite.
	/// </summary>
	public class AttestationDeSalaireDSIJ_InterruptionActivite
	{
		public AttestationDeSalaireDSIJ_InterruptionActivite()
		{
		}
		/// <summary>
		/// Reference type, so it is null by default like the nullable members below.
		/// </summary>
		private string _motif;
		public string Motif
		{
			get { return _motif; }
			set { _motif = value; }
		}

		private DateTime? _dateDebut;
		public DateTime? DateDebut
		{
			get { return _dateDebut; }
			set { _dateDebut = value; }
		}

		private DateTime? _dateFin;
		public DateTime? DateFin
		{
			get { return _dateFin; }
			set { _dateFin = value; }
		}

		private decimal? _salaireBrutPerdu;
		public decimal? SalaireBrutPerdu
		{
			get { return _salaireBrutPerdu; }
			set { _salaireBrutPerdu = value; }
		}

		private decimal? _partSalarialeCotisationADeduire;
		public decimal? PartSalarialeCotisationADeduire
		{
			get { return _partSalarialeCotisationADeduire; }
			set { _partSalarialeCotisationADeduire = value; }
		}

		private decimal? _tempsReel;
		public decimal? TempsReel
		{
			get { return _tempsReel; }
			set { _tempsReel = value; }
		}

		private decimal? _tempsComplet;
		public decimal? TempsComplet
		{
			get { return _tempsComplet; }
			set { _tempsComplet = value; }
		}

		/// <summary>
		/// Stored as given; this class does not derive it from the lost salary, deduction or time
		/// values.
		/// </summary>
		private decimal? _salaireRetabli;
		public decimal? SalaireRetabli
		{
			get { return _salaireRetabli; }
			set { _salaireRetabli = value; }
		}

    }
}
