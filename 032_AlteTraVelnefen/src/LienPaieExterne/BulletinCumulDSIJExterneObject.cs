/*
 * Typed wrapper over an external payslip-cumulative record of the DSIJ kind. It derives from
 * BulletinDonneeExterneObject for IdBulletin and adds only a payslip reference, stored under the
 * BulletinCumulDSIJExterneModel factory. Instances are created through the nested Factory.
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
	public sealed partial class BulletinCumulDSIJExterneObject : AlteTra.Velnefen.LienPaieExterne.BulletinDonneeExterneObject, IBulletinCumulDSIJExterne
	{
		/// <summary>
		/// Casts GetFactory() to BulletinCumulDSIJExterneModel on each access. A stored null comes
		/// back as null.
		/// </summary>
		public AlteTra.Model.Bulletins.IBulletin Bulletin
		{
			get { return (AlteTra.Model.Bulletins.IBulletin)this.GetPropertyValue(((BulletinCumulDSIJExterneModel)this.GetFactory()).BulletinProperty); }
			set { this.SetPropertyValue(((BulletinCumulDSIJExterneModel)this.GetFactory()).BulletinProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : BulletinCumulDSIJExterneModel
		{
			/// <summary>
			/// Passes the concrete type and the interface name to the base model, then attaches a
			/// context bound to this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(BulletinCumulDSIJExterneObject), "IBulletinCumulDSIJExterne")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new BulletinCumulDSIJExterneObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.LienPaieExterne.BulletinDonneeExterneObject.Factory.FactoryContext
			{
				internal FactoryContext(BulletinCumulDSIJExterneModel model) : base(model)
				{
				}
			}
		}

		private BulletinCumulDSIJExterneObject(BulletinCumulDSIJExterneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Private typed view of the factory that hides the base Model; the accessors above do not
		/// use it.
		/// </summary>
		private new BulletinCumulDSIJExterneModel Model
		{
			get { return (BulletinCumulDSIJExterneModel) this.GetFactory(); }
		}
	}
}
