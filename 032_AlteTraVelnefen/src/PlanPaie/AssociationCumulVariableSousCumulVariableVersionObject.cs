/*
 * Holds one dated version of an AssociationCumulVariableSousCumulVariable: its direction in Sens
 * and the plan updates at which it starts and ends. The parent and both updates are kept as id and
 * object pairs in the base PaieObject store. They are reached through descriptors from the model,
 * which is the Factory that built the instance. The parent's CreatePeriodeVersion produces these
 * objects and its GetFromVersions finds them. DateDebut and DateFin map dates onto the start and
 * end updates via the PlanPaieManager.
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
	public sealed partial class AssociationCumulVariableSousCumulVariableVersionObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCumulVariableSousCumulVariableVersion
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCumulVariableSousCumulVariableVersionModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCumulVariableSousCumulVariableVersionObject), "IAssociationCumulVariableSousCumulVariableVersion")
			{
				// The factory hands itself to FactoryContext once the base constructor has
				// received the type and interface name.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCumulVariableSousCumulVariableVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCumulVariableSousCumulVariableVersionModel model) : base(model)
				{
				}
			}
		}

		private AssociationCumulVariableSousCumulVariableVersionObject(AssociationCumulVariableSousCumulVariableVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IAssociationCumulVariableSousCumulVariable AssociationCumulVariableSousCumulVariable
		{
			get { return (IAssociationCumulVariableSousCumulVariable) this.GetPropertyValue(this.Model.AssociationCumulVariableSousCumulVariableProperty); }
			set { this.SetPropertyValue(this.Model.AssociationCumulVariableSousCumulVariableProperty, value); }
		}

		public System.Guid IdAssociationCumulVariableSousCumulVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdAssociationCumulVariableSousCumulVariableProperty); }
			// The parent's CreatePeriodeVersion fills this id with its InstanceId.
			set { this.SetGuidPropertyValue(this.Model.IdAssociationCumulVariableSousCumulVariableProperty, value); }
		}

		public System.Guid IdMiseAJourPlanPaieDebut
		{
			get { return this.GuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty); }
			// The start update id is never null, being read through GuidPropertyValue, whereas the
			// end id below is nullable.
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieDebutProperty, value); }
		}

		public System.Nullable<System.Guid> IdMiseAJourPlanPaieFin
		{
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
			// The date is passed to GetMiseAJourPlanPaieByDate as given, and the returned update
			// replaces the start update, so DateDebut then reads that update's date.
			set { this.MiseAJourPlanPaieDebut = this.MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(value); }
		}

		public UbiDate DateFin
		{
			get { return this.MiseAJourPlanPaieFin?.Date; }
			// Null removes the end update with no lookup. Otherwise the date is resolved as for
			// DateDebut, and DateFin then reads back the found update's date.
			set { this.MiseAJourPlanPaieFin = value == null ? null : this.MainManager.PlanPaieManager.GetMiseAJourPlanPaieByDate(value); }
		}

		private new AssociationCumulVariableSousCumulVariableVersionModel Model
		{
			// The cast holds since the creating factory is an
			// AssociationCumulVariableSousCumulVariableVersionModel.
			get { return (AssociationCumulVariableSousCumulVariableVersionModel) this.GetFactory(); }
		}
	}
}
