/*
 * Adds a salarié id to the external data held by DonneeExterneObject and stores it through the
 * base Guid accessor, keyed by the descriptor on the nested Factory. The Factory registers the
 * type under "ISalarieDonneeExterne". Its NewInstance is the only caller of the private
 * constructor. The private Model property casts the factory back to the concrete model to reach
 * IdSalarieProperty.
 */
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using Sage.Shared.Core;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable()]
	public sealed partial class SalarieDonneeExterneObject : AlteTra.Velnefen.LienPaieExterne.DonneeExterneObject, ISalarieDonneeExterne
	{
		[Serializable()]
		public new sealed partial class Factory : SalarieDonneeExterneModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(SalarieDonneeExterneObject), "ISalarieDonneeExterne")
			{
				// The context receives this factory, so it is created only after the base
				// constructor has finished.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new SalarieDonneeExterneObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.LienPaieExterne.DonneeExterneObject.Factory.FactoryContext
			{
				internal FactoryContext(SalarieDonneeExterneModel model) : base(model)
				{
				}
			}
		}

		private SalarieDonneeExterneObject(SalarieDonneeExterneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		private new SalarieDonneeExterneModel Model
		{
			get { return (SalarieDonneeExterneModel) this.GetFactory(); }
		}
	}
}
