/*
 * Binds a calculation object to its model. The nested Factory is built from a PaieModel and
 * registers the object type with the interface name "ICalculMSA". NewInstance is the only way to
 * reach the private constructor. No data properties are declared here; the object reads its typed
 * model back through GetFactory.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class CalculMSAObject : AlteTra.Velnefen.Declarations.CalculDonneeObject, ICalculMSA
	{
		[Serializable()]
		public new sealed partial class Factory : CalculMSAModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalculMSAObject), "ICalculMSA")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new CalculMSAObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.CalculDonneeObject.Factory.FactoryContext
			{
				internal FactoryContext(CalculMSAModel model) : base(model)
				{
				}
			}
		}

		private CalculMSAObject(CalculMSAModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new CalculMSAModel Model
		{
			// The cast throws InvalidCastException if GetFactory returns anything other than a
			// CalculMSAModel; objects made through Factory.NewInstance are handed that factory as
			// their model.
			get { return (CalculMSAModel) this.GetFactory(); }
		}
	}
}
