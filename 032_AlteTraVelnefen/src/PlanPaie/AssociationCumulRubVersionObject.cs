/*
 * Holds one version of an AssociationCumulRub: its Element, its direction in Sens, and the plan
 * updates that open and close it. Each property reads and writes the base PaieObject store through
 * descriptors taken from the model, which is the Factory that created the instance. References
 * come in pairs, an id and an object, each under its own descriptor. DateDebut and DateFin store
 * nothing themselves. They go through the start and end updates, which the PlanPaieManager
 * resolves by date.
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
	public sealed partial class AssociationCumulRubVersionObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCumulRubVersion
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCumulRubVersionModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCumulRubVersionObject), "IAssociationCumulRubVersion")
			{
				// Each factory owns a single FactoryContext, built from the factory itself once
				// the base constructor has run.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCumulRubVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCumulRubVersionModel model) : base(model)
				{
				}
			}
		}

		private AssociationCumulRubVersionObject(AssociationCumulRubVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IAssociationCumulRub AssociationCumulRub
		{
			get { return (IAssociationCumulRub) this.GetPropertyValue(this.Model.AssociationCumulRubProperty); }
			// The object and IdAssociationCumulRub use distinct descriptors, and this class never
			// copies one into the other.
			set { this.SetPropertyValue(this.Model.AssociationCumulRubProperty, value); }
		}

		public System.Guid IdAssociationCumulRub
		{
			get { return this.GuidPropertyValue(this.Model.IdAssociationCumulRubProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAssociationCumulRubProperty, value); }
		}

		public System.Guid IdMiseAJourPlanPaieDebut
		{
			get { return this.GuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty, value); }
		}

		public System.Nullable<System.Guid> IdMiseAJourPlanPaieFin
		{
			// The end id is nullable and is read with a plain cast, unlike the start id, which
			// GuidPropertyValue always returns as a Guid.
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty); }
			set { this.SetPropertyValue(this.Model.IdMiseAJourPlanPaieFinProperty, value); }
		}

		public ElementEnum Element
		{
			get { return (ElementEnum) this.EnumPropertyValue(this.Model.ElementProperty); }
			set { this.SetEnumPropertyValue(this.Model.ElementProperty, value); }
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
			// The date goes to GetMiseAJourPlanPaieByDate unchanged, null included, and whatever
			// update it returns becomes the start update.
			set { this.MiseAJourPlanPaieDebut = this.MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(value); }
		}

		public UbiDate DateFin
		{
			get { return this.MiseAJourPlanPaieFin?.Date; }
			// A null date clears the end update without any lookup, leaving the version without an
			// end. Any other date is resolved as in DateDebut.
			set { this.MiseAJourPlanPaieFin = value == null ? null : this.MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(value); }
		}

		private new AssociationCumulRubVersionModel Model
		{
			get { return (AssociationCumulRubVersionModel) this.GetFactory(); }
		}
	}
}
