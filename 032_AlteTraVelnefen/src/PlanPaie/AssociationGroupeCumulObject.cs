/*
 * Links an ICumul to an IGroupeVariable at an integer position, Ordre. Both linked objects are
 * exposed read-only, and the link itself is changed through IdCumul and IdGroupeVariable. Each
 * value is read from and written to the base PaieObject store using descriptors from the model,
 * the Factory that created the instance.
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
	public sealed partial class AssociationGroupeCumulObject : AlteTra.Velnefen.Main.PaieObject, IAssociationGroupeCumul
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationGroupeCumulModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationGroupeCumulObject), "IAssociationGroupeCumul")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationGroupeCumulObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationGroupeCumulModel model) : base(model)
				{
				}
			}
		}

		private AssociationGroupeCumulObject(AssociationGroupeCumulModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public ICumul Cumul
		{
			// Cumul and Groupe have no setter here; they reflect the values held under their own
			// descriptors.
			get { return (ICumul) this.GetPropertyValue(this.Model.CumulProperty); }
		}

		public IGroupeVariable Groupe
		{
			get { return (IGroupeVariable) this.GetPropertyValue(this.Model.GroupeProperty); }
		}

		public System.Guid IdGroupeVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeVariableProperty, value); }
		}

		public System.Guid IdCumul
		{
			get { return this.GuidPropertyValue(this.Model.IdCumulProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCumulProperty, value); }
		}

		public int Ordre
		{
			// Any int is accepted; this class neither validates Ordre nor renumbers other entries
			// of the group.
			get { return this.IntPropertyValue(this.Model.OrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.OrdreProperty, value); }
		}

		private new AssociationGroupeCumulModel Model
		{
			// The factory that built this object is an AssociationGroupeCumulModel, so the cast
			// holds.
			get { return (AssociationGroupeCumulModel) this.GetFactory(); }
		}
	}
}
