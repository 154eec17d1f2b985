/*
 * Business object for one contract and organism entry of a DADSU declaration. It keeps no fields
 * of its own. Every property reads and writes through a property descriptor of its model, reached
 * by casting GetFactory(), and the storage is left to the base PaieObject methods. The nested
 * Factory creates the instances and carries a FactoryContext built on the PaieObject factory
 * context.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.LienPaieExterne;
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
	public sealed partial class DADSUSalarieContratOrganismeObject : AlteTra.Velnefen.Main.PaieObject, IDADSUSalarieContratOrganisme
	{
		[Serializable()]
		public new sealed partial class Factory : DADSUSalarieContratOrganismeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUSalarieContratOrganismeObject), "IDADSUSalarieContratOrganisme")
			{
				// The context is attached as soon as the factory is built, so it is in place
				// before NewInstance can be called.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DADSUSalarieContratOrganismeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DADSUSalarieContratOrganismeModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances come only from the nested Factory's NewInstance.
		/// </summary>
		private DADSUSalarieContratOrganismeObject(DADSUSalarieContratOrganismeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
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

		public DeclareEnum Declare
		{
			get { return (DeclareEnum) this.EnumPropertyValue(this.Model.DeclareProperty); }
			set { this.SetEnumPropertyValue(this.Model.DeclareProperty, value); }
		}

		public Guid IdDADSUSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdDADSUSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDADSUSalarieProperty, value); }
		}

		public Guid IdSalarieContratExterne
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieContratExterneProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieContratExterneProperty, value); }
		}

		public UbiList<IDADSUSalarieContratOrganismePeriode> DADSUSalarieContratOrganismePeriodes
		{
			get { return (UbiList<IDADSUSalarieContratOrganismePeriode>) this.CollectionPropertyValue(this.Model.DADSUSalarieContratOrganismePeriodesProperty); }
		}

		public IDADSUSalarieContratOrganismePeriode GetFromDADSUSalarieContratOrganismePeriodes(Guid idDADSUSalarieContratOrganisme)
		{
			// Looks up a period through the period model's secondary key, pairing the given id
			// with this object's InstanceId, and casts the first match.
			return (IDADSUSalarieContratOrganismePeriode)World.DeclarationDADSUModel.DADSUSalarieContratOrganismePeriodeModel.SecondaryKey.GetFirstThat(this.MainManagerObject, idDADSUSalarieContratOrganisme, this.InstanceId);
		}

		/// <summary>
		/// Reference counterpart of IdDADSUSalarie, read and written through its own model
		/// property.
		/// </summary>
		public IDADSUSalarie DADSUSalarie
		{
			get { return (IDADSUSalarie) this.GetPropertyValue(this.Model.DADSUSalarieProperty); }
			set { this.SetPropertyValue(this.Model.DADSUSalarieProperty, value); }
		}

		public ISalarieContratExterne SalarieContratExterne
		{
			get { return (ISalarieContratExterne) this.GetPropertyValue(this.Model.SalarieContratExterneProperty); }
			set { this.SetPropertyValue(this.Model.SalarieContratExterneProperty, value); }
		}

		/// <summary>
		/// Hides the base Model. The cast holds because the only constructor takes a
		/// DADSUSalarieContratOrganismeModel.
		/// </summary>
		private new DADSUSalarieContratOrganismeModel Model
		{
			get { return (DADSUSalarieContratOrganismeModel) this.GetFactory(); }
		}
	}
}
