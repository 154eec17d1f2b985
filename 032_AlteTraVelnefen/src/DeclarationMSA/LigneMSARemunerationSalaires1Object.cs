/*
 * Holds one line on top of LigneMSASalarieObject: a period, whole-number day and hour counts and
 * five numbered calculation slots. It also holds string flags prefixed Top, a nullable
 * MontantSMIC, a nullable PourcExoTO and an order number. Each slot pairs a type string and a
 * nullable decimal value with a label. Each value goes through the inherited property store under
 * a descriptor from LigneMSARemunerationSalaires1Model, reached via the private Model property.
 * Almost every value has an Initial twin. Objects are created only through the nested Factory's
 * NewInstance.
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
	public sealed partial class LigneMSARemunerationSalaires1Object : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject, ILigneMSARemunerationSalaires1
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSARemunerationSalaires1Model
		{
			/// <summary>
			/// Passes this class's type and the interface name "ILigneMSARemunerationSalaires1";
			/// the string must be kept in step with the interface name by hand.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSARemunerationSalaires1Object), "ILigneMSARemunerationSalaires1")
			{
				// Assigned only after the base constructor has finished, so the context sees a
				// complete factory.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// The sole construction path, since the constructor is private; handing over the
				// factory is what the Model cast relies on.
				return new LigneMSARemunerationSalaires1Object(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject.Factory.FactoryContext
			{
				internal FactoryContext(LigneMSARemunerationSalaires1Model model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Only forwards to LigneMSASalarieObject; all data below lives in the inherited property
		/// store.
		/// </summary>
		private LigneMSARemunerationSalaires1Object(LigneMSARemunerationSalaires1Model model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Each period bound has its own setter and descriptor, so setting DateDebutPeriode does
		/// not move DateFinPeriode; keeping start before end is the caller's job.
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
		/// The Top flags are typed as string, not bool, so the property type allows any text; the
		/// accepted values are set by whatever fills or reads them.
		/// </summary>
		public string TopNeutralisationPlafond
		{
			get { return this.StringPropertyValue(this.Model.TopNeutralisationPlafondProperty); }
			set { this.SetStringPropertyValue(this.Model.TopNeutralisationPlafondProperty, value); }
		}

		/// <summary>
		/// Whole days as int?: unboxing needs a boxed int or null, so a stored 21 reads as 21 while
		/// a stored 21m decimal throws InvalidCastException.
		/// </summary>
		public System.Nullable<int> NbJoursTravaillesPeriode
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbJoursTravaillesPeriodeProperty); }
			set { this.SetPropertyValue(this.Model.NbJoursTravaillesPeriodeProperty, value); }
		}

		/// <summary>
		/// Hours are also int?, so a count such as 151.67 cannot be held exactly; only whole
		/// numbers fit, and a boxed decimal throws on read.
		/// </summary>
		public System.Nullable<int> NbHeuresPeriode
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresPeriodeProperty); }
			set { this.SetPropertyValue(this.Model.NbHeuresPeriodeProperty, value); }
		}

		/// <summary>
		/// This is the first of five slots, each with TypeElementCalcul, ValeurElementCalcul and
		/// LibelleElementCalcul for indexes 1 to 5. LigneMSAEtablissementObject has seven, so code
		/// shared between the two must not assume seven.
		/// </summary>
		public string TypeElementCalcul1
		{
			get { return this.StringPropertyValue(this.Model.TypeElementCalcul1Property); }
			set { this.SetStringPropertyValue(this.Model.TypeElementCalcul1Property, value); }
		}

		/// <summary>
		/// Unboxed to decimal?: null stays null and a boxed 1200.50m reads as 1200.50, while any
		/// other boxed numeric type throws InvalidCastException.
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

		/// <summary>
		/// TopFillonBonifie and TopSuspensionExoneration are string flags like
		/// TopNeutralisationPlafond, each with an Initial twin in the block below.
		/// </summary>
		public string TopFillonBonifie
		{
			get { return this.StringPropertyValue(this.Model.TopFillonBonifieProperty); }
			set { this.SetStringPropertyValue(this.Model.TopFillonBonifieProperty, value); }
		}

		public string TopSuspensionExoneration
		{
			get { return this.StringPropertyValue(this.Model.TopSuspensionExonerationProperty); }
			set { this.SetStringPropertyValue(this.Model.TopSuspensionExonerationProperty, value); }
		}

		/// <summary>
		/// Nullable, so an absent amount reads as null rather than zero; the store must hold a
		/// boxed decimal, and a boxed double such as 1766.92 would throw on read.
		/// </summary>
		public System.Nullable<decimal> MontantSMIC
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantSMICProperty); }
			set { this.SetPropertyValue(this.Model.MontantSMICProperty, value); }
		}

		/// <summary>
		/// Also declared on LigneMSAFacteurRisquePenibiliteObject and LigneMSAEtablissementObject;
		/// each class reads it through its own model.
		/// </summary>
		public string UniteGestionMSA
		{
			get { return this.StringPropertyValue(this.Model.UniteGestionMSAProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteGestionMSAProperty, value); }
		}

		/// <summary>
		/// Labels pair with slots by index only: LibelleElementCalcul2 goes with TypeElementCalcul2
		/// and ValeurElementCalcul2.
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

		/// <summary>
		/// The Initial block starts here and mirrors every current field except NumeroOrdre. Each
		/// twin has its own descriptor, and no accessor copies between the two.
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

		/// <summary>
		/// Same exact-type unboxing rule as MontantSMIC: null or a boxed decimal only.
		/// </summary>
		public System.Nullable<decimal> MontantSMICInitial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantSMICInitialProperty); }
			set { this.SetPropertyValue(this.Model.MontantSMICInitialProperty, value); }
		}

		/// <summary>
		/// The Initial counts follow the int? rule of NbHeuresPeriode and NbJoursTravaillesPeriode;
		/// these twins end in Initial, while the slot values below end in Initiale.
		/// </summary>
		public System.Nullable<int> NbHeuresPeriodeInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresPeriodeInitialProperty); }
			set { this.SetPropertyValue(this.Model.NbHeuresPeriodeInitialProperty, value); }
		}

		public System.Nullable<int> NbJoursTravaillesPeriodeInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbJoursTravaillesPeriodeInitialProperty); }
			set { this.SetPropertyValue(this.Model.NbJoursTravaillesPeriodeInitialProperty, value); }
		}

		public string TopFillonBonifieInitial
		{
			get { return this.StringPropertyValue(this.Model.TopFillonBonifieInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TopFillonBonifieInitialProperty, value); }
		}

		public string TopNeutralisationPlafondInitial
		{
			get { return this.StringPropertyValue(this.Model.TopNeutralisationPlafondInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TopNeutralisationPlafondInitialProperty, value); }
		}

		public string TopSuspensionExonerationInitial
		{
			get { return this.StringPropertyValue(this.Model.TopSuspensionExonerationInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TopSuspensionExonerationInitialProperty, value); }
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

		public string UniteGestionMSAInitiale
		{
			get { return this.StringPropertyValue(this.Model.UniteGestionMSAInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteGestionMSAInitialeProperty, value); }
		}

		/// <summary>
		/// Initial slot values follow the current slots' rule: only null or a boxed decimal can be
		/// read.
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

		/// <summary>
		/// Nullable decimal with the usual unboxing rule; its Initial twin is named
		/// PourExoTOInitial, without the c, so a search for PourcExoTO alone will not find it.
		/// </summary>
		public System.Nullable<decimal> PourcExoTO
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.PourcExoTOProperty); }
			set { this.SetPropertyValue(this.Model.PourcExoTOProperty, value); }
		}

		public System.Nullable<decimal> PourExoTOInitial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.PourExoTOInitialProperty); }
			set { this.SetPropertyValue(this.Model.PourExoTOInitialProperty, value); }
		}

		/// <summary>
		/// Plain int read through IntPropertyValue, with no null state and no Initial twin.
		/// </summary>
		public int NumeroOrdre
		{
			get { return this.IntPropertyValue(this.Model.NumeroOrdreProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroOrdreProperty, value); }
		}

		private new LigneMSARemunerationSalaires1Model Model
		{
			// Hides the base Model; the cast throws InvalidCastException if the factory is not a
			// LigneMSARemunerationSalaires1Model.
			get { return (LigneMSARemunerationSalaires1Model) this.GetFactory(); }
		}
	}
}
