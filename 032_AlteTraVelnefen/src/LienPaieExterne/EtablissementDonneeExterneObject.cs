/*
 * Concrete external data entry tied to one establishment by its Guid, on top of the code and value
 * properties from DonneeExterneObject. Its Factory can build instances, unlike the abstract base
 * factory.
 */
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable()]
	public sealed partial class EtablissementDonneeExterneObject : AlteTra.Velnefen.LienPaieExterne.DonneeExterneObject, IEtablissementDonneeExterne
	{
		[Serializable()]
		public new sealed partial class Factory : EtablissementDonneeExterneModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementDonneeExterneObject), "IEtablissementDonneeExterne")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementDonneeExterneObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.LienPaieExterne.DonneeExterneObject.Factory.FactoryContext
			{
				/// <summary>
				/// This constructor hands its model to the base context that takes a
				/// DonneeExterneModel, which proves the model derives from it. That is why the
				/// inherited accessors can still cast the same factory.
				/// </summary>
				internal FactoryContext(EtablissementDonneeExterneModel model) : base(model)
				{
				}
			}
		}

		private EtablissementDonneeExterneObject(EtablissementDonneeExterneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		/// <summary>
		/// Hides the base Model only within this class so that IdEtablissement can reach its own
		/// descriptor.
		/// </summary>
		private new EtablissementDonneeExterneModel Model
		{
			get { return (EtablissementDonneeExterneModel) this.GetFactory(); }
		}
	}
}
