using AlteTra.Model.Main;
using AlteTra.Model.Plannings;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Plannings
{
	[Serializable()]
	public sealed partial class CalendrierObject : AlteTra.Velnefen.Main.PaieObject, ICalendrier
	{
		[Serializable()]
		public new sealed partial class Factory : CalendrierModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalendrierObject), "ICalendrier")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CalendrierObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(CalendrierModel model) : base(model)
				{
				}
			}
		}

		private CalendrierObject(CalendrierModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new CalendrierModel Model
		{
			get { return (CalendrierModel) this.GetFactory(); }
		}
	}
}
