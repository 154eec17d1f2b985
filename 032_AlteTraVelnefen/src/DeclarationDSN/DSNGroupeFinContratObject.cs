/*
 * Sealed fin-contrat declaration group that adds no members to DSNGroupeDeclarationObject. Its
 * only creation route is the nested Factory. The factory registers the type and interface name,
 * supplies the concrete context that the abstract parent context requires, and builds instances
 * bound to itself.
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
	public sealed partial class DSNGroupeFinContratObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject, IDSNGroupeFinContrat
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeFinContratModel
		{
			/// <summary>
			/// Supplies the interface name that the parent declaration-group factory leaves out.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeFinContratObject), "IDSNGroupeFinContrat")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Returns a real object, where the abstract parent factory's NewInstance throws.
				return new DSNGroupeFinContratObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeFinContratModel model) : base(model)
				{
				}
			}
		}

		private DSNGroupeFinContratObject(DSNGroupeFinContratModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Re-types GetFactory to this group's model; NewInstance guarantees the factory is this
		/// one.
		/// </summary>
		private new DSNGroupeFinContratModel Model
		{
			get { return (DSNGroupeFinContratModel) this.GetFactory(); }
		}
	}
}
