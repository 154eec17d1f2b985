/*
 * Defines a payroll entity that adds no members of its own to the inherited BanqueObject. It is
 * built only through its nested Factory, which registers the type with the PaieModel under the
 * interface name IAutreBanqueIndemniteMaladie, because the object's constructor is private.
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
	public sealed partial class AutreBanqueIndemniteMaladieObject : AlteTra.Velnefen.Outils.BanqueObject, IAutreBanqueIndemniteMaladie
	{
		[Serializable()]
		public new sealed partial class Factory : AutreBanqueIndemniteMaladieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AutreBanqueIndemniteMaladieObject), "IAutreBanqueIndemniteMaladie")
			{
				// The context wraps this factory itself, so the model carries a context typed to
				// this class rather than to BanqueObject.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AutreBanqueIndemniteMaladieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.BanqueObject.Factory.FactoryContext
			{
				internal FactoryContext(AutreBanqueIndemniteMaladieModel model) : base(model)
				{
				}
			}
		}

		private AutreBanqueIndemniteMaladieObject(AutreBanqueIndemniteMaladieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AutreBanqueIndemniteMaladieModel Model
		{
			// The cast always holds because the only code that creates these objects is the nested
			// Factory, and that Factory derives from AutreBanqueIndemniteMaladieModel.
			get { return (AutreBanqueIndemniteMaladieModel) this.GetFactory(); }
		}
	}
}
