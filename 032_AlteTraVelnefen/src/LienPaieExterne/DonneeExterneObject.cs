/*
 * Abstract base for external data entries that carry a code and a value held in three forms: a
 * nullable long, a raw object and a UbiVariant. Concrete subclasses supply the owner key and the
 * instantiable factory.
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
	public abstract partial class DonneeExterneObject : AlteTra.Velnefen.Main.PaieObject, IDonneeExterne
	{
		[Serializable()]
		public new class Factory : DonneeExterneModel
		{
			/// <summary>
			/// Unlike the concrete factories, this one passes no interface name and sets no
			/// Context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DonneeExterneObject))
			{
			}

			/// <summary>
			/// Always throws, so instances can only come from subclass factories.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				throw new UbiException("Can't create an instance of abstract class 'DonneeExterneObject'");
			}

			/// <summary>
			/// Abstract with a protected constructor, so only subclass contexts can build it.
			/// </summary>
			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(DonneeExterneModel model) : base(model)
				{
				}
			}
		}

		protected DonneeExterneObject(DonneeExterneModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public System.Nullable<long> ValeurDomaine
		{
			get { return (System.Nullable<long>) this.GetPropertyValue(this.Model.ValeurDomaineProperty); }
			set { this.SetPropertyValue(this.Model.ValeurDomaineProperty, value); }
		}

		public object ValeurStockee
		{
			get { return this.GetPropertyValue(this.Model.ValeurStockeeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurStockeeProperty, value); }
		}

		/// <summary>
		/// Valeur, ValeurStockee and ValeurDomaine are separate slots; this class does not keep
		/// them in sync.
		/// </summary>
		public Valdera.Kernel.Core.UbiVariant Valeur
		{
			get { return (Valdera.Kernel.Core.UbiVariant) this.GetPropertyValue(this.Model.ValeurProperty); }
			set { this.SetPropertyValue(this.Model.ValeurProperty, value); }
		}

		private new DonneeExterneModel Model
		{
			get { return (DonneeExterneModel) this.GetFactory(); }
		}
	}
}
