/*
 * Declares the DADS-U emitter settings object, which keeps no properties of its own beyond those
 * of the establishment declaration settings it derives from. The nested Factory registers the
 * concrete type and its interface name with the payroll model and owns a matching FactoryContext.
 * Because the object's constructor is private, NewInstance on that factory is the only way to
 * obtain an instance.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	[Serializable()]
	public sealed partial class ParametrageDADSUEmetteurObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageDADSUEmetteur
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDADSUEmetteurModel
		{
			/// <summary>
			/// Context is assigned after the base constructor has run, so the FactoryContext
			/// receives a factory that is already fully registered.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDADSUEmetteurObject), "IParametrageDADSUEmetteur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDADSUEmetteurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDADSUEmetteurModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDADSUEmetteurObject(ParametrageDADSUEmetteurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Hides the inherited Model with the concrete model type. The cast holds because
		/// NewInstance passes this same factory in as the model.
		/// </summary>
		private new ParametrageDADSUEmetteurModel Model
		{
			get { return (ParametrageDADSUEmetteurModel) this.GetFactory(); }
		}
	}
}
