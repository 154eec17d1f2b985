/*
 * Sealed chomage-sans-rupture object of the signalement-ancestor family, carrying no properties of
 * its own. Creation goes only through the nested Factory, since the constructor is private. That
 * factory passes its object type and interface name to the base model, sets its context, and
 * produces instances in NewInstance.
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
	public sealed partial class DSNChomageSansRuptureObject : AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject, IDSNChomageSansRupture
	{
		[Serializable()]
		public new sealed partial class Factory : DSNChomageSansRuptureModel
		{
			/// <summary>
			/// Registers DSNChomageSansRuptureObject with the interface name
			/// "IDSNChomageSansRupture"; renaming either means updating this call.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNChomageSansRuptureObject), "IDSNChomageSansRupture")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Every instance gets this factory as its model, which later lets the Model
				// property cast GetFactory.
				return new DSNChomageSansRuptureObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNChomageSansRuptureModel model) : base(model)
				{
				}
			}
		}

		private DSNChomageSansRuptureObject(DSNChomageSansRuptureModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Hides the inherited Model with one typed to this class's model, by casting the factory
		/// the object was built with.
		/// </summary>
		private new DSNChomageSansRuptureModel Model
		{
			get { return (DSNChomageSansRuptureModel) this.GetFactory(); }
		}
	}
}
