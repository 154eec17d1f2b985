/*
 * Holds one declaration line on top of what LigneMSASalarieObject provides: a period, an activity
 * period and ten numbered FacteurRisque strings, each with an Initial twin. All accessors go
 * through the inherited property store. They use descriptors from
 * LigneMSAFacteurRisquePenibiliteModel, obtained by casting the factory. The nested Factory
 * registers the type and interface name and is the only creator, through NewInstance. Its
 * FactoryContext chains to the LigneMSASalarieObject context.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class LigneMSAFacteurRisquePenibiliteObject : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject, ILigneMSAFacteurRisquePenibilite
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSAFacteurRisquePenibiliteModel
		{
			/// <summary>
			/// Registers this class's type and the interface name string
			/// "ILigneMSAFacteurRisquePenibilite" with the base; the string is not
			/// compiler-checked, so a rename of the interface must be mirrored here.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSAFacteurRisquePenibiliteObject), "ILigneMSAFacteurRisquePenibilite")
			{
				// Set after the base constructor completes, so the context wraps an initialised
				// factory and base construction cannot use it.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passes the factory as the model, which is the object the private Model property
				// later casts back to LigneMSAFacteurRisquePenibiliteModel.
				return new LigneMSAFacteurRisquePenibiliteObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject.Factory.FactoryContext
			{
				internal FactoryContext(LigneMSAFacteurRisquePenibiliteModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private: construction is only reachable through Factory.NewInstance, and the body adds
		/// nothing beyond the LigneMSASalarieObject constructor.
		/// </summary>
		private LigneMSAFacteurRisquePenibiliteObject(LigneMSAFacteurRisquePenibiliteModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string UniteGestionMSA
		{
			get { return this.StringPropertyValue(this.Model.UniteGestionMSAProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteGestionMSAProperty, value); }
		}

		public string UniteGestionMSAInitiale
		{
			get { return this.StringPropertyValue(this.Model.UniteGestionMSAInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteGestionMSAInitialeProperty, value); }
		}

		/// <summary>
		/// Two date ranges are kept, the period here and the activity period below, each with
		/// Initial twins. Every setter writes only its own descriptor, so start-before-end order is
		/// up to the caller.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateDebutPeriode
		{
			get { return this.DatePropertyValue(this.Model.DateDebutPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutPeriodeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateDebutPeriodeInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateDebutPeriodeInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutPeriodeInitialeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinPeriode
		{
			get { return this.DatePropertyValue(this.Model.DateFinPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPeriodeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinPeriodeInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateFinPeriodeInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPeriodeInitialeProperty, value); }
		}

		/// <summary>
		/// The activity dates are separate from DateDebutPeriode and DateFinPeriode. Nothing in
		/// these accessors ties one range to the other, so an activity range outside the period is
		/// stored as given.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateDebutActivitePenibilite
		{
			get { return this.DatePropertyValue(this.Model.DateDebutActivitePenibiliteProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutActivitePenibiliteProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateDebutActivitePenibiliteInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateDebutActivitePenibiliteInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutActivitePenibiliteInitialeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinActivitePenibilite
		{
			get { return this.DatePropertyValue(this.Model.DateFinActivitePenibiliteProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinActivitePenibiliteProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinActivitePenibiliteInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateFinActivitePenibiliteInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinActivitePenibiliteInitialeProperty, value); }
		}

		/// <summary>
		/// There are ten factor slots, each a plain string with an Initial twin. Slots are
		/// addressed only by their numbered property, so code that handles all of them must name
		/// FacteurRisque1 through FacteurRisque10 one by one.
		/// </summary>
		public string FacteurRisque1
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque1Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque1Property, value); }
		}

		/// <summary>
		/// Here current and Initial fields alternate pair by pair, whereas the other line types
		/// list every current field before the Initial block.
		/// </summary>
		public string FacteurRisque1Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque1InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque1InitialProperty, value); }
		}

		public string FacteurRisque2
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque2Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque2Property, value); }
		}

		public string FacteurRisque2Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque2InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque2InitialProperty, value); }
		}

		public string FacteurRisque3
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque3Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque3Property, value); }
		}

		public string FacteurRisque3Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque3InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque3InitialProperty, value); }
		}

		public string FacteurRisque4
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque4Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque4Property, value); }
		}

		public string FacteurRisque4Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque4InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque4InitialProperty, value); }
		}

		public string FacteurRisque5
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque5Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque5Property, value); }
		}

		public string FacteurRisque5Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque5InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque5InitialProperty, value); }
		}

		public string FacteurRisque6
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque6Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque6Property, value); }
		}

		public string FacteurRisque6Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque6InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque6InitialProperty, value); }
		}

		public string FacteurRisque7
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque7Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque7Property, value); }
		}

		public string FacteurRisque7Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque7InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque7InitialProperty, value); }
		}

		public string FacteurRisque8
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque8Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque8Property, value); }
		}

		public string FacteurRisque8Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque8InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque8InitialProperty, value); }
		}

		public string FacteurRisque9
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque9Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque9Property, value); }
		}

		public string FacteurRisque9Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque9InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque9InitialProperty, value); }
		}

		/// <summary>
		/// This is the last slot. An eleventh would need a new pair of properties here and matching
		/// descriptors on LigneMSAFacteurRisquePenibiliteModel.
		/// </summary>
		public string FacteurRisque10
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque10Property); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque10Property, value); }
		}

		public string FacteurRisque10Initial
		{
			get { return this.StringPropertyValue(this.Model.FacteurRisque10InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.FacteurRisque10InitialProperty, value); }
		}

		private new LigneMSAFacteurRisquePenibiliteModel Model
		{
			// The cast throws InvalidCastException if GetFactory yields anything other than a
			// LigneMSAFacteurRisquePenibiliteModel; the new keyword hides the base Model so
			// lookups here see the derived descriptors.
			get { return (LigneMSAFacteurRisquePenibiliteModel) this.GetFactory(); }
		}
	}
}
