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
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public sealed partial class GrilleObject : AlteTra.Velnefen.Main.PaieObject, IGrille
	{
		[Serializable()]
		public new sealed partial class Factory : GrilleModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GrilleObject), "IGrille")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GrilleObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GrilleModel model) : base(model)
				{
				}
			}
		}

		private GrilleObject(GrilleModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new GrilleModel Model
		{
			get { return (GrilleModel) this.GetFactory(); }
		}
	}
}
