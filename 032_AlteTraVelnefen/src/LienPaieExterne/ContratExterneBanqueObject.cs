/*
 * Typed wrapper over a bank entry linked to an external contract; it extends BanqueObject with a
 * contract reference and id. It also adds a split type, an optional split value and an ordering
 * integer, all stored under descriptors on the ContratExterneBanqueModel factory. Instances come
 * only from the nested Factory.
 */
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable()]
	public sealed partial class ContratExterneBanqueObject : AlteTra.Velnefen.Outils.BanqueObject, IContratExterneBanque
	{
		/// <summary>
		/// Kept under its own descriptor, apart from IdContratExterne. This code does not keep the
		/// reference and the id in step.
		/// </summary>
		public AlteTra.Model.LienPaieExterne.IContratExterne ContratExterne
		{
			get { return (AlteTra.Model.LienPaieExterne.IContratExterne)this.GetPropertyValue(this.Model.ContratExterneProperty); }
			set { this.SetPropertyValue(this.Model.ContratExterneProperty, value); }
		}

		/// <summary>
		/// Casts the result of EnumPropertyValue to TypeRepartitionEnum. The setter passes the enum
		/// value through unchanged.
		/// </summary>
		public AlteTra.Model.Outils.TypeRepartitionEnum TypeRepartition
		{
			get { return (AlteTra.Model.Outils.TypeRepartitionEnum)this.EnumPropertyValue(this.Model.TypeRepartitionProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeRepartitionProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : ContratExterneBanqueModel
		{
			/// <summary>
			/// The context derives from the BanqueObject factory context and is assigned in the
			/// body because it needs this.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ContratExterneBanqueObject), "IContratExterneBanque")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ContratExterneBanqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.BanqueObject.Factory.FactoryContext
			{
				internal FactoryContext(ContratExterneBanqueModel model) : base(model)
				{
				}
			}
		}

		private ContratExterneBanqueObject(ContratExterneBanqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdContratExterne
		{
			get { return this.GuidPropertyValue(this.Model.IdContratExterneProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdContratExterneProperty, value); }
		}

		/// <summary>
		/// Unboxed as decimal?: a stored null yields null, while a boxed non-decimal throws
		/// InvalidCastException. Its meaning relative to TypeRepartition is not checked here.
		/// </summary>
		public System.Nullable<decimal> ValeurRepartition
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurRepartitionProperty); }
			set { this.SetPropertyValue(this.Model.ValeurRepartitionProperty, value); }
		}

		/// <summary>
		/// A plain int read through IntPropertyValue. Nothing here checks ranges or duplicate
		/// values across entries.
		/// </summary>
		public int Ordre
		{
			get { return this.IntPropertyValue(this.Model.OrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.OrdreProperty, value); }
		}

		private new ContratExterneBanqueModel Model
		{
			get { return (ContratExterneBanqueModel) this.GetFactory(); }
		}
	}
}
