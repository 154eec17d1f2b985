/*
 * Wraps one ISalarieCompteurPeriodeDto so data binding can read and write its values. Every
 * property goes through the DTO obtained by casting the base class's ModelDto, and reads give 0,
 * false or null when there is none. Two read-only labels format the period dates and the
 * take-limit date for display, converting the nullable DateTime values back to UbiDate before
 * formatting them as "MMM yyyy".
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe qui représente un BindingDto pour un ISalarieCompteurPeriodeDto.
	/// </summary>
	/// <remarks><para>En général les BindingDto servent à afficher des propriétés calculées
	/// à la volée, potentiellement en utilisant une cession cached pour les calculs.</para>
	/// <para>Un BindingDto peut également être utilisé pour afficher des infos contenues dans
	/// un DataSet.</para></remarks>
	[UbiDataBindingFactoryName("ISalarieCompteurPeriodeDto")]
	public class SalarieCompteurPeriodeDtoBindingDto : PaieDataBindingDto
	{
		/// <summary>
		/// Constructeur de classe
		/// </summary>
		/// <param name="iSalarieCompteurPeriodeDto">L'ISalarieCompteurPeriodeDto intermédiaire.</param>
		public SalarieCompteurPeriodeDtoBindingDto(ISalarieCompteurPeriodeDto iSalarieCompteurPeriodeDto)
			:base(iSalarieCompteurPeriodeDto)
		{
		}
		
		/// <summary>
		/// Builds a period label from a prefix and the formatted months. IndicePeriode 2 gives the
		/// prefix "N-2 &gt; ", while 0 gives "N     &gt; " padded with spaces.
		/// </summary>
		public string LabelPeriode
		{
			get
			{
				if (DateDebut != null)
				{
					// When a start date exists, the label joins the prefix, the start month, " - "
					// and the end month.
					return (SalarieCompteurPeriodeDtoInstance.IndicePeriode != 0
					        ? String.Format("N-{0} > ", SalarieCompteurPeriodeDtoInstance.IndicePeriode)
					        : "N     > ") + ((UbiDate)DateDebut).Format("MMM yyyy") + " - " + ((UbiDate)DateFin).Format("MMM yyyy");
				}
				else if (DateFin != null)
				{
					// With no start date but an end date, the start part is left out, so the label
					// reads prefix, " - ", end month.
					return (SalarieCompteurPeriodeDtoInstance.IndicePeriode != 0
					        ? String.Format("N-{0} > ", SalarieCompteurPeriodeDtoInstance.IndicePeriode)
					        : "N     > ") + " - " + ((UbiDate)DateFin).Format("MMM yyyy");
				}
				// With neither date, the label is null.
				return null;
			}
		}
		
	    public string LabelLimitePrise 
		{ 
			get
			{
				// Without a take-limit date the label shows the text "Aucune" instead of a month.
				if(DateLimitePrise != null)
					return ((UbiDate)DateLimitePrise).Format("MMM yyyy");
				return "Aucune"; 
			} 
		}
		
		/// <summary>
		/// Null when ModelDto is null. All properties below test or use this cast result.
		/// </summary>
		private ISalarieCompteurPeriodeDto SalarieCompteurPeriodeDtoInstance { get { return (ISalarieCompteurPeriodeDto)ModelDto; } }
	    
	    /// <summary>
	    /// Getters use null-conditional access so a missing DTO reads as 0. Setters dereference the
	    /// DTO directly and need it to be present.
	    /// </summary>
	    public decimal ValeurAcquise { get { return SalarieCompteurPeriodeDtoInstance?.ValeurAcquise ?? 0m; } set { SalarieCompteurPeriodeDtoInstance.ValeurAcquise = value; } }
	    public decimal ValeurAcquiseSupplementaire { get { return SalarieCompteurPeriodeDtoInstance?.ValeurAcquiseSupplementaire ?? 0m; } set { SalarieCompteurPeriodeDtoInstance.ValeurAcquiseSupplementaire = value; } }
	    /// <summary>
	    /// Read-only because the total comes from the DTO itself and has no setter here.
	    /// </summary>
	    public decimal ValeurAcquiseTotale { get { return SalarieCompteurPeriodeDtoInstance?.ValeurAcquiseTotale ?? 0m; }}
	    public decimal ValeurPrise { get { return SalarieCompteurPeriodeDtoInstance?.ValeurPrise ?? 0m; } set { SalarieCompteurPeriodeDtoInstance.ValeurPrise = value; } }
	    public decimal ValeurPriseSupplementaire { get { return SalarieCompteurPeriodeDtoInstance?.ValeurPriseSupplementaire ?? 0m; } set { SalarieCompteurPeriodeDtoInstance.ValeurPriseSupplementaire = value; } }
	    public decimal ValeurPriseTotale { get { return SalarieCompteurPeriodeDtoInstance?.ValeurPriseTotale ?? 0m; }}
	    public decimal ResteAPrendreTotal { get { return SalarieCompteurPeriodeDtoInstance?.ResteAPrendreTotal ?? 0m; } set { SalarieCompteurPeriodeDtoInstance.ResteAPrendreTotal = value; } }
	    /// <summary>
	    /// Dates cross between UbiDate and nullable DateTime in both directions, so binding only
	    /// sees DateTime?.
	    /// </summary>
	    public DateTime? DateDebut { get { return SalarieCompteurPeriodeDtoInstance != null ? UbiDate.ToNullableDateTime(SalarieCompteurPeriodeDtoInstance.DateDebut) : null; } set { SalarieCompteurPeriodeDtoInstance.DateDebut = UbiDate.FromNullableDateTime(value); } }
	    public DateTime? DateFin { get { return SalarieCompteurPeriodeDtoInstance != null ? UbiDate.ToNullableDateTime(SalarieCompteurPeriodeDtoInstance.DateFin) : null; } set { SalarieCompteurPeriodeDtoInstance.DateFin = UbiDate.FromNullableDateTime(value); } }
	    /// <summary>
	    /// Same value that LabelPeriode reads from the DTO to build its "N-x" prefix.
	    /// </summary>
	    public int IndicePeriode { get { return SalarieCompteurPeriodeDtoInstance?.IndicePeriode ?? 0; } set { SalarieCompteurPeriodeDtoInstance.IndicePeriode = value; } }
	    public bool AcquisDisponible { get { return SalarieCompteurPeriodeDtoInstance?.AcquisDisponible ?? false; } set { SalarieCompteurPeriodeDtoInstance.AcquisDisponible = value; } }
	    public DateTime? DateLimitePrise { get { return SalarieCompteurPeriodeDtoInstance != null ? UbiDate.ToNullableDateTime(SalarieCompteurPeriodeDtoInstance.DateLimitePrise) : null; } set { SalarieCompteurPeriodeDtoInstance.DateLimitePrise = UbiDate.FromNullableDateTime(value); } }
	    public decimal ValeurMontant { get { return SalarieCompteurPeriodeDtoInstance?.ValeurMontant ?? 0m; } set { SalarieCompteurPeriodeDtoInstance.ValeurMontant = value; } }
	    public bool AcquisPerdu { get { return SalarieCompteurPeriodeDtoInstance?.AcquisPerdu ?? false; } set { SalarieCompteurPeriodeDtoInstance.AcquisPerdu = value; } }
	}
}
