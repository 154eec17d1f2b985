/*
 * Models an employee DSN event record of the SalarieAmorcageDonneesVariablesDSN kind. It extends
 * SalarieEvenementDSNObject with a NatureAmorcage enum and an event date. It overrides
 * DatePriseEnCompte to return DateEvenement, so whatever the base event code reads as the
 * effective date is this stored date. Values are PaieObject properties keyed by
 * SalarieAmorcageDonneesVariablesDSNModel descriptors. The nested Factory is that model, builds a
 * context that derives from the event factory's context, and creates objects through NewInstance.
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
	public sealed partial class SalarieAmorcageDonneesVariablesDSNObject : AlteTra.Velnefen.DeclarationDSN.SalarieEvenementDSNObject, ISalarieAmorcageDonneesVariablesDSN
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieAmorcageDonneesVariablesDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieAmorcageDonneesVariablesDSNObject), "ISalarieAmorcageDonneesVariablesDSN")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalarieAmorcageDonneesVariablesDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.SalarieEvenementDSNObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieAmorcageDonneesVariablesDSNModel model) : base(model)
				{
				}
			}
		}

		private SalarieAmorcageDonneesVariablesDSNObject(SalarieAmorcageDonneesVariablesDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// A non-nullable enum, so this property always returns some member.
		/// </summary>
		public NatureAmorcageDonneesDSN NatureAmorcage
		{
			get { return (NatureAmorcageDonneesDSN) this.EnumPropertyValue(this.Model.NatureAmorcageProperty); }
			set { this.SetEnumPropertyValue(this.Model.NatureAmorcageProperty, value); }
		}

		/// <summary>
		/// Has no setter, so the effective date changes only by setting DateEvenement. Both return
		/// the same value.
		/// </summary>
		public override UbiDate DatePriseEnCompte
		{
			get { return DateEvenement; }
		}

		public UbiDate DateEvenement
		{
			get { return this.DatePropertyValue(this.Model.DateEvenementProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEvenementProperty, value); }
		}

		/// <summary>
		/// Shadows the event base's Model with this record's model type. The cast relies on
		/// GetFactory returning the model that built the object.
		/// </summary>
		private new SalarieAmorcageDonneesVariablesDSNModel Model
		{
			get { return (SalarieAmorcageDonneesVariablesDSNModel) this.GetFactory(); }
		}
	}
}
