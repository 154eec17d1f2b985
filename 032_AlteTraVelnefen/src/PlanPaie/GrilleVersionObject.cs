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
	public sealed partial class GrilleVersionObject : AlteTra.Velnefen.Main.PaieObject, IGrilleVersion
	{
		[Serializable()]
		public new sealed partial class Factory : GrilleVersionModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GrilleVersionObject), "IGrilleVersion")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GrilleVersionObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(GrilleVersionModel model) : base(model)
				{
				}
			}
		}

		private GrilleVersionObject(GrilleVersionModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public IMiseAJourPlanPaie MiseAJourPlanPaie
		{
			get { return (IMiseAJourPlanPaie) this.GetPropertyValue(this.Model.MiseAJourPlanPaieProperty); }
			set { this.SetPropertyValue(this.Model.MiseAJourPlanPaieProperty, value); }
		}

		private new GrilleVersionModel Model
		{
			get { return (GrilleVersionModel) this.GetFactory(); }
		}
	}
}
