/*
 * Holds one establishment contribution line for a DSN declaration. The line records the
 * establishment, fund and external contract it belongs to, the period it covers, the declaration
 * date, amounts and codes. Every property goes through the private Model property, which casts
 * GetFactory() to CotisationEtablissementDSNModel on each access to find the descriptor. The
 * nested Factory registers the type under ICotisationEtablissementDSN and is the only creator of
 * instances.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using Valdera.Security;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class CotisationEtablissementDSNObject : AlteTra.Velnefen.Main.PaieObject, ICotisationEtablissementDSN
	{
		[Serializable()]
		public new sealed partial class Factory : CotisationEtablissementDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CotisationEtablissementDSNObject), "ICotisationEtablissementDSN")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CotisationEtablissementDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CotisationEtablissementDSNModel model) : base(model)
				{
				}
			}
		}

		private CotisationEtablissementDSNObject(CotisationEtablissementDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Label
		{
			// The label is simply the contribution code, so it changes whenever CodeCotisation
			// changes.
			get { return CodeCotisation; }
		}

		public System.Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		public int NumeroFraction
		{
			// The fraction number is a plain int, and no range is checked in this class.
			get { return this.IntPropertyValue(this.Model.NumeroFractionProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroFractionProperty, value); }
		}

		public System.Nullable<RegimeDeclarationDSN> Regime
		{
			// Regime is read through the untyped GetPropertyValue and cast to a nullable enum. A
			// null stored value reads as null, but a boxed value of another type throws
			// InvalidCastException.
			get { return (System.Nullable<RegimeDeclarationDSN>) this.GetPropertyValue(this.Model.RegimeProperty); }
			set { this.SetPropertyValue(this.Model.RegimeProperty, value); }
		}

		public System.Guid IdContratExterne
		{
			get { return this.GuidPropertyValue(this.Model.IdContratExterneProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdContratExterneProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateDebutPeriode
		{
			get { return this.DatePropertyValue(this.Model.DateDebutPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutPeriodeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinPeriode
		{
			get { return this.DatePropertyValue(this.Model.DateFinPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPeriodeProperty, value); }
		}

		public decimal MontantCotisation
		{
			// MontantCotisation is a non-nullable decimal, whereas MontantAssiette and MontantCTP
			// below are nullable and may be absent.
			get { return this.DecimalPropertyValue(this.Model.MontantCotisationProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MontantCotisationProperty, value); }
		}

		public string CodeCotisation
		{
			get { return this.StringPropertyValue(this.Model.CodeCotisationProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCotisationProperty, value); }
		}

		/// <summary>
		/// The declaration date is stored separately from the DateDebutPeriode–DateFinPeriode
		/// range, and no ordering between these dates is checked here.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateDeDeclaration
		{
			get { return this.DatePropertyValue(this.Model.DateDeDeclarationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDeDeclarationProperty, value); }
		}

		public System.Guid IdCaisse
		{
			get { return this.GuidPropertyValue(this.Model.IdCaisseProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCaisseProperty, value); }
		}

		public PeriodiciteDSN PeriodicitePaiement
		{
			// The payment frequency is a non-nullable enum read through EnumPropertyValue, unlike
			// Regime, which is nullable.
			get { return (PeriodiciteDSN) this.EnumPropertyValue(this.Model.PeriodicitePaiementProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodicitePaiementProperty, value); }
		}

		/// <summary>
		/// CodeCTP and Qualifiant are free strings, and no format is checked in this class.
		/// </summary>
		public string CodeCTP
		{
			get { return this.StringPropertyValue(this.Model.CodeCTPProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCTPProperty, value); }
		}

		public string Qualifiant
		{
			get { return this.StringPropertyValue(this.Model.QualifiantProperty); }
			set { this.SetStringPropertyValue(this.Model.QualifiantProperty, value); }
		}

		public System.Nullable<decimal> MontantAssiette
		{
			// Both nullable amounts are read by casting GetPropertyValue, so a null stored value
			// comes back as null rather than zero.
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantAssietteProperty); }
			set { this.SetPropertyValue(this.Model.MontantAssietteProperty, value); }
		}

		public System.Nullable<decimal> MontantCTP
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantCTPProperty); }
			set { this.SetPropertyValue(this.Model.MontantCTPProperty, value); }
		}

		public AlteTra.Model.LienPaieExterne.ICaisseExterne CaisseExterne
		{
			// The CaisseExterne, Etablissement and EtablissementContratExterne references are
			// separate model properties from the Guid ids above. Nothing here keeps any reference
			// and id in step.
			get { return (AlteTra.Model.LienPaieExterne.ICaisseExterne) this.GetPropertyValue(this.Model.CaisseExterneProperty); }
			set { this.SetPropertyValue(this.Model.CaisseExterneProperty, value); }
		}

		public AlteTra.Model.Dossier.IEtablissement Etablissement
		{
			get { return (AlteTra.Model.Dossier.IEtablissement) this.GetPropertyValue(this.Model.EtablissementProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		public AlteTra.Model.LienPaieExterne.IEtablissementContratExterne EtablissementContratExterne
		{
			get { return (AlteTra.Model.LienPaieExterne.IEtablissementContratExterne) this.GetPropertyValue(this.Model.EtablissementContratExterneProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementContratExterneProperty, value); }
		}

		private new CotisationEtablissementDSNModel Model
		{
			// Every accessor in this class goes through this property, and the cast holds because
			// the nested Factory is the model that creates each instance.
			get { return (CotisationEtablissementDSNModel) this.GetFactory(); }
		}
	}
}
