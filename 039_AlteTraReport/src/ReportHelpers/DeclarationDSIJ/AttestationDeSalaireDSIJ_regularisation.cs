/*
 * Carries one set of regularisation values for the DSIJ report helpers as plain get/set properties
 * over private fields. All of them are nullable and start as null, meaning "not filled in". The
 * class holds data only, with no validation or derived values.
 */
using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDSIJ
{
	/// <summary>
	/// Description résumée de AttestationDeSalaireDSIJ_regularisation.
	/// </summary>
	public class AttestationDeSalaireDSIJ_regularisation
	{
		public AttestationDeSalaireDSIJ_regularisation()
		{
		}
		/// <summary>
		/// The two period amounts are independent; no total or link with MontantBrut is kept here.
		/// </summary>
		private decimal? _regulPeriode1;
		public decimal? RegulPeriode1
		{
			get{ return _regulPeriode1; }
			set{ _regulPeriode1 = value; }
		}
		
		private decimal? _regulPeriode2;
		public decimal? RegulPeriode2
		{
			get{ return _regulPeriode2; }
			set{ _regulPeriode2 = value; }
		}
		
		private DateTime? _dateVersement;
		public DateTime? DateVersement
		{
			get{ return _dateVersement; }
			set{ _dateVersement = value; }
		}
		
		/// <summary>
		/// PeriodeDebut and PeriodeFin are not checked for order, so an end before the start is
		/// stored as given.
		/// </summary>
		private DateTime? _periodeDebut;
		public DateTime? PeriodeDebut
		{
			get{ return _periodeDebut; }
			set{ _periodeDebut = value; }
		}
		
		private DateTime? _periodeFin;
		public DateTime? PeriodeFin
		{
			get{ return _periodeFin; }
			set{ _periodeFin = value; }
		}
		
		private decimal? _montantBrut;
		public decimal? MontantBrut
		{
			get{ return _montantBrut; }
			set{ _montantBrut = value; }
		}
		
		private decimal? _partSalarialeADeduire;
		public decimal? PartSalarialeADeduire
		{
			get{ return _partSalarialeADeduire; }
			set{ _partSalarialeADeduire = value; }
		}

    }
}
