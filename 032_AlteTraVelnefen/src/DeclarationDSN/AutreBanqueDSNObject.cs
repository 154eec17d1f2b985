/*
 * Declares another bank used in DSN, a bank object that adds nothing beyond its factory wiring.
 * The nested Factory registers the concrete type and interface name, builds its FactoryContext,
 * and is the only creator of instances.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class AutreBanqueDSNObject : AlteTra.Velnefen.Outils.BanqueObject, IAutreBanqueDSN
	{
		[Serializable()]
		public new sealed partial class Factory : AutreBanqueDSNModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AutreBanqueDSNObject), "IAutreBanqueDSN")
			{
				// The context needs the constructed factory, so it is assigned after the base
				// call.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AutreBanqueDSNObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.BanqueObject.Factory.FactoryContext
			{
				internal FactoryContext(AutreBanqueDSNModel model) : base(model)
				{
				}
			}
		}

		private AutreBanqueDSNObject(AutreBanqueDSNModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AutreBanqueDSNModel Model
		{
			// Narrows the inherited model to AutreBanqueDSNModel. The cast holds for instances
			// built by NewInstance.
			get { return (AutreBanqueDSNModel) this.GetFactory(); }
		}
	}
}
