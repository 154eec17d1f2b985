/*
 * Holds one declaration line as a flat set of typed fields: strings, a period as two UbiDate
 * values, a decimal total, an int order number, and seven numbered calculation slots. Each slot is
 * a type string, a nullable decimal value and a label. Every getter and setter goes through the
 * inherited property store, keyed by a descriptor taken from LigneMSAEtablissementModel via the
 * private Model property. Nearly every field has an Initial twin under its own descriptor.
 * Instances come only from Factory.NewInstance, which hands the factory to the private constructor
 * as the model.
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
	public sealed partial class LigneMSAEtablissementObject : AlteTra.Velnefen.DeclarationMSA.LigneMSAAncetreObject, ILigneMSAEtablissement
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSAEtablissementModel
		{
			/// <summary>
			/// Hands the base the PaieModel, this class's type and the interface name string
			/// "ILigneMSAEtablissement"; the string is not checked by the compiler, so renaming the
			/// interface means editing it here by hand.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSAEtablissementObject), "ILigneMSAEtablissement")
			{
				// Runs after the base constructor, so the FactoryContext is built around an
				// initialised factory, and the base constructor itself cannot rely on Context
				// being set.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The only way to build this object, because its constructor is private; the
				// factory passes itself, which is the value the Model property later casts back.
				return new LigneMSAEtablissementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSAAncetreObject.Factory.FactoryContext
			{
				/// <summary>
				/// Only forwards the model to the LigneMSAAncetreObject context constructor and
				/// adds no state of its own.
				/// </summary>
				internal FactoryContext(LigneMSAEtablissementModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so only this class and its nested Factory can construct a line; no fields are
		/// declared here, and every value below lives in the inherited property store.
		/// </summary>
		private LigneMSAEtablissementObject(LigneMSAEtablissementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string IdentifiantEtablissement
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantEtablissementProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantEtablissementProperty, value); }
		}

		public string CodeActiviteProfessionnelle
		{
			get { return this.StringPropertyValue(this.Model.CodeActiviteProfessionnelleProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeActiviteProfessionnelleProperty, value); }
		}

		/// <summary>
		/// UniteGestionMSA is also declared on the salary line types, and each class reads it
		/// through its own model's descriptor.
		/// </summary>
		public string UniteGestionMSA
		{
			get { return this.StringPropertyValue(this.Model.UniteGestionMSAProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteGestionMSAProperty, value); }
		}

		/// <summary>
		/// Start and end of the period are set separately and each setter writes only its own date,
		/// so keeping the start before the end is up to the caller.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateDebutPeriode
		{
			get { return this.DatePropertyValue(this.Model.DateDebutPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutPeriodeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinPeriode
		{
			get { return this.DatePropertyValue(this.Model.DateFinPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPeriodeProperty, value); }
		}

		/// <summary>
		/// Unlike the ValeurElementCalcul fields, the total is a plain decimal read through
		/// DecimalPropertyValue, so it cannot report "no value"; what an unset total reads as
		/// depends on that helper.
		/// </summary>
		public decimal TotalSalaires
		{
			get { return this.DecimalPropertyValue(this.Model.TotalSalairesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TotalSalairesProperty, value); }
		}

		/// <summary>
		/// This is the first of seven numbered slots. Slot N is the trio TypeElementCalculN,
		/// ValeurElementCalculN and LibelleElementCalculN, each with its own descriptor. Filling a
		/// slot means using the same index for all three properties.
		/// </summary>
		public string TypeElementCalcul1
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul1Property); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul1Property, value); }
		}

		/// <summary>
		/// Unboxes the stored object straight to decimal?: a stored null yields null and a boxed
		/// 12.5m yields 12.5. A boxed int or double throws InvalidCastException, because unboxing
		/// needs the exact decimal type. The same holds for every ValeurElementCalcul slot.
		/// </summary>
		public System.Nullable<decimal> ValeurElementCalcul1
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul1Property); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul1Property, value); }
		}

		public string TypeElementCalcul2
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul2Property); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul2Property, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul2
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul2Property); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul2Property, value); }
		}

		public string TypeElementCalcul3
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul3Property); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul3Property, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul3
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul3Property); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul3Property, value); }
		}

		public string TypeElementCalcul4
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul4Property); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul4Property, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul4
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul4Property); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul4Property, value); }
		}

		public string TypeElementCalcul5
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul5Property); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul5Property, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul5
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul5Property); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul5Property, value); }
		}

		public string TypeElementCalcul6
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul6Property); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul6Property, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul6
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul6Property); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul6Property, value); }
		}

		public string TypeElementCalcul7
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul7Property); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul7Property, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul7
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul7Property); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul7Property, value); }
		}

		/// <summary>
		/// Nullable int, read by unboxing like the slot values: a boxed 25 gives 25 and null gives
		/// null, while a boxed long or decimal throws InvalidCastException.
		/// </summary>
		public System.Nullable<int> EffectifCICE
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.EffectifCICEProperty); }
			set { this.SetPropertyValue(this.Model.EffectifCICEProperty, value); }
		}

		/// <summary>
		/// Code and RaisonSociale use this line's own descriptors on LigneMSAEtablissementModel,
		/// separate from same-named fields on other line types such as
		/// LigneMSAEntrepriseObject.RaisonSociale.
		/// </summary>
		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string RaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonSocialeProperty, value); }
		}

		/// <summary>
		/// Labels for the seven slots; in these accessors a label is matched to its type and value
		/// only by the shared index, e.g. LibelleElementCalcul3 with TypeElementCalcul3 and
		/// ValeurElementCalcul3.
		/// </summary>
		public string LibelleElementCalcul1
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul1Property); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul1Property, value); }
		}

		public string LibelleElementCalcul2
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul2Property); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul2Property, value); }
		}

		public string LibelleElementCalcul3
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul3Property); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul3Property, value); }
		}

		public string LibelleElementCalcul4
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul4Property); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul4Property, value); }
		}

		public string LibelleElementCalcul5
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul5Property); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul5Property, value); }
		}

		public string LibelleElementCalcul6
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul6Property); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul6Property, value); }
		}

		public string LibelleElementCalcul7
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul7Property); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul7Property, value); }
		}

		/// <summary>
		/// From here on every field is an Initial twin of a current field above. Each twin is read
		/// and written through its own descriptor, and these accessors never copy between the two.
		/// Updating a current value leaves its twin unchanged unless the caller sets both.
		/// </summary>
		public string CodeInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeInitialProperty, value); }
		}

		public string CodeActiviteProfessionnelleInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeActiviteProfessionnelleInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeActiviteProfessionnelleInitialProperty, value); }
		}

		/// <summary>
		/// Initial period dates are kept apart from DateDebutPeriode and DateFinPeriode, so the
		/// first and the current period can be read back side by side.
		/// </summary>
		public Valdera.Kernel.DateTime.UbiDate DateDebutPeriodeInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateDebutPeriodeInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutPeriodeInitialeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateFinPeriodeInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateFinPeriodeInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPeriodeInitialeProperty, value); }
		}

		/// <summary>
		/// Same unboxing rule as EffectifCICE: the stored value must be a boxed int or null.
		/// </summary>
		public System.Nullable<int> EffectifCICEInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.EffectifCICEInitialProperty); }
			set { this.SetPropertyValue(this.Model.EffectifCICEInitialProperty, value); }
		}

		public string IdentifiantEtablissementInitial
		{
			get { return this.StringPropertyValue(this.Model.IdentifiantEtablissementInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.IdentifiantEtablissementInitialProperty, value); }
		}

		public string LibelleElementCalcul1Initial
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul1InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul1InitialProperty, value); }
		}

		public string LibelleElementCalcul2Initial
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul2InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul2InitialProperty, value); }
		}

		public string LibelleElementCalcul3Initial
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul3InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul3InitialProperty, value); }
		}

		public string LibelleElementCalcul4Initial
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul4InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul4InitialProperty, value); }
		}

		public string LibelleElementCalcul5Initial
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul5InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul5InitialProperty, value); }
		}

		public string LibelleElementCalcul6Initial
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul6InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul6InitialProperty, value); }
		}

		public string LibelleElementCalcul7Initial
		{
			get { return this.StringPropertyValue(this.Model.LibelleElementCalcul7InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleElementCalcul7InitialProperty, value); }
		}

		public string RaisonSocialeInitiale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonSocialeInitialeProperty, value); }
		}

		/// <summary>
		/// Non-nullable like TotalSalaires, so it goes through DecimalPropertyValue rather than an
		/// unboxing cast.
		/// </summary>
		public decimal TotalSalairesInitial
		{
			get { return this.DecimalPropertyValue(this.Model.TotalSalairesInitialProperty); }
			set { this.SetDecimalPropertyValue(this.Model.TotalSalairesInitialProperty, value); }
		}

		public string TypeElementCalcul1Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul1InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul1InitialProperty, value); }
		}

		public string TypeElementCalcul2Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul2InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul2InitialProperty, value); }
		}

		public string TypeElementCalcul3Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul3InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul3InitialProperty, value); }
		}

		public string TypeElementCalcul4Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul4InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul4InitialProperty, value); }
		}

		public string TypeElementCalcul5Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul5InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul5InitialProperty, value); }
		}

		public string TypeElementCalcul6Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul6InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul6InitialProperty, value); }
		}

		public string TypeElementCalcul7Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul7InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul7InitialProperty, value); }
		}

		/// <summary>
		/// UniteGestionMSAInitiale and the ValeurElementCalculNInitiale fields end in Initiale
		/// while the other twins end in Initial, so search for both endings when looking for a
		/// twin.
		/// </summary>
		public string UniteGestionMSAInitiale
		{
			get { return this.StringPropertyValue(this.Model.UniteGestionMSAInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteGestionMSAInitialeProperty, value); }
		}

		/// <summary>
		/// Initial slot values unbox exactly like ValeurElementCalcul1 to 7: only null or a boxed
		/// decimal can be read.
		/// </summary>
		public System.Nullable<decimal> ValeurElementCalcul1Initiale
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul1InitialeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul1InitialeProperty, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul2Initiale
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul2InitialeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul2InitialeProperty, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul3Initiale
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul3InitialeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul3InitialeProperty, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul4Initiale
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul4InitialeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul4InitialeProperty, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul5Initiale
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul5InitialeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul5InitialeProperty, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul6Initiale
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul6InitialeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul6InitialeProperty, value); }
		}

		public System.Nullable<decimal> ValeurElementCalcul7Initiale
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.ValeurElementCalcul7InitialeProperty); }
			set { this.SetPropertyValue(this.Model.ValeurElementCalcul7InitialeProperty, value); }
		}

		/// <summary>
		/// A plain int read through IntPropertyValue, so it has no null state, unlike EffectifCICE,
		/// and it has no Initial twin.
		/// </summary>
		public int NumeroOrdre
		{
			get { return this.IntPropertyValue(this.Model.NumeroOrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroOrdreProperty, value); }
		}

		private new LigneMSAEtablissementModel Model
		{
			// Hides the base Model so descriptor lookups here are typed; the cast throws
			// InvalidCastException if GetFactory returns something other than a
			// LigneMSAEtablissementModel.
			get { return (LigneMSAEtablissementModel) this.GetFactory(); }
		}
	}
}
