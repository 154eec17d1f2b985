/*
 * Describes one employee share grant declared in a DSN. It holds a context code, the number of
 * shares, a unit value, an optional fraction of the acquisition gain, grant and final acquisition
 * dates, the employee's registration number and NIR and NTT identifiers, and the DSN date. All
 * values are PaieObject properties keyed by SalarieActionsDSNModel descriptors, while Label is a
 * fixed empty string. The nested Factory is that model, builds its context at construction and
 * creates objects through NewInstance.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class SalarieActionsDSNObject : AlteTra.Velnefen.Main.PaieObject, ISalarieActionsDSN
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieActionsDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieActionsDSNObject), "ISalarieActionsDSN")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalarieActionsDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieActionsDSNModel model) : base(model)
				{
				}
			}
		}

		private SalarieActionsDSNObject(SalarieActionsDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		// As the other employee share grants (bons de souscription): no property serves as label.
		public string Label
		{
			// Returns the empty string on every call, so any display that shows Label shows
			// nothing for these records.
			get { return ""; }
		}

		public ActionCodeContexte CodeContexte
		{
			get { return (ActionCodeContexte) this.EnumPropertyValue(this.Model.CodeContexteProperty); }
			set { this.SetEnumPropertyValue(this.Model.CodeContexteProperty, value); }
		}

		/// <summary>
		/// A plain int with no sign or range check here. A total such as 100 shares × 12.50 =
		/// 1250.00 would need ValeurUnitaireAction as well, and no member of this class computes
		/// it.
		/// </summary>
		public int NombreActions
		{
			get { return this.IntPropertyValue(this.Model.NombreActionsProperty); }
			set { this.SetIntPropertyValue(this.Model.NombreActionsProperty, value); }
		}

		/// <summary>
		/// Decimal, so unit values keep exact cents with no binary rounding.
		/// </summary>
		public decimal ValeurUnitaireAction
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurUnitaireActionProperty); }
			set { this.SetDecimalPropertyValue(this.Model.ValeurUnitaireActionProperty, value); }
		}

		/// <summary>
		/// Null means no fraction was given, which differs from 0. The setter forwards null
		/// unchanged.
		/// </summary>
		public decimal? FractionGainAcquisitionFr
		{
			get { return this.NullableDecimalPropertyValue(this.Model.FractionGainAcquisitionFrProperty); }
			set { this.SetDecimalPropertyValue(this.Model.FractionGainAcquisitionFrProperty, value); }
		}

		/// <summary>
		/// No ordering between the grant date and DateAcquisitionDefinitive is enforced here.
		/// </summary>
		public UbiDate DateAttribution
		{
			get { return this.DatePropertyValue(this.Model.DateAttributionProperty); }
			set { this.SetDatePropertyValue(this.Model.DateAttributionProperty, value); }
		}

		public UbiDate DateAcquisitionDefinitive
		{
			get { return this.DatePropertyValue(this.Model.DateAcquisitionDefinitiveProperty); }
			set { this.SetDatePropertyValue(this.Model.DateAcquisitionDefinitiveProperty, value); }
		}

		public String MatriculeSalarie
		{
			get { return this.StringPropertyValue(this.Model.MatriculeSalarieProperty); }
			set { this.SetStringPropertyValue(this.Model.MatriculeSalarieProperty, value); }
		}

		/// <summary>
		/// NIR and NTT are both plain strings with no format check here. Either may be left unset
		/// while the other is filled.
		/// </summary>
		public String IdentifiantNIR
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantNIRProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantNIRProperty, value); }
		}

		public String IdentifiantNTT
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantNTTProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantNTTProperty, value); }
		}

		/// <summary>
		/// Stored apart from the grant and acquisition dates, and nothing links it to either of
		/// them.
		/// </summary>
		public UbiDate DateDSN
		{
			get { return this.DatePropertyValue(this.Model.DateDSNProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDSNProperty, value); }
		}

		private new SalarieActionsDSNModel Model
		{
			get { return (SalarieActionsDSNModel) this.GetFactory(); }
		}
	}
}
