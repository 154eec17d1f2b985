/*
 * Records one hardship factor of a DSN work contract for a given year, stored through model
 * property descriptors. Year and factor, together with the owning contract, form the secondary key
 * the contract uses to find an entry. The nested Factory is the model and the only creator of
 * instances.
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
	public sealed partial class SalarieContratTravailDSNPenibiliteObject : AlteTra.Velnefen.Main.PaieObject, ISalarieContratTravailDSNPenibilite
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieContratTravailDSNPenibiliteModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieContratTravailDSNPenibiliteObject), "ISalarieContratTravailDSNPenibilite")
			{
				// The context is built from the finished model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalarieContratTravailDSNPenibiliteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieContratTravailDSNPenibiliteModel model) : base(model)
				{
				}
			}
		}

		private SalarieContratTravailDSNPenibiliteObject(SalarieContratTravailDSNPenibiliteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public UbiDate Annee
		{
			// Stored as a full date even though it is used as a year in the contract's lookup, so
			// the stored date must equal the one searched for.
			get { return this.DatePropertyValue(this.Model.AnneeProperty); }
			set { this.SetDatePropertyValue(this.Model.AnneeProperty, value); }
		}

		public String FacteurPenibilite
		{
			get { return this.StringPropertyValue(this.Model.FacteurPenibiliteProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurPenibiliteProperty, value); }
		}

		/// <summary>
		/// A plain Guid, not nullable, read separately from the SalarieContratTravailDSN reference
		/// below; these accessors do not keep the two in step.
		/// </summary>
		public Guid IDContratDSN
		{
			get { return this.GuidPropertyValue(this.Model.IDContratDSNProperty); }
			set { this.SetGuidPropertyValue(this.Model.IDContratDSNProperty, value); }
		}

		/// <summary>
		/// Links the entry to its owning contract, whose collection and lookup expose it.
		/// </summary>
		public ISalarieContratTravailDSN SalarieContratTravailDSN
		{
			get { return (ISalarieContratTravailDSN) this.GetPropertyValue(this.Model.SalarieContratTravailDSNProperty); }
			set { this.SetPropertyValue(this.Model.SalarieContratTravailDSNProperty, value); }
		}

		private new SalarieContratTravailDSNPenibiliteModel Model
		{
			// Valid because NewInstance passes this factory as the model.
			get { return (SalarieContratTravailDSNPenibiliteModel) this.GetFactory(); }
		}
	}
}
