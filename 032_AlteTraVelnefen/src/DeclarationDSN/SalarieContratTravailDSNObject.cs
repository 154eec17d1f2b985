/*
 * Represents an employee's DSN work contract, with its dates, identifiers and rupture data stored
 * through model property descriptors. It owns two child collections, history entries and hardship
 * factors. It offers two lookups that reach a single child through the child model's secondary key
 * rather than by scanning those lists. Each lookup passes this contract's InstanceId ahead of the
 * child's own key values, which confines the result to this contract's children. The nested
 * Factory is both the model and the only creator of instances.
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
	public sealed partial class SalarieContratTravailDSNObject : AlteTra.Velnefen.Main.PaieObject, ISalarieContratTravailDSN
	{
		public ISalarieContratTravailDSNPenibilite GetFromSalarieContratTravailDSNPenibilite(UbiDate annee, string facteurPenibilite)
		{
			// The index comes from the hardship model reached through World, not from this
			// contract's collection property.
			UbiIndex index = World.DeclarationDSNModel.SalarieContratTravailDSNPenibiliteModel.SecondaryKey;
			// The arguments must follow the index key order: main manager, this contract's id,
			// then year and factor. For example, a year date and a factor code return the first
			// entry of this contract carrying both.
			return (ISalarieContratTravailDSNPenibilite)index.GetFirstThat(MainManagerObject, InstanceId, annee, facteurPenibilite);
		}


		[Serializable()]
		public new sealed partial class Factory : SalarieContratTravailDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieContratTravailDSNObject), "ISalarieContratTravailDSN")
			{
				// The context is assigned only once the model exists.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passing this factory as the model is what makes the Model cast below hold.
				return new SalarieContratTravailDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieContratTravailDSNModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private; Factory.NewInstance is the only creator.
		/// </summary>
		private SalarieContratTravailDSNObject(SalarieContratTravailDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public ISalarieContratTravailDSNHistorique GetFromSalarieContratTravailDSNHistoriques(string nomPropriete, UbiDate dateFinValidite)
		{
			// Uses the history model's secondary key, keyed on the owning contract, a property
			// name and an end-of-validity date.
			UbiIndex index = World.DeclarationDSNModel.SalarieContratTravailDSNHistoriqueModel.SecondaryKey;
			// Returns the first history entry of this contract recorded for nomPropriete that ends
			// at dateFinValidite; the two values must match the key's order.
			return (ISalarieContratTravailDSNHistorique)index.GetFirstThat(this.MainManagerObject, this.InstanceId, nomPropriete, dateFinValidite);
		}

		public Guid IdSalarieDADSU
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieDADSUProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieDADSUProperty, value); }
		}

		public String IDContratTravail
		{
			get { return this.StringPropertyValue(this.Model.IDContratTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.IDContratTravailProperty, value); }
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFinPrevisionnelle
		{
			get { return this.DatePropertyValue(this.Model.DateFinPrevisionnelleProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPrevisionnelleProperty, value); }
		}

		public UbiDate DateRupture
		{
			get { return this.DatePropertyValue(this.Model.DateRuptureProperty); }
			set { this.SetDatePropertyValue(this.Model.DateRuptureProperty, value); }
		}

		public String MotifRupture
		{
			get { return this.StringPropertyValue(this.Model.MotifRuptureProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifRuptureProperty, value); }
		}

		public UbiDate DernierJourTravaille
		{
			get { return this.DatePropertyValue(this.Model.DernierJourTravailleProperty); }
			set { this.SetDatePropertyValue(this.Model.DernierJourTravailleProperty, value); }
		}

		public UbiDate DateEmbauche
		{
			get { return this.DatePropertyValue(this.Model.DateEmbaucheProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEmbaucheProperty, value); }
		}

		public String NumeroContrat
		{
			get { return this.StringPropertyValue(this.Model.NumeroContratProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroContratProperty, value); }
		}

		public String CddDerog
		{
			get { return this.StringPropertyValue(this.Model.CddDerogProperty); }
			set { this.SetStringPropertyValue(this.Model.CddDerogProperty, value); }
		}

		public Guid? IdLieuTravail
		{
			// Read as a nullable Guid, so a workplace identifier that was never set reads as null;
			// the setter accepts the null and stores it.
			get { return this.NullableGuidPropertyValue(this.Model.IdLieuTravailProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdLieuTravailProperty, value); }
		}

		public String MaintienAffiliation
		{
			get { return this.StringPropertyValue(this.Model.MaintienAffiliationProperty); }
			set { this.SetStringPropertyValue(this.Model.MaintienAffiliationProperty, value); }
		}

		public String MotifRuptureDSN
		{
			get { return this.StringPropertyValue(this.Model.MotifRuptureDSNProperty); }
			set { this.SetStringPropertyValue(this.Model.MotifRuptureDSNProperty, value); }
		}

		public bool RefusCDI
		{
			get { return this.BooleanPropertyValue(this.Model.RefusCDIProperty); }
			set { this.SetBooleanPropertyValue(this.Model.RefusCDIProperty, value); }
		}

		public UbiList<ISalarieContratTravailDSNHistorique> SalarieContratTravailDSNHistoriques
		{
			// Read-only: entries are added to or removed from the returned list, never replaced as
			// a whole.
			get { return (UbiList<ISalarieContratTravailDSNHistorique>) this.CollectionPropertyValue(this.Model.SalarieContratTravailDSNHistoriquesProperty); }
		}

		public UbiList<ISalarieContratTravailDSNPenibilite> SalarieContratTravailDSNPenibilite
		{
			// The same hardship entries that GetFromSalarieContratTravailDSNPenibilite finds one
			// at a time through the index.
			get { return (UbiList<ISalarieContratTravailDSNPenibilite>) this.CollectionPropertyValue(this.Model.SalarieContratTravailDSNPenibiliteProperty); }
		}

		public ISalarieContratTravailDSNLieuTravail SalarieContratTravailDSNLieuTravail
		{
			// Stored alongside IdLieuTravail; the two are set independently by these accessors.
			get { return (ISalarieContratTravailDSNLieuTravail) this.GetPropertyValue(this.Model.SalarieContratTravailDSNLieuTravailProperty); }
			set { this.SetPropertyValue(this.Model.SalarieContratTravailDSNLieuTravailProperty, value); }
		}

		public ISalarieDADSU SalarieDADSU
		{
			get { return (ISalarieDADSU) this.GetPropertyValue(this.Model.SalarieDADSUProperty); }
			set { this.SetPropertyValue(this.Model.SalarieDADSUProperty, value); }
		}

		private new SalarieContratTravailDSNModel Model
		{
			// The cast holds because each instance is created with this type's factory as its
			// model.
			get { return (SalarieContratTravailDSNModel) this.GetFactory(); }
		}
	}
}
