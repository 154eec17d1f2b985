/*
 * A sealed object type in the signalement-ancestor family that adds no members of its own.
 * Instances can only be created through the nested Factory, because the object's constructor is
 * private. The factory registers the object type and its interface name with the base model and
 * builds its context. NewInstance then hands the factory itself and the main manager to that
 * constructor.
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
	public sealed partial class DSNAmorcageDonneesVariablesObject : AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject, IDSNAmorcageDonneesVariables
	{
		[Serializable()]
		public new sealed partial class Factory : DSNAmorcageDonneesVariablesModel
		{
			/// <summary>
			/// The object type and the interface name string are passed up together, so both must
			/// match the class and interface declared above.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNAmorcageDonneesVariablesObject), "IDSNAmorcageDonneesVariables")
			{
				// The context is created inside the factory constructor, so it is always in place
				// before NewInstance can be called on this factory.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DSNAmorcageDonneesVariablesObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNAmorcageDonneesVariablesModel model) : base(model)
				{
				}
			}
		}

		private DSNAmorcageDonneesVariablesObject(DSNAmorcageDonneesVariablesModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Casts whatever GetFactory returns to this type's model; the cast holds because
		/// NewInstance always passes this Factory as the model.
		/// </summary>
		private new DSNAmorcageDonneesVariablesModel Model
		{
			get { return (DSNAmorcageDonneesVariablesModel) this.GetFactory(); }
		}
	}
}
