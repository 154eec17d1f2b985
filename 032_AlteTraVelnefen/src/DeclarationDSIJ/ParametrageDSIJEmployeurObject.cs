/*
 * Declares the DSIJ employer settings object, which inherits everything from the establishment
 * declaration settings and adds only its factory wiring. The nested Factory registers the type
 * under its interface name, builds its FactoryContext from itself, and is the sole creator of
 * instances because the constructor is private.
 */
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSIJ
{
	[Serializable()]
	public sealed partial class ParametrageDSIJEmployeurObject : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject, IParametrageDSIJEmployeur
	{
		[Serializable()]
		public new sealed partial class Factory : ParametrageDSIJEmployeurModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametrageDSIJEmployeurObject), "IParametrageDSIJEmployeur")
			{
				// The context wraps the factory, so it is created once the base constructor has
				// finished.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametrageDSIJEmployeurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Declarations.ParametrageDeclarationEtablissementObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametrageDSIJEmployeurModel model) : base(model)
				{
				}
			}
		}

		private ParametrageDSIJEmployeurObject(ParametrageDSIJEmployeurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new ParametrageDSIJEmployeurModel Model
		{
			// Narrows GetFactory to the DSIJ employer model. This holds for every instance made by
			// NewInstance.
			get { return (ParametrageDSIJEmployeurModel) this.GetFactory(); }
		}
	}
}
