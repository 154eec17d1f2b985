/*
 * Sealed mensuelle declaration group that adds no members to DSNGroupeDeclarationObject. Because
 * the constructor is private, instances come only from the nested Factory. That factory registers
 * the type and interface name, builds the concrete context derived from the abstract parent
 * context, and creates objects in NewInstance.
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
	public sealed partial class DSNGroupeMensuelleObject : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject, IDSNGroupeMensuelle
	{
		[Serializable()]
		public new sealed partial class Factory : DSNGroupeMensuelleModel
		{
			/// <summary>
			/// The type and the interface name string must both describe this group.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNGroupeMensuelleObject), "IDSNGroupeMensuelle")
			{
				// The concrete context is needed because the declaration-group parent factory
				// never sets one.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNGroupeMensuelleObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNGroupeDeclarationObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNGroupeMensuelleModel model) : base(model)
				{
				}
			}
		}

		private DSNGroupeMensuelleObject(DSNGroupeMensuelleModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Casts the factory this object was built with to this group's model.
		/// </summary>
		private new DSNGroupeMensuelleModel Model
		{
			get { return (DSNGroupeMensuelleModel) this.GetFactory(); }
		}
	}
}
