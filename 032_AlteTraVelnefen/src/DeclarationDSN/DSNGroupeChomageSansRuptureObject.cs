/*
 * Sealed chomage-sans-rupture declaration group that adds no members to
 * DSNGroupeDeclarationObject. The nested Factory is the only creation path, since the constructor
 * is private. The factory registers the type and interface name, builds the concrete context
 * derived from the parent's abstract one, and builds objects in NewInstance.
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
	public sealed partial class DSNGroupeChomageSansRuptureObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject, IDSNGroupeChomageSansRupture
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeChomageSansRuptureModel
		{
			/// <summary>
			/// Type and interface name are passed up as a pair and must both refer to this group.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeChomageSansRuptureObject), "IDSNGroupeChomageSansRupture")
			{
				// Gives the factory the concrete context that its abstract declaration-group
				// parent cannot create itself.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNGroupeChomageSansRuptureObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeChomageSansRuptureModel model) : base(model)
				{
				}
			}
		}

		private DSNGroupeChomageSansRuptureObject(DSNGroupeChomageSansRuptureModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Casts GetFactory to this group's model; the cast holds because NewInstance passes this
		/// factory.
		/// </summary>
		private new DSNGroupeChomageSansRuptureModel Model
		{
			get { return (DSNGroupeChomageSansRuptureModel) this.GetFactory(); }
		}
	}
}
