/*
 * Declares the DSN issuer setting as an establishment-level declaration setting. It adds no
 * property of its own, so every value comes from ParametrageDeclarationEtablissementObject. Its
 * nested Factory is ParametrageDSNEmetteurModel and builds a FactoryContext that derives from the
 * base setting's context. NewInstance creates objects through the private constructor.
 */
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
	[Serializable()]
	public sealed partial class ParametrageDSNEmetteurObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageDSNEmetteur
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDSNEmetteurModel
		{
			/// <summary>
			/// The string names the interface the class implements. The context is built after the
			/// base call because it receives this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDSNEmetteurObject), "IParametrageDSNEmetteur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDSNEmetteurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDSNEmetteurModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDSNEmetteurObject(ParametrageDSNEmetteurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ParametrageDSNEmetteurModel Model
		{
			get { return (ParametrageDSNEmetteurModel) this.GetFactory(); }
		}
	}
}
