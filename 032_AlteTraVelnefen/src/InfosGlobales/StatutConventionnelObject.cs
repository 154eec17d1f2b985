using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.InfosGlobales
{
	[Serializable()]
	public sealed partial class StatutConventionnelObject : AlteTra.Velnefen.Main.PaieObject, IStatutConventionnel
	{
		public AlteTra.Model.InfosGlobales.IAssociationStatutRubrique AddRubriques(AlteTra.Model.PlanPaie.IRubrique rubrique)
		{
			AlteTra.Model.InfosGlobales.IAssociationStatutRubrique association = MainManager.InfosGlobalesManager.CreateAssociationStatutRubrique();
			association.IdStatutConventionnel = InstanceId;
			association.IdRubrique = rubrique.InstanceId;
			return association;
		}


		public global::AlteTra.Model.InfosGlobales.IAssociationStatutRubrique GetFromAssociationsStatutRubrique(System.Guid idRubrique)
		{
			UbiIndex index = World.InfosGlobalesModel.AssociationStatutRubriqueModel.SecondaryKey;
			return (global::AlteTra.Model.InfosGlobales.IAssociationStatutRubrique)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique);
		}


		[Serializable()]
		public new sealed partial class Factory : StatutConventionnelModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(StatutConventionnelObject), "IStatutConventionnel")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new StatutConventionnelObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(StatutConventionnelModel model) : base(model)
				{
				}
			}
		}

		private StatutConventionnelObject(StatutConventionnelModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new StatutConventionnelModel Model
		{
			get { return (StatutConventionnelModel) this.GetFactory(); }
		}
	}
}
