/*
 * Sealed arret-travail object with no members beyond its parent's. Its private constructor means
 * the nested Factory is the only entry point: the factory registers the type and interface name,
 * builds its own context, and NewInstance builds objects bound to that factory and a main manager.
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
	public sealed partial class DSNArretTravailObject : AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject, IDSNArretTravail
	{
		[Serializable()]
		public new sealed partial class Factory : DSNArretTravailModel
		{
			/// <summary>
			/// The interface name string must stay in step with IDSNArretTravail and the typeof
			/// argument.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DSNArretTravailObject), "IDSNArretTravail")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passes this factory as the model, which is what lets the Model property below
				// cast GetFactory safely.
				return new DSNArretTravailObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationDSN.DSNSignalementAncetreObject.Factory.FactoryContext
			{
				internal FactoryContext(DSNArretTravailModel model) : base(model)
				{
				}
			}
		}

		private DSNArretTravailObject(DSNArretTravailModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// The new modifier hides the parent's Model with a version typed to DSNArretTravailModel.
		/// </summary>
		private new DSNArretTravailModel Model
		{
			get { return (DSNArretTravailModel) this.GetFactory(); }
		}
	}
}
