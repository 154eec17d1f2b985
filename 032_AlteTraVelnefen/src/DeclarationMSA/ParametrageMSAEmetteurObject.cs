/*
 * Adds no properties of its own to ParametrageDeclarationEtablissementObject. It gives that base a
 * separate model type, ParametrageMSAEmetteurModel, registered under the IParametrageMSAEmetteur
 * interface name, along with a Factory whose NewInstance builds it.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class ParametrageMSAEmetteurObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageMSAEmetteur
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageMSAEmetteurModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageMSAEmetteurObject), "IParametrageMSAEmetteur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Because the constructor is private, this is the way to obtain an instance. It is
				// returned typed as UbiBaseObject.
				return new ParametrageMSAEmetteurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageMSAEmetteurModel model) : base(model)
				{
				}
			}
		}

		private ParametrageMSAEmetteurObject(ParametrageMSAEmetteurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ParametrageMSAEmetteurModel Model
		{
			// The cast of GetFactory() runs on each access and throws InvalidCastException when
			// the factory is of another model type.
			get { return (ParametrageMSAEmetteurModel) this.GetFactory(); }
		}
	}
}
