/*
 * Holds the DADS-U declarant settings for an establishment. It adds no values of its own and
 * inherits everything from ParametrageDeclarationEtablissementObject. It exists so that the model
 * can tell these settings apart through their own factory, interface name and
 * ParametrageDADSUDeclarantModel. Instances come only from the nested Factory.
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
	public sealed partial class ParametrageDADSUDeclarantObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageDADSUDeclarant
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDADSUDeclarantModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDADSUDeclarantObject), "IParametrageDADSUDeclarant")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// The only way to create an instance, because the constructor is private.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDADSUDeclarantObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDADSUDeclarantModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDADSUDeclarantObject(ParametrageDADSUDeclarantModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ParametrageDADSUDeclarantModel Model
		{
			get { return (ParametrageDADSUDeclarantModel) this.GetFactory(); }
		}
	}
}
