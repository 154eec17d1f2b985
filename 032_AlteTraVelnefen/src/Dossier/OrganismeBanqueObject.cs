/*
 * Gives a bank entry, built on the shared bank base, its owning organisme as both a raw id and an
 * object link. Both are read and written through OrganismeBanqueModel descriptors fetched with
 * GetFactory. Instances come only from the nested Factory.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class OrganismeBanqueObject : AlteTra.Velnefen.Outils.BanqueObject, IOrganismeBanque
	{
		/// <summary>
		/// Id of the owning organisme. It is a separate descriptor from the Organisme link below;
		/// the setter writes only the id.
		/// </summary>
		public Guid IdOrganisme
		{
			get { return this.GuidPropertyValue(((OrganismeBanqueModel)this.GetFactory()).IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(((OrganismeBanqueModel)this.GetFactory()).IdOrganismeProperty, value); }
		}

		public IOrganisme Organisme
		{
			get { return (IOrganisme)this.GetPropertyValue(((OrganismeBanqueModel)this.GetFactory()).OrganismeProperty); }
			set { this.SetPropertyValue(((OrganismeBanqueModel)this.GetFactory()).OrganismeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : OrganismeBanqueModel
		{
			/// <summary>
			/// Registers the concrete type and interface name, then builds Context from the
			/// finished factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(OrganismeBanqueObject), "IOrganismeBanque")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new OrganismeBanqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.BanqueObject.Factory.FactoryContext
			{
				internal FactoryContext(OrganismeBanqueModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so instances only come from Factory.NewInstance.
		/// </summary>
		private OrganismeBanqueObject(OrganismeBanqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new OrganismeBanqueModel Model
		{
			get { return (OrganismeBanqueModel) this.GetFactory(); }
		}
	}
}
