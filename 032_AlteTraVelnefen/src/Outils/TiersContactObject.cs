/*
 * Defines the concrete, instantiable contact person attached to a third party. The Factory
 * constructor wires its FactoryContext, and NewInstance calls the private constructor. The
 * PersonneObject accessors it inherits, plus the two here, read and write property slots through
 * TiersContactModel.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Outils
{
	[Serializable()]
	public sealed partial class TiersContactObject : AlteTra.Velnefen.Outils.PersonneObject, ITiersContact
	{
		[Serializable()]
		public new sealed partial class Factory : TiersContactModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(TiersContactObject), "ITiersContact")
			{
				// The context is built after base construction because it takes the finished
				// factory as its model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new TiersContactObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.PersonneObject.Factory.FactoryContext
			{
				internal FactoryContext(TiersContactModel model) : base(model)
				{
				}
			}
		}

		private TiersContactObject(TiersContactModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Identifier of the owning third party, stored in its own slot beside the Tiers reference
		/// below. Nothing in this class keeps the two in step, so each must be set explicitly.
		/// </summary>
		public Guid IdTiers
		{
			get { return this.GuidPropertyValue(this.Model.IdTiersProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdTiersProperty, value); }
		}

		public ITiers Tiers
		{
			get { return (ITiers) this.GetPropertyValue(this.Model.TiersProperty); }
			set { this.SetPropertyValue(this.Model.TiersProperty, value); }
		}

		private new TiersContactModel Model
		{
			get { return (TiersContactModel) this.GetFactory(); }
		}
	}
}
