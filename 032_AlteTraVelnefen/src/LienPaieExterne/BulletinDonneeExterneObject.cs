/*
 * Abstract base for external payslip data. It holds the IdBulletin that all its subclasses share,
 * under a descriptor on BulletinDonneeExterneModel. Its factory and context are extended by each
 * concrete subclass.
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
	public abstract partial class BulletinDonneeExterneObject : AlteTra.Velnefen.LienPaieExterne.DonneeExterneObject, IBulletinDonneeExterne
	{
		[Serializable()]
		public new class Factory : BulletinDonneeExterneModel
		{
			/// <summary>
			/// Passes no interface name and sets no Context, unlike the sealed subclass factories.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(BulletinDonneeExterneObject))
			{
			}

			/// <summary>
			/// Always throws, because an abstract type has no instance to build. Each concrete
			/// subclass factory overrides this.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				throw new UbiException("Can't create an instance of abstract class 'BulletinDonneeExterneObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.LienPaieExterne.DonneeExterneObject.Factory.FactoryContext
			{
				/// <summary>
				/// Protected, so only subclass contexts can construct it.
				/// </summary>
				protected FactoryContext(BulletinDonneeExterneModel model) : base(model)
				{
				}
			}
		}

		protected BulletinDonneeExterneObject(BulletinDonneeExterneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Read through GuidPropertyValue, so it is a non-nullable Guid.
		/// </summary>
		public System.Guid IdBulletin
		{
			get { return this.GuidPropertyValue(this.Model.IdBulletinProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBulletinProperty, value); }
		}

		private new BulletinDonneeExterneModel Model
		{
			get { return (BulletinDonneeExterneModel) this.GetFactory(); }
		}
	}
}
