/*
 * Typed wrapper over a contract-termination reason with a code and a label. Values are stored by
 * PaieObject under descriptors held by the MotifRuptureContratModel factory. The factory creates
 * instances, and the object reads its descriptors back through GetFactory.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.InfosGlobales
{
	[Serializable()]
	public sealed partial class MotifRuptureContratObject : AlteTra.Velnefen.Main.PaieObject, IMotifRuptureContrat
	{
		/// <summary>
		/// The getter and setter each cast GetFactory() to MotifRuptureContratModel rather than
		/// going through the private Model property. Either way, a factory of another type fails
		/// with InvalidCastException.
		/// </summary>
		public string Code
		{
			get { return this.StringPropertyValue(((MotifRuptureContratModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((MotifRuptureContratModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((MotifRuptureContratModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((MotifRuptureContratModel)this.GetFactory()).LibelleProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : MotifRuptureContratModel
		{
			/// <summary>
			/// The base model gets the concrete type and the interface name. The FactoryContext is
			/// attached afterwards because it needs a reference to this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(MotifRuptureContratObject), "IMotifRuptureContrat")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// This override is the only shown caller of the private constructor, so every instance
			/// is tied to this factory as its model.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new MotifRuptureContratObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(MotifRuptureContratModel model) : base(model)
				{
				}
			}
		}

		private MotifRuptureContratObject(MotifRuptureContratModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new MotifRuptureContratModel Model
		{
			get { return (MotifRuptureContratModel) this.GetFactory(); }
		}
	}
}
