/*
 * Typed wrapper over an external payslip-cumulative record of the DADSU kind. It derives from
 * BulletinDonneeExterneObject, which supplies IdBulletin. It adds a payslip reference, a nature
 * string, and optional external fund and contract ids, all stored under descriptors on the
 * BulletinCumulDADSUExterneModel factory. Its factory and context extend the abstract
 * BulletinDonneeExterne pair.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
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
	public sealed partial class BulletinCumulDADSUExterneObject : AlteTra.Velnefen.LienPaieExterne.BulletinDonneeExterneObject, IBulletinCumulDADSUExterne
	{
		/// <summary>
		/// Stored under BulletinProperty, separate from the inherited IdBulletin. This code does
		/// not keep the two in step.
		/// </summary>
		public AlteTra.Model.Bulletins.IBulletin Bulletin
		{
			get { return (AlteTra.Model.Bulletins.IBulletin)this.GetPropertyValue(this.Model.BulletinProperty); }
			set { this.SetPropertyValue(this.Model.BulletinProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : BulletinCumulDADSUExterneModel
		{
			/// <summary>
			/// Unlike the abstract parent factory, this one passes an interface name and sets a
			/// Context. That lets NewInstance build real objects instead of throwing.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(BulletinCumulDADSUExterneObject), "IBulletinCumulDADSUExterne")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new BulletinCumulDADSUExterneObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.LienPaieExterne.BulletinDonneeExterneObject.Factory.FactoryContext
			{
				internal FactoryContext(BulletinCumulDADSUExterneModel model) : base(model)
				{
				}
			}
		}

		private BulletinCumulDADSUExterneObject(BulletinCumulDADSUExterneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// A free-form string with no validation here.
		/// </summary>
		public string Nature
		{
			get { return this.StringPropertyValue(this.Model.NatureProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureProperty, value); }
		}

		/// <summary>
		/// Unboxed from the untyped store: a stored null yields a null Guid?, while a boxed value
		/// of another type throws InvalidCastException. The same holds for IdContratExterne below.
		/// </summary>
		public System.Nullable<System.Guid> IdCaisseExterne
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdCaisseExterneProperty); }
			set { this.SetPropertyValue(this.Model.IdCaisseExterneProperty, value); }
		}

		public System.Nullable<System.Guid> IdContratExterne
		{
			get { return (System.Nullable<System.Guid>) this.GetPropertyValue(this.Model.IdContratExterneProperty); }
			set { this.SetPropertyValue(this.Model.IdContratExterneProperty, value); }
		}

		private new BulletinCumulDADSUExterneModel Model
		{
			get { return (BulletinCumulDADSUExterneModel) this.GetFactory(); }
		}
	}
}
