/*
 * Holds one version of an AssociationCumulSousCumul, with its direction in Sens and the plan
 * updates that start and end it. All values live in the base PaieObject store and are reached
 * through descriptors exposed by the model, the same Factory object that built the instance.
 * DateDebut and DateFin add no storage of their own. They read the dates of the linked updates,
 * and when written they swap those updates for the ones the PlanPaieManager finds for the date.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class AssociationCumulSousCumulVersionObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCumulSousCumulVersion
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCumulSousCumulVersionModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCumulSousCumulVersionObject), "IAssociationCumulSousCumulVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The constructor is private, so outside this class instances are built here, with
				// the factory passed in as the model.
				return new AssociationCumulSousCumulVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCumulSousCumulVersionModel model) : base(model)
				{
				}
			}
		}

		private AssociationCumulSousCumulVersionObject(AssociationCumulSousCumulVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IAssociationCumulSousCumul AssociationCumulSousCumul
		{
			get { return (IAssociationCumulSousCumul) this.GetPropertyValue(this.Model.AssociationCumulSousCumulProperty); }
			set { this.SetPropertyValue(this.Model.AssociationCumulSousCumulProperty, value); }
		}

		public System.Guid IdAssociationCumulSousCumul
		{
			get { return this.GuidPropertyValue(this.Model.IdAssociationCumulSousCumulProperty); }
			// IdAssociationCumulSousCumul and the AssociationCumulSousCumul object are stored
			// under distinct descriptors, and setting one here does not touch the other.
			set { this.SetGuidPropertyValue(this.Model.IdAssociationCumulSousCumulProperty, value); }
		}

		public System.Guid IdMiseAJourPlanPaieDebut
		{
			get { return this.GuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty, value); }
		}

		public System.Nullable<System.Guid> IdMiseAJourPlanPaieFin
		{
			// A null end id is allowed, whereas the start id is read through GuidPropertyValue and
			// is always a Guid.
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty); }
			set { this.SetPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty, value); }
		}

		public AjoutEnum Sens
		{
			get { return (AjoutEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieDebut
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieDebutProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieDebutProperty, value); }
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaieFin
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieFinProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieFinProperty, value); }
		}

		// These versions are keyed by plan update only: their dates are those of their start and end updates.
		public UbiDate DateDebut
		{
			get { return this.MiseAJourPlanPaieDebut?.Date; }
			// The given date is handed straight to GetMiseAJourPlanPaieByDate, and its result
			// becomes the start update.
			set { this.MiseAJourPlanPaieDebut = this.MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(value); }
		}

		public UbiDate DateFin
		{
			get { return this.MiseAJourPlanPaieFin?.Date; }
			// Assigning null removes the end update without a lookup. Any other date is resolved
			// like DateDebut.
			set { this.MiseAJourPlanPaieFin = value == null ? null : this.MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(value); }
		}

		private new AssociationCumulSousCumulVersionModel Model
		{
			// Casting the factory works because this object was created by an
			// AssociationCumulSousCumulVersionModel factory.
			get { return (AssociationCumulSousCumulVersionModel) this.GetFactory(); }
		}
	}
}
