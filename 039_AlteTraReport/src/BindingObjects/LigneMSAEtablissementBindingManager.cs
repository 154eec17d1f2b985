#pragma warning disable

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using AlteTra.Model;
using AlteTra.Model.DeclarationMSA;

using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// This class is a view for the LigneMSAEtablissement object
	/// </summary>
	[Serializable]
	[UbiDataBindingManagerType(typeof(LigneMSAEtablissementBindingManager))]
	[UbiDataBindingFactoryName("ILigneMSAEtablissement")]
	public sealed class LigneMSAEtablissementBindingObject : LigneMSAAncetreBindingObject
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LigneMSAEtablissementBindingObject()
		{			
		}
		#region Properties

		/// <summary>
		/// Gets the LigneMSAEtablissementInstance
		/// </summary>
		public ILigneMSAEtablissement LigneMSAEtablissementInstance
		{
			// The "as" cast yields null when no business object is set or when it does not
			// implement ILigneMSAEtablissement. Every getter below checks for that null and
			// returns a neutral value, so report screens can read an unbound row without throwing.
			get { return Transactable as ILigneMSAEtablissement; }
		}
		/// <summary>
		/// Gets or sets the IdentifiantEtablissement.
		/// </summary>
		public string IdentifiantEtablissement
		{
			get 
			{ 
				// A missing instance and a null field both read as an empty string. A report
				// therefore cannot tell an absent identifier from an unbound row.
				return LigneMSAEtablissementInstance?.IdentifiantEtablissement ?? ""; 
			}
			set
			{
				// Setters do not check for a null instance, unlike the getters. Writing to an
				// unbound object throws NullReferenceException, so a business object must be
				// attached through SetBusinessObject before any edit.
				this.LigneMSAEtablissementInstance.IdentifiantEtablissement = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the CodeActiviteProfessionnelle.
		/// </summary>
		public string CodeActiviteProfessionnelle
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.CodeActiviteProfessionnelle ?? ""; 
			}
			set
			{
				this.LigneMSAEtablissementInstance.CodeActiviteProfessionnelle = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the UniteGestionMSA.
		/// </summary>
		public string UniteGestionMSA
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.UniteGestionMSA ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.UniteGestionMSA = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the DateDebutPeriode.
		/// </summary>
		public DateTime? DateDebutPeriode
		{
			get 
			{ 
				// The nullable date is converted from the model's date type on read. Without an
				// instance the result is null rather than a default date, so empty report cells
				// stay blank instead of showing a placeholder date.
				return LigneMSAEtablissementInstance!=null?UbiDate.ToNullableDateTime(LigneMSAEtablissementInstance.DateDebutPeriode):null; 
			}
			set
			{
				// The setter converts the nullable DateTime back to the model's date type, so
				// clearing the field in a screen passes null through the conversion rather than a
				// minimum date.
				this.LigneMSAEtablissementInstance.DateDebutPeriode =UbiDate.FromNullableDateTime(value); 
			}
		}
		
		/// <summary>
		/// Gets or sets the DateFinPeriode.
		/// </summary>
		public DateTime? DateFinPeriode
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?UbiDate.ToNullableDateTime(LigneMSAEtablissementInstance.DateFinPeriode):null; 
			}
			set
			{
				this.LigneMSAEtablissementInstance.DateFinPeriode =UbiDate.FromNullableDateTime(value); 
			}
		}
		
		/// <summary>
		/// Gets or sets the TotalSalaires.
		/// </summary>
		public decimal TotalSalaires
		{
			get 
			{ 
				// TotalSalaires is a non-nullable decimal, so an unbound row reads as 0. That
				// makes it indistinguishable from a real zero total when rows are summed in a
				// report.
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.TotalSalaires:0;
			}
			set
			{
				this.LigneMSAEtablissementInstance.TotalSalaires = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul1.
		/// </summary>
		public string TypeElementCalcul1
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul1 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul1 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul1.
		/// </summary>
		public decimal? ValeurElementCalcul1
		{
			get 
			{ 
				// The calculation values stay nullable, so an unbound row or an unset value reads
				// as null rather than 0. Blank and zero remain distinct here, unlike
				// TotalSalaires.
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul1:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul1 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul2.
		/// </summary>
		public string TypeElementCalcul2
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul2 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul2 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul2.
		/// </summary>
		public decimal? ValeurElementCalcul2
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul2:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul2 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul3.
		/// </summary>
		public string TypeElementCalcul3
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul3 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul3 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul3.
		/// </summary>
		public decimal? ValeurElementCalcul3
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul3:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul3 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul4.
		/// </summary>
		public string TypeElementCalcul4
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul4 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul4 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul4.
		/// </summary>
		public decimal? ValeurElementCalcul4
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul4:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul4 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul5.
		/// </summary>
		public string TypeElementCalcul5
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul5 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul5 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul5.
		/// </summary>
		public decimal? ValeurElementCalcul5
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul5:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul5 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul6.
		/// </summary>
		public string TypeElementCalcul6
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul6 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul6 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul6.
		/// </summary>
		public decimal? ValeurElementCalcul6
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul6:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul6 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul7.
		/// </summary>
		public string TypeElementCalcul7
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul7 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul7 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul7.
		/// </summary>
		public decimal? ValeurElementCalcul7
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul7:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul7 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the EffectifCICE.
		/// </summary>
		public int? EffectifCICE
		{
			get 
			{ 
				// The headcount is nullable; null means either no instance or no value, never 0.
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.EffectifCICE:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.EffectifCICE = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Code.
		/// </summary>
		public string Code
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.Code ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.Code = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the RaisonSociale.
		/// </summary>
		public string RaisonSociale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.RaisonSociale ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.RaisonSociale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul1.
		/// </summary>
		public string LibelleElementCalcul1
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul1 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul1 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul2.
		/// </summary>
		public string LibelleElementCalcul2
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul2 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul2 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul3.
		/// </summary>
		public string LibelleElementCalcul3
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul3 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul3 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul4.
		/// </summary>
		public string LibelleElementCalcul4
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul4 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul4 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul5.
		/// </summary>
		public string LibelleElementCalcul5
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul5 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul5 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul6.
		/// </summary>
		public string LibelleElementCalcul6
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul6 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul6 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul7.
		/// </summary>
		public string LibelleElementCalcul7
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul7 ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul7 = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the CodeInitial.
		/// </summary>
		public string CodeInitial
		{
			get 
			{ 
				// The "Initial" properties mirror the current ones and follow the same fallback
				// rules. Each one reads and writes its own separate field on the instance, so
				// editing a current value does not change its initial counterpart.
				return LigneMSAEtablissementInstance?.CodeInitial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.CodeInitial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the CodeActiviteProfessionnelleInitial.
		/// </summary>
		public string CodeActiviteProfessionnelleInitial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.CodeActiviteProfessionnelleInitial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.CodeActiviteProfessionnelleInitial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the DateDebutPeriodeInitiale.
		/// </summary>
		public DateTime? DateDebutPeriodeInitiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?UbiDate.ToNullableDateTime(LigneMSAEtablissementInstance.DateDebutPeriodeInitiale):null; 
			}
			set
			{
				this.LigneMSAEtablissementInstance.DateDebutPeriodeInitiale =UbiDate.FromNullableDateTime(value); 
			}
		}
		
		/// <summary>
		/// Gets or sets the DateFinPeriodeInitiale.
		/// </summary>
		public DateTime? DateFinPeriodeInitiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?UbiDate.ToNullableDateTime(LigneMSAEtablissementInstance.DateFinPeriodeInitiale):null; 
			}
			set
			{
				this.LigneMSAEtablissementInstance.DateFinPeriodeInitiale =UbiDate.FromNullableDateTime(value); 
			}
		}
		
		/// <summary>
		/// Gets or sets the EffectifCICEInitial.
		/// </summary>
		public int? EffectifCICEInitial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.EffectifCICEInitial:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.EffectifCICEInitial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the IdentifiantEtablissementInitial.
		/// </summary>
		public string IdentifiantEtablissementInitial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.IdentifiantEtablissementInitial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.IdentifiantEtablissementInitial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul1Initial.
		/// </summary>
		public string LibelleElementCalcul1Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul1Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul1Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul2Initial.
		/// </summary>
		public string LibelleElementCalcul2Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul2Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul2Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul3Initial.
		/// </summary>
		public string LibelleElementCalcul3Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul3Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul3Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul4Initial.
		/// </summary>
		public string LibelleElementCalcul4Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul4Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul4Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul5Initial.
		/// </summary>
		public string LibelleElementCalcul5Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul5Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul5Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul6Initial.
		/// </summary>
		public string LibelleElementCalcul6Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul6Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul6Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the LibelleElementCalcul7Initial.
		/// </summary>
		public string LibelleElementCalcul7Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.LibelleElementCalcul7Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.LibelleElementCalcul7Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the RaisonSocialeInitiale.
		/// </summary>
		public string RaisonSocialeInitiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.RaisonSocialeInitiale ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.RaisonSocialeInitiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TotalSalairesInitial.
		/// </summary>
		public decimal TotalSalairesInitial
		{
			get 
			{ 
				// Like TotalSalaires, an unbound row reads as 0 here.
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.TotalSalairesInitial:0;
			}
			set
			{
				this.LigneMSAEtablissementInstance.TotalSalairesInitial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul1Initial.
		/// </summary>
		public string TypeElementCalcul1Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul1Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul1Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul2Initial.
		/// </summary>
		public string TypeElementCalcul2Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul2Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul2Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul3Initial.
		/// </summary>
		public string TypeElementCalcul3Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul3Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul3Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul4Initial.
		/// </summary>
		public string TypeElementCalcul4Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul4Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul4Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul5Initial.
		/// </summary>
		public string TypeElementCalcul5Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul5Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul5Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul6Initial.
		/// </summary>
		public string TypeElementCalcul6Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul6Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul6Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TypeElementCalcul7Initial.
		/// </summary>
		public string TypeElementCalcul7Initial
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.TypeElementCalcul7Initial ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.TypeElementCalcul7Initial = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the UniteGestionMSAInitiale.
		/// </summary>
		public string UniteGestionMSAInitiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance?.UniteGestionMSAInitiale ?? ""; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.UniteGestionMSAInitiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul1Initiale.
		/// </summary>
		public decimal? ValeurElementCalcul1Initiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul1Initiale:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul1Initiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul2Initiale.
		/// </summary>
		public decimal? ValeurElementCalcul2Initiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul2Initiale:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul2Initiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul3Initiale.
		/// </summary>
		public decimal? ValeurElementCalcul3Initiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul3Initiale:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul3Initiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul4Initiale.
		/// </summary>
		public decimal? ValeurElementCalcul4Initiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul4Initiale:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul4Initiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul5Initiale.
		/// </summary>
		public decimal? ValeurElementCalcul5Initiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul5Initiale:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul5Initiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul6Initiale.
		/// </summary>
		public decimal? ValeurElementCalcul6Initiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul6Initiale:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul6Initiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the ValeurElementCalcul7Initiale.
		/// </summary>
		public decimal? ValeurElementCalcul7Initiale
		{
			get 
			{ 
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.ValeurElementCalcul7Initiale:null; 
		}
			set
			{
				this.LigneMSAEtablissementInstance.ValeurElementCalcul7Initiale = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the NumeroOrdre.
		/// </summary>
		public int NumeroOrdre
		{
			get 
			{ 
				// An unbound row reports order number 0, which can collide with a real row
				// numbered 0 if rows are sorted by this value.
				return LigneMSAEtablissementInstance!=null?LigneMSAEtablissementInstance.NumeroOrdre:0;
			}
			set
			{
				this.LigneMSAEtablissementInstance.NumeroOrdre = value;
			}
		}
		
		#endregion
		
		/// <summary>
		/// This method is used internally by the databinding mechanism.
		/// This method is used to retrieve the instance of the LigneMSAEtablissement object.
		/// The method uses the content of the dictionnay for its PK to retrieve the instance
		/// In case no PK are provided, it will return a null indicating that no value can be selected at this time.
		/// </summary>
		/// <param name="keys">The PK used to retrieve the object</param>
		/// <returns>The LigneMSAEtablissement object</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Only the "InstanceId" key is consulted; a dictionary without it yields null, which
			// tells the binding layer there is nothing to select yet. Other keys in the dictionary
			// are ignored.
			if (keys.Contains("InstanceId"))
			{
				// The cast assumes the "InstanceId" value is a boxed Guid; any other type under
				// that key throws InvalidCastException rather than returning null. A null value
				// under the key also throws, because it is unboxed to a non-nullable Guid.
				Guid pk=(Guid)keys["InstanceId"];
				return PaieMainManager.DeclarationMSAManager.GetLigneMSAEtablissementByPK(pk);
			}
			return null;
		}
		/// <summary>
		/// This method checks if some PK are stored into the dictionary
		/// </summary>
		/// <param name="values">The Dictionnary of values that should contain the PK of the object</param>
		/// <returns>true if all PK are in the Dictionary, false otherwise</returns>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// Both conditions are needed: the key must be present and its Guid must equal this
			// object's InstanceId. A dictionary that holds a different InstanceId returns false,
			// so the check identifies this particular instance rather than merely a well-formed
			// key set. Because && short-circuits, the cast only runs when the key exists, but a
			// non-Guid value under the key still throws.
			return (values.Contains("InstanceId") && ((Guid)values["InstanceId"]==InstanceId));
		}
		/// <summary>
		/// Creates a new LigneMSAEtablissement object
		/// </summary>
		/// <returns>A new LigneMSAEtablissement object</returns>
		public override UbiTransactable CreateObject()
		{
			// The new instance comes from the declaration manager, and this object is not attached
			// to it here. The caller must bind it if edits are intended.
			return PaieMainManager.DeclarationMSAManager.CreateLigneMSAEtablissement();
		}
	}

	/// <summary>
	/// This class of type LigneMSAEtablissementBindingObject is a binding manager
	/// LigneMSAEtablissementBindingManager
	/// </summary>
	public class LigneMSAEtablissementBindingManager : LigneMSAAncetreBindingManager
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public LigneMSAEtablissementBindingManager()
		{
		}
		/// <summary>
		/// Wraps an instance to make it a LigneMSAEtablissementBindingObject
		/// </summary>
		/// <param name="transactable">The LigneMSAEtablissement instance</param>
		/// <returns>A LigneMSAEtablissementBindingObject, a wrapper around the LigneMSAEtablissement object</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// A fresh wrapper is created on every call, so two wrappers may hold the same business
			// object. Identity comparisons should go through InstanceId rather than reference
			// equality.
			UbiDataBindingObject value = new LigneMSAEtablissementBindingObject();
			// SetBusinessObject is what makes LigneMSAEtablissementInstance non-null. Skipping it
			// leaves every getter at its fallback and every setter throwing.
			value.SetBusinessObject(transactable);
			return value;
		}

		/// <summary>
		/// Returns the type of the items returned by the manager (LigneMSAEtablissementBindingObject)
		/// </summary>
		public override Type DataBindingObjectType
		{
			// This type must match what NewBindingObject creates, because the casts in
			// SelectObjects and Select rely on it.
			get { return typeof (LigneMSAEtablissementBindingObject); }
		}

		/// <summary>
		/// This method is used internally by the databinding mechanism.
		/// This method is used to retrieve the instance of the LigneMSAEtablissement object.
		/// The method uses the content of the dictionnay for its PK to retrieve the instance
		/// In case no PK are provided, it will return a null indicating that no value can be selected at this time.
		/// </summary>
		/// <param name="keys">The PK used to retrieve the object</param>
		/// <returns>The LigneMSAEtablissement object</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// This duplicates the lookup on the binding object: only "InstanceId" is used, a
			// missing key returns null, and a non-Guid value throws. The two versions must be kept
			// in step if the key changes.
			if (keys.Contains("InstanceId"))
			{
				Guid pk=(Guid)keys["InstanceId"];
				return PaieMainManager.DeclarationMSAManager.GetLigneMSAEtablissementByPK(pk);
			}
			return null;
		}

		/// <summary>
		/// This method returns the LigneMSAEtablissement objects selected by the base manager, as LigneMSAEtablissementBindingObject items.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<LigneMSAEtablissementBindingObject> SelectObjects()
		{
			// Each item is cast, not converted. If the base returns any item that is not a
			// LigneMSAEtablissementBindingObject, ConvertAll throws InvalidCastException instead
			// of skipping it. This works because NewBindingObject always creates that type.
			return base.SelectObjects().ConvertAll<LigneMSAEtablissementBindingObject>(item => (LigneMSAEtablissementBindingObject)item);
		}
		/// <summary>
		/// This method returns a LigneMSAEtablissement object with the primary keys as parameters.
		/// </summary>
		/// <param name="keys">The PK used to make the Select</param>
		/// <returns>The LigneMSAEtablissement object corresponding to the PK</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public LigneMSAEtablissementBindingObject Select(IDictionary keys)
		{
			// The direct cast throws if the base yields another binding type. A null result from
			// the base passes through as null.
			return (LigneMSAEtablissementBindingObject)base.Select(keys);
		}
	}
}
