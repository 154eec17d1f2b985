/*
 * Declares the DUCS writer settings type with no data members of its own; everything it stores is
 * inherited from ParametrageDeclarationEtablissementObject. It adds the factory plumbing, so the
 * model can build this exact type under the name IParametrageDUCSRedacteur. It also adds a Model
 * accessor that casts GetFactory() to ParametrageDUCSRedacteurModel.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class ParametrageDUCSRedacteurObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageDUCSRedacteur
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDUCSRedacteurModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDUCSRedacteurObject), "IParametrageDUCSRedacteur")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Instances can only come from here because the constructor is private. The
			/// mainManager argument is passed on to the base constructor unchanged.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDUCSRedacteurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDUCSRedacteurModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDUCSRedacteurObject(ParametrageDUCSRedacteurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Unused by any member here, but any member added later should use it to reach descriptors
		/// on ParametrageDUCSRedacteurModel.
		/// </summary>
		private new ParametrageDUCSRedacteurModel Model
		{
			get { return (ParametrageDUCSRedacteurModel) this.GetFactory(); }
		}
	}
}
