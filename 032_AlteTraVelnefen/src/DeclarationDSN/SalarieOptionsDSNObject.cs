/*
 * Records one employee stock-option grant for a DSN, with its dates, counts, prices and
 * identifiers stored through model descriptors. It is kept outside the event hierarchy and has no
 * selection date, and the employee is identified by stored strings rather than by a linked
 * employee object. The nested Factory is the model and the only creator of instances.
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
	public sealed partial class SalarieOptionsDSNObject : AlteTra.Velnefen.Main.PaieObject, ISalarieOptionsDSN
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieOptionsDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieOptionsDSNObject), "ISalarieOptionsDSN")
			{
				// The context is assigned once the model exists.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The factory passes itself as the model, which is what Model casts back.
				return new SalarieOptionsDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieOptionsDSNModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private: Factory.NewInstance is the only way in.
		/// </summary>
		private SalarieOptionsDSNObject(SalarieOptionsDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		// As the other employee share grants (bons de souscription): no property serves as label.
		public string Label
		{
			get { return ""; }
		}

		public UbiDate DateLeveeOption
		{
			get { return this.DatePropertyValue(this.Model.DateLeveeOptionProperty); }
			set { this.SetDatePropertyValue(this.Model.DateLeveeOptionProperty, value); }
		}

		public UbiDate DateAttribution
		{
			get { return this.DatePropertyValue(this.Model.DateAttributionProperty); }
			set { this.SetDatePropertyValue(this.Model.DateAttributionProperty, value); }
		}

		public UbiDate DateDSN
		{
			get { return this.DatePropertyValue(this.Model.DateDSNProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDSNProperty, value); }
		}

		public decimal? FractionGainLeveeOption
		{
			// The only nullable amount here: an unset fraction reads as null, whereas the
			// non-nullable decimals below read through their non-null accessors.
			get { return this.NullableDecimalPropertyValue(this.Model.FractionGainLeveeOptionProperty); }
			set { this.SetDecimalPropertyValue(this.Model.FractionGainLeveeOptionProperty, value); }
		}

		public int NombreOptions
		{
			get { return this.IntPropertyValue(this.Model.NombreOptionsProperty); }
			// A plain int, so an unset count comes back through IntPropertyValue rather than as
			// null.
			set { this.SetIntPropertyValue(this.Model.NombreOptionsProperty, value); }
		}

		public decimal ValeurUnitaireAction
		{
			get { return this.DecimalPropertyValue(this.Model.ValeurUnitaireActionProperty); }
			set { this.SetDecimalPropertyValue(this.Model.ValeurUnitaireActionProperty, value); }
		}

		public decimal PrixSouscriptionTitres
		{
			get { return this.DecimalPropertyValue(this.Model.PrixSouscriptionTitresProperty); }
			set { this.SetDecimalPropertyValue(this.Model.PrixSouscriptionTitresProperty, value); }
		}

		public String IdentifiantNIR
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantNIRProperty); }
			// The employee is identified by these stored strings, not by a reference that would
			// follow changes to the employee record.
			set { this.SetStringPropertyValue(this.Model.IdentifiantNIRProperty, value); }
		}

		public String IdentifiantNTT
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantNTTProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantNTTProperty, value); }
		}

		public String MatriculeSalarie
		{
			get { return this.StringPropertyValue(this.Model.MatriculeSalarieProperty); }
			set { this.SetStringPropertyValue(this.Model.MatriculeSalarieProperty, value); }
		}

		public OptionCodeContexte CodeContexte
		{
			// The stored enum value is cast to OptionCodeContexte.
			get { return (OptionCodeContexte) this.EnumPropertyValue(this.Model.CodeContexteProperty); }
			set { this.SetEnumPropertyValue(this.Model.CodeContexteProperty, value); }
		}

		private new SalarieOptionsDSNModel Model
		{
			// Valid because each instance is created with this factory as its model.
			get { return (SalarieOptionsDSNModel) this.GetFactory(); }
		}
	}
}
