/*
 * Holds a category: code and label, status type and texts, monthly working time with its unit, and
 * a deactivation flag, all stored through CategorieModel. GetWarningMessage turns a category whose
 * monthly working time is missing or zero into one line of a warning list, either as plain text or
 * as an HTML line. Instances come only from the nested Factory, registered under the ICategorie
 * name.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.InfosGlobales
{
	[Serializable()]
	public sealed partial class CategorieObject : AlteTra.Velnefen.Main.PaieObject, ICategorie
	{
		/// <summary>
		/// Returns null when the category needs no warning; otherwise returns the line to show.
		/// </summary>
		public string GetWarningMessage(bool forRapportAnomalieDsn)
		{
			// A category without a monthly working time has to be completed; the DSN anomaly report takes HTML lines.
			if (DureeMensuelleDeTravail.HasValue && DureeMensuelleDeTravail.Value != 0)
				return null;
			// For example, Code C01 and Libelle Cadres with no duration give " - C01 : Cadres",
			// and give " - C01 : Cadres<br/>" for the DSN report. A duration of 35 gives null, and
			// a negative duration also gives null, because only null and zero are flagged.
			string message = " - " + Code + " : " + Libelle;
			return forRapportAnomalieDsn ? message + "<br/>" : message;
		}

		[Serializable()]
		public new sealed partial class Factory : CategorieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CategorieObject), "ICategorie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CategorieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CategorieModel model) : base(model)
				{
				}
			}
		}

		private CategorieObject(CategorieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// Nullable, unlike Type on ControleParametrableObject, so a missing type reads back as
		/// null.
		/// </summary>
		public TypeStatutConventionnelEnum? Type
		{
			get { return (TypeStatutConventionnelEnum?) this.EnumPropertyValue(this.Model.TypeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeProperty, value); }
		}

		public string StatutConventionnel
		{
			get { return this.StringPropertyValue(this.Model.StatutConventionnelProperty); }
			set { this.SetStringPropertyValue(this.Model.StatutConventionnelProperty, value); }
		}

		public string StatutCategoriel
		{
			get { return this.StringPropertyValue(this.Model.StatutCategorielProperty); }
			set { this.SetStringPropertyValue(this.Model.StatutCategorielProperty, value); }
		}

		/// <summary>
		/// GetWarningMessage counts both null and zero as missing.
		/// </summary>
		public decimal? DureeMensuelleDeTravail
		{
			get { return this.NullableDecimalPropertyValue(this.Model.DureeMensuelleDeTravailProperty); }
			set { this.SetDecimalPropertyValue(this.Model.DureeMensuelleDeTravailProperty, value); }
		}

		public string Unite
		{
			get { return this.StringPropertyValue(this.Model.UniteProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteProperty, value); }
		}

		public bool Desactive
		{
			get { return this.BooleanPropertyValue(this.Model.DesactiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DesactiveProperty, value); }
		}

		private new CategorieModel Model
		{
			get { return (CategorieModel) this.GetFactory(); }
		}
	}
}
