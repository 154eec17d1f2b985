/*
 * Typed wrapper over a general-settings entry made of an element id, a key, a domain value, a
 * stored value, a variant value and a factory-type string. All values are kept by PaieObject under
 * descriptors on the ParametresGenerauxModel factory. VariantValueEquals compares the Valeur
 * property with a caller's variant.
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
	public sealed partial class ParametresGenerauxObject : AlteTra.Velnefen.Main.PaieObject, IParametresGeneraux
	{
		/// <summary>
		/// Uses the static object.Equals, which returns true when both sides are the same reference
		/// or both are null, and false when exactly one is null. Otherwise it defers to Valeur's
		/// own Equals.
		/// </summary>
		public bool VariantValueEquals(Valdera.Kernel.Core.UbiVariant variant)
		{
			return Equals(Valeur, variant);
		}

		[Serializable()]
		public new sealed partial class Factory : ParametresGenerauxModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ParametresGenerauxObject), "IParametresGeneraux")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ParametresGenerauxObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ParametresGenerauxModel model) : base(model)
				{
				}
			}
		}

		private ParametresGenerauxObject(ParametresGenerauxModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public System.Guid IdElement
		{
			get { return this.GuidPropertyValue(this.Model.IdElementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdElementProperty, value); }
		}

		public string Key
		{
			get { return this.StringPropertyValue(this.Model.KeyProperty); }
			set { this.SetStringPropertyValue(this.Model.KeyProperty, value); }
		}

		/// <summary>
		/// The cast unboxes whatever the base returns: a null stored value yields a null result,
		/// while a boxed type other than long throws InvalidCastException.
		/// </summary>
		public System.Nullable<long> ValeurDomaine
		{
			get { return (System.Nullable<long>) this.GetPropertyValue(this.Model.ValeurDomaineProperty); }
			set { this.SetPropertyValue(this.Model.ValeurDomaineProperty, value); }
		}

		/// <summary>
		/// Returned untyped, exactly as the base stores it. Callers must cast it themselves.
		/// </summary>
		public object ValeurStockee
		{
			get { return this.GetPropertyValue(this.Model.ValeurStockeeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurStockeeProperty, value); }
		}

		/// <summary>
		/// The getter casts the untyped stored value to UbiVariant, so a stored value of any other
		/// type fails here, not when it was set.
		/// </summary>
		public Valdera.Kernel.Core.UbiVariant Valeur
		{
			get { return (Valdera.Kernel.Core.UbiVariant) this.GetPropertyValue(this.Model.ValeurProperty); }
			set { this.SetPropertyValue(this.Model.ValeurProperty, value); }
		}

		public string TypeFactory
		{
			get { return this.StringPropertyValue(this.Model.TypeFactoryProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeFactoryProperty, value); }
		}

		private new ParametresGenerauxModel Model
		{
			get { return (ParametresGenerauxModel) this.GetFactory(); }
		}
	}
}
