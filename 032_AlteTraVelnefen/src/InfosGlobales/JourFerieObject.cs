/*
 * Typed wrapper over a holiday record holding a label, a date and a flag. The values are stored by
 * PaieObject under descriptors that the JourFerieModel factory holds. Instances are created only
 * through Factory.NewInstance, because the constructor is private.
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
	public sealed partial class JourFerieObject : AlteTra.Velnefen.Main.PaieObject, IJourFerie
	{
		[Serializable()]
		public new sealed partial class Factory : JourFerieModel
		{
			/// <summary>
			/// Passes the owning PaieModel, the concrete type and the interface name to the base
			/// model, then attaches a FactoryContext. The context is bound to this factory, so it
			/// must be created in the body, after base construction.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(JourFerieObject), "IJourFerie")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new JourFerieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(JourFerieModel model) : base(model)
				{
				}
			}
		}

		private JourFerieObject(JourFerieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		/// <summary>
		/// Dates go through the dedicated DatePropertyValue and SetDatePropertyValue pair rather
		/// than the untyped GetPropertyValue, so the value arrives as UbiDate with no cast here.
		/// </summary>
		public UbiDate Jour
		{
			get { return this.DatePropertyValue(this.Model.JourProperty); }
			set { this.SetDatePropertyValue(this.Model.JourProperty, value); }
		}

		public bool Fixe
		{
			get { return this.BooleanPropertyValue(this.Model.FixeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.FixeProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with a typed view of the factory. Being private, it leaves the base
		/// member visible to outside callers.
		/// </summary>
		private new JourFerieModel Model
		{
			get { return (JourFerieModel) this.GetFactory(); }
		}
	}
}
