/*
 * Holds one version of a risk, tied to both the risk and a pay plan update. It carries the two
 * ids, display and printing flags with the same names as those on the risk, and object references
 * to the risk and the update. Each accessor reads or writes through the base value store, using
 * descriptors from the Factory model. RisqueObject.CreateVersion makes these and sets only
 * IdRisque. RisqueObject.GetFromVersions finds one by risk id and IdMiseAJourPlanPaie and returns
 * the first match for that pair.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class RisqueVersionObject : AlteTra.Velnefen.Main.PaieObject, IRisqueVersion
	{
		[Serializable()]
		public new sealed partial class Factory : RisqueVersionModel
		{
			/// <summary>
			/// Registers RisqueVersionObject under IRisqueVersion and attaches a context built from
			/// this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(RisqueVersionObject), "IRisqueVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new RisqueVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(RisqueVersionModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so Factory.NewInstance is the only creator.
		/// </summary>
		private RisqueVersionObject(RisqueVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// RisqueObject.CreateVersion fills this with the owning risk's InstanceId.
		/// </summary>
		public Guid IdRisque
		{
			get { return this.GuidPropertyValue(this.Model.IdRisqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRisqueProperty, value); }
		}

		/// <summary>
		/// Not set by CreateVersion, so the caller supplies it. RisqueObject.GetFromVersions
		/// searches with this value after the risk id.
		/// </summary>
		public Guid IdMiseAJourPlanPaie
		{
			get { return this.GuidPropertyValue(this.Model.IdMiseAJourPlanPaieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdMiseAJourPlanPaieProperty, value); }
		}

		/// <summary>
		/// These flags share names with the risk's own flags, but nothing in this class copies one
		/// set into the other.
		/// </summary>
		public bool AffichageDetailCadre
		{
			get { return this.BooleanPropertyValue(this.Model.AffichageDetailCadreProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AffichageDetailCadreProperty, value); }
		}

		public bool AffichageDetailNonCadre
		{
			get { return this.BooleanPropertyValue(this.Model.AffichageDetailNonCadreProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AffichageDetailNonCadreProperty, value); }
		}

		public bool ImpressionBase
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionBaseProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionBaseProperty, value); }
		}

		public bool ImpressionTauxSalarial
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionTauxSalarialProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionTauxSalarialProperty, value); }
		}

		public bool ImpressionTauxPatronal
		{
			get { return this.BooleanPropertyValue(this.Model.ImpressionTauxPatronalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ImpressionTauxPatronalProperty, value); }
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaie
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieProperty, value); }
		}

		/// <summary>
		/// An object reference kept beside the IdRisque value, each in its own slot with its own
		/// descriptor.
		/// </summary>
		public IRisque Risque
		{
			get { return (IRisque) this.GetPropertyValue(this.Model.RisqueProperty); }
			set { this.SetPropertyValue(this.Model.RisqueProperty, value); }
		}

		/// <summary>
		/// Narrows Model to RisqueVersionModel for the property descriptors used above.
		/// </summary>
		private new RisqueVersionModel Model
		{
			get { return (RisqueVersionModel) this.GetFactory(); }
		}
	}
}
