using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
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
	public sealed partial class AssociationEtablissementOrganismeObject : AlteTra.Velnefen.Main.PaieObject, IAssociationEtablissementOrganisme
	{
		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdEtablissementProperty, value); }
		}

		public Guid IdOrganisme
		{
			get { return this.GuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdOrganismeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationEtablissementOrganismeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationEtablissementOrganismeObject), "IAssociationEtablissementOrganisme")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationEtablissementOrganismeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationEtablissementOrganismeModel model) : base(model)
				{
				}
			}
		}

		private AssociationEtablissementOrganismeObject(AssociationEtablissementOrganismeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AssociationEtablissementOrganismeModel Model
		{
			get { return (AssociationEtablissementOrganismeModel) this.GetFactory(); }
		}
	}
}
