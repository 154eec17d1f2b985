using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel;

namespace AlteTra.Velnefen.Declarations
{
	[Serializable()]
	public sealed partial class AssociationCalculDonneeSousCalculDonneeObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCalculDonneeSousCalculDonnee
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCalculDonneeSousCalculDonneeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCalculDonneeSousCalculDonneeObject), "IAssociationCalculDonneeSousCalculDonnee")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCalculDonneeSousCalculDonneeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCalculDonneeSousCalculDonneeModel model) : base(model)
				{
				}
			}
		}

		private AssociationCalculDonneeSousCalculDonneeObject(AssociationCalculDonneeSousCalculDonneeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AssociationCalculDonneeSousCalculDonneeModel Model
		{
			get { return (AssociationCalculDonneeSousCalculDonneeModel) this.GetFactory(); }
		}
	}
}
