/*
 * Adds a DUCS organisation group link to BanqueObject, as a Guid id together with an
 * IGroupeOrganismesDUCS reference. Both are read and written through descriptors on the model
 * returned by GetFactory(). The constructor is private, so instances come only from
 * Factory.NewInstance, whose factory attaches a FactoryContext chained to BanqueObject's.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class GroupeOrganismesDUCSBanqueObject : AlteTra.Velnefen.Outils.BanqueObject, IGroupeOrganismesDUCSBanque
	{
		public Guid IdGroupeOrganismesDUCS
		{
			get { return this.GuidPropertyValue(this.Model.IdGroupeOrganismesDUCSProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeOrganismesDUCSProperty, value); }
		}

		/// <summary>
		/// The reference and IdGroupeOrganismesDUCS are stored under different descriptors, and
		/// nothing here keeps them in step. The cast assumes the stored value implements
		/// IGroupeOrganismesDUCS.
		/// </summary>
		public IGroupeOrganismesDUCS GroupeOrganismesDUCS
		{
			get { return (IGroupeOrganismesDUCS) this.GetPropertyValue(this.Model.GroupeOrganismesDUCSProperty); }
			set { this.SetPropertyValue(this.Model.GroupeOrganismesDUCSProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : GroupeOrganismesDUCSBanqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GroupeOrganismesDUCSBanqueObject), "IGroupeOrganismesDUCSBanque")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GroupeOrganismesDUCSBanqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.BanqueObject.Factory.FactoryContext
			{
				internal FactoryContext(GroupeOrganismesDUCSBanqueModel model) : base(model)
				{
				}
			}
		}

		private GroupeOrganismesDUCSBanqueObject(GroupeOrganismesDUCSBanqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new GroupeOrganismesDUCSBanqueModel Model
		{
			get { return (GroupeOrganismesDUCSBanqueModel) this.GetFactory(); }
		}
	}
}
