/*
 * Provides the object type behind IParametragePaiements, which adds no property of its own to
 * PaieObject. The nested Factory receives the PaieModel, the concrete type and the interface name,
 * and builds instances through NewInstance. The constructor is private, so outside this class
 * instances come from that factory.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Paiements
{
	[Serializable()]
	public sealed partial class ParametragePaiementsObject : AlteTra.Velnefen.Main.PaieObject, IParametragePaiements
	{
		[Serializable()]
		public new sealed partial class Factory : ParametragePaiementsModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametragePaiementsObject), "IParametragePaiements")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametragePaiementsObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametragePaiementsModel model) : base(model)
				{
				}
			}
		}

		private ParametragePaiementsObject(ParametragePaiementsModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ParametragePaiementsModel Model
		{
			// The factory that built this object also serves as its model, so the cast holds for
			// any instance made by Factory.NewInstance.
			get { return (ParametragePaiementsModel) this.GetFactory(); }
		}
	}
}
