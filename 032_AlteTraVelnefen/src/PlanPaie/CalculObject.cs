/*
 * Base for calculation objects, holding a code, a label, a short label, an initialisation month
 * and a reset-on-exit flag in model property slots. The class is abstract, and so is its factory
 * context, so only derived types with their own factories produce instances.
 */
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.PlanPaie
{
	[Serializable()]
	public abstract partial class CalculObject : AlteTra.Velnefen.Main.PaieObject, ICalcul
	{
		[Serializable()]
		public new class Factory : CalculModel
		{
			/// <summary>
			/// Unlike the concrete factories, this one passes no interface name and sets no
			/// Context.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(CalculObject))
			{
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Any request to create this abstract type fails with a UbiException, so instances
				// always come from derived factories.
				throw new UbiException("Can't create an instance of abstract class 'CalculObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(CalculModel model) : base(model)
				{
				}
			}
		}

		protected CalculObject(CalculModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public MoisEnum MoisInitialisation
		{
			get { return (MoisEnum) this.EnumPropertyValue(this.Model.MoisInitialisationProperty); }
			set { this.SetEnumPropertyValue(this.Model.MoisInitialisationProperty, value); }
		}

		public bool ReinitialisationSortieDuSalarie
		{
			get { return this.BooleanPropertyValue(this.Model.ReinitialisationSortieDuSalarieProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ReinitialisationSortieDuSalarieProperty, value); }
		}

		/// <summary>
		/// Routed through a protected virtual property, so a derived class can replace how the
		/// short label is stored or computed.
		/// </summary>
		public string LibelleCourt
		{
			get { return LibelleCourtImplementation; }
			set { LibelleCourtImplementation = value; }
		}

		protected virtual string LibelleCourtImplementation
		{
			get { return this.StringPropertyValue(this.Model.LibelleCourtProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleCourtProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory back to CalculModel. A derived factory must therefore be a CalculModel
		/// subtype.
		/// </summary>
		private new CalculModel Model
		{
			get { return (CalculModel) this.GetFactory(); }
		}
	}
}
