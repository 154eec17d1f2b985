/*
 * Persistent link between a DADS-U contract-body record and an activity period, holding both ids
 * and both object references. Values live in the inherited property store and are addressed
 * through descriptors of the nested Factory. Because the constructor is private, that Factory is
 * also the only creator of instances.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class DADSUSalarieContratOrganismePeriodeObject : AlteTra.Velnefen.Main.PaieObject, IDADSUSalarieContratOrganismePeriode
	{
		[Serializable()]
		public new sealed partial class Factory : DADSUSalarieContratOrganismePeriodeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUSalarieContratOrganismePeriodeObject), "IDADSUSalarieContratOrganismePeriode")
			{
				// Built in the body, so the context wraps the fully initialised model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Handing in this factory keeps the cast in Model valid for every instance.
				return new DADSUSalarieContratOrganismePeriodeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUSalarieContratOrganismePeriodeModel model) : base(model)
				{
				}
			}
		}

		private DADSUSalarieContratOrganismePeriodeObject(DADSUSalarieContratOrganismePeriodeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Read through the Guid helper, so unlike a nullable id it always yields a Guid value.
		/// </summary>
		public Guid IdDADSUSalariePeriodeActivite
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUSalariePeriodeActiviteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUSalariePeriodeActiviteProperty, value); }
		}

		public Guid IdDADSUSalarieContratOrganisme
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUSalarieContratOrganismeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUSalarieContratOrganismeProperty, value); }
		}

		/// <summary>
		/// The reference and its id are separate descriptors, and setting one here does not write
		/// the other.
		/// </summary>
		public IDADSUSalarieContratOrganisme DADSUSalarieContratOrganisme
		{
			get { return (IDADSUSalarieContratOrganisme) this.GetPropertyValue(this.Model.DADSUSalarieContratOrganismeProperty); }
			set { this.SetPropertyValue(this.Model.DADSUSalarieContratOrganismeProperty, value); }
		}

		public IDADSUSalariePeriodeActivite DADSUSalariePeriodeActivite
		{
			get { return (IDADSUSalariePeriodeActivite) this.GetPropertyValue(this.Model.DADSUSalariePeriodeActiviteProperty); }
			set { this.SetPropertyValue(this.Model.DADSUSalariePeriodeActiviteProperty, value); }
		}

		/// <summary>
		/// Hides the base Model; the cast holds because instances come only from Factory, which
		/// derives from DADSUSalarieContratOrganismePeriodeModel.
		/// </summary>
		private new DADSUSalarieContratOrganismePeriodeModel Model
		{
			get { return (DADSUSalarieContratOrganismePeriodeModel) this.GetFactory(); }
		}
	}
}
