/*
 * Declares the DADS-U result settings object, an establishment declaration settings type that adds
 * nothing but its own factory wiring. The nested Factory ties the concrete type to the interface
 * name, creates its FactoryContext, and builds instances through NewInstance. The object's
 * constructor is private, so every instance comes from that factory.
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
	public sealed partial class ParametrageDADSUResultatObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageDADSUResultat
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDADSUResultatModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDADSUResultatObject), "IParametrageDADSUResultat")
			{
				// The context is built from the finished factory, which is why this assignment
				// comes after the base call.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDADSUResultatObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDADSUResultatModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDADSUResultatObject(ParametrageDADSUResultatModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Narrows GetFactory to ParametrageDADSUResultatModel. The cast succeeds for any instance
		/// made by NewInstance, which hands this factory in as the model.
		/// </summary>
		private new ParametrageDADSUResultatModel Model
		{
			get { return (ParametrageDADSUResultatModel) this.GetFactory(); }
		}
	}
}
