/*
 * Specializes the shared bank record for an establishment by adding the owning establishment as
 * both a Guid and an object reference. Each is read and written through the descriptors of the
 * model returned by GetFactory. Objects are built only through Factory.NewInstance, since the
 * constructor is private. The Factory wires up a FactoryContext derived from the bank base
 * context.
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
	public sealed partial class EtablissementBanqueObject : AlteTra.Velnefen.Outils.BanqueObject, IEtablissementBanque
	{
		/// <summary>
		/// IdEtablissement and Etablissement are separate stored properties; setting one of them in
		/// this class does not update the other.
		/// </summary>
		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(((EtablissementBanqueModel)this.GetFactory()).IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(((EtablissementBanqueModel)this.GetFactory()).IdEtablissementProperty, value); }
		}

		public IEtablissement Etablissement
		{
			get { return (IEtablissement)this.GetPropertyValue(((EtablissementBanqueModel)this.GetFactory()).EtablissementProperty); }
			set { this.SetPropertyValue(((EtablissementBanqueModel)this.GetFactory()).EtablissementProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementBanqueModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementBanqueObject), "IEtablissementBanque")
			{
				// The context is built here, after the base constructor, because it takes this
				// model as its argument.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementBanqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.BanqueObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementBanqueModel model) : base(model)
				{
				}
			}
		}

		private EtablissementBanqueObject(EtablissementBanqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EtablissementBanqueModel Model
		{
			get { return (EtablissementBanqueModel) this.GetFactory(); }
		}
	}
}
