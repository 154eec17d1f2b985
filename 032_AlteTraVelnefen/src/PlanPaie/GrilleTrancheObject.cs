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
	public sealed partial class GrilleTrancheObject : AlteTra.Velnefen.Main.PaieObject, IGrilleTranche
	{
		[Serializable()]
		public new sealed partial class Factory : GrilleTrancheModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GrilleTrancheObject), "IGrilleTranche")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GrilleTrancheObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GrilleTrancheModel model) : base(model)
				{
				}
			}
		}

		private GrilleTrancheObject(GrilleTrancheModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new GrilleTrancheModel Model
		{
			get { return (GrilleTrancheModel) this.GetFactory(); }
		}
	}
}
