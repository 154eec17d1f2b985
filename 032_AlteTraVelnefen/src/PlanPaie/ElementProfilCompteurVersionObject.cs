/*
 * Persisted version of a profile's counter element. Each property reads or writes one slot
 * described by the model, which is this object's factory: delay, duration, initialisation month,
 * acquired and taken values (plain and supplementary), start and end dates, and the plan updates
 * that begin and end the version. The constructor is private, so instances come only from the
 * nested Factory's NewInstance. The Factory installs its own FactoryContext when it is built.
 * Every accessor goes through the Model property, which casts GetFactory(), so the object must
 * have been made by that Factory.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class ElementProfilCompteurVersionObject : AlteTra.Velnefen.Main.PaieObject, IElementProfilCompteurVersion
	{
		public int? DelaiDePrise
		{
			// The nullable getter reports an unset delay as null, not zero.
			get { return this.NullableIntPropertyValue(this.Model.DelaiDePriseProperty); }
			// The int? value is passed on as is, so assigning null clears the slot instead of
			// storing zero.
			set { this.SetIntPropertyValue(this.Model.DelaiDePriseProperty, value); }
		}

		public int? DureeDePrise
		{
			// Same nullable handling as the delay: unset reads as null.
			get { return this.NullableIntPropertyValue(this.Model.DureeDePriseProperty); }
			set { this.SetIntPropertyValue(this.Model.DureeDePriseProperty, value); }
		}

		public IElementProfilCompteur ElementProfilCompteur
		{
			// Reads the linked element object. IdElementProfilCompteur, a separate slot, holds the
			// identifier.
			get { return (IElementProfilCompteur)this.GetPropertyValue(this.Model.ElementProfilCompteurProperty); }
			set { this.SetPropertyValue(this.Model.ElementProfilCompteurProperty, value); }
		}

		public Guid IdElementProfilCompteur
		{
			get { return this.GuidPropertyValue(this.Model.IdElementProfilCompteurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdElementProfilCompteurProperty, value); }
		}

		public Guid? IdMiseAJourPlanPaieDebut
		{
			// Nullable: reads null while no plan update is recorded for the start.
			get { return this.NullableGuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty, value); }
		}

		public Guid? IdMiseAJourPlanPaieFin
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty, value); }
		}

		public MoisEnum? MoisInitialisation
		{
			// The raw slot value is cast to MoisEnum?, so an empty slot stays null.
			get { return (MoisEnum?)this.GetPropertyValue(this.Model.MoisInitialisationProperty); }
			set { this.SetPropertyValue(this.Model.MoisInitialisationProperty, value); }
		}

		public string ValeurAcquise
		{
			get { return this.StringPropertyValue(this.Model.ValeurAcquiseProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurAcquiseProperty, value); }
		}

		public string ValeurAcquiseSupplementaire
		{
			get { return this.StringPropertyValue(this.Model.ValeurAcquiseSupplementaireProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurAcquiseSupplementaireProperty, value); }
		}

		public string ValeurPrise
		{
			get { return this.StringPropertyValue(this.Model.ValeurPriseProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurPriseProperty, value); }
		}

		public string ValeurPriseSupplementaire
		{
			get { return this.StringPropertyValue(this.Model.ValeurPriseSupplementaireProperty); }
			set { this.SetStringPropertyValue(this.Model.ValeurPriseSupplementaireProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ElementProfilCompteurVersionModel
		{
			/// <summary>
			/// Internal constructor, so only this assembly builds the factory from a PaieModel. The
			/// context is created after the base model is set up and is bound to this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ElementProfilCompteurVersionObject), "IElementProfilCompteurVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The only way to create instances, since the object's constructor is private.
				return new ElementProfilCompteurVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ElementProfilCompteurVersionModel model) : base(model)
				{
				}
			}
		}

		private ElementProfilCompteurVersionObject(ElementProfilCompteurVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieDebut
		{
			// Object form of the starting plan update; IdMiseAJourPlanPaieDebut is its identifier
			// slot.
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieDebutProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieDebutProperty, value); }
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieFin
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieFinProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieFinProperty, value); }
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with the typed version model, so the accessors above can reach
		/// their property descriptors.
		/// </summary>
		private new ElementProfilCompteurVersionModel Model
		{
			get { return (ElementProfilCompteurVersionModel) this.GetFactory(); }
		}
	}
}
