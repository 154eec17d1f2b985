/*
 * Exposes one remuneration line of a declaration as typed properties. Each property reads and
 * writes a value in the inherited property store through a descriptor taken from the model. The
 * nested Factory is itself that model: its constructor registers the object type and an interface
 * name and installs its FactoryContext. Because the object constructor is private,
 * Factory.NewInstance is the only way to build an object. The fields form four numbered
 * remuneration slots plus a period, and each field is paired with a separately stored ...Initial
 * value that the accessors never link to it.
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
	public sealed partial class LigneMSARemunerationSalaires2Object : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject, ILigneMSARemunerationSalaires2
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSARemunerationSalaires2Model
		{
			/// <summary>
			/// Passes the shared PaieModel, the concrete object type and the interface name up to
			/// the model base. The constructor is internal, so these factories are built only
			/// inside this assembly.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSARemunerationSalaires2Object), "ILigneMSARemunerationSalaires2")
			{
				// The context is created after the base constructor has run, so it wraps a factory
				// whose base state is already set up. FactoryContext takes the model type, which
				// this factory is.
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Every instance built here gets this factory as its model, and the private Model
			/// property at the end of the class casts back to it.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new LigneMSARemunerationSalaires2Object(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject.Factory.FactoryContext
			{
				/// <summary>
				/// Only forwards the model to the parent context; being internal, it is built only
				/// by the factory above.
				/// </summary>
				internal FactoryContext(LigneMSARemunerationSalaires2Model model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so objects exist only through Factory.NewInstance. The model is handed up to
		/// LigneMSASalarieObject, which casts the same factory to its own model type for the
		/// inherited identity fields.
		/// </summary>
		private LigneMSARemunerationSalaires2Object(LigneMSARemunerationSalaires2Model model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// String fields go through the dedicated string helpers instead of GetPropertyValue, so no
		/// cast is needed and the base helpers decide what an unset value returns.
		/// </summary>
		public string UniteGestionMSA
		{
			get { return this.StringPropertyValue(this.Model.UniteGestionMSAProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteGestionMSAProperty, value); }
		}

		/// <summary>
		/// DateDebutPeriode and DateFinPeriode are stored independently, and nothing in these
		/// setters checks that the start comes before the end.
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
		/// Slot 1 of four: TypeRemuneration, TauxMajoration, NbHeuresSupplementaires and
		/// MontantRemuneration share a suffix from 1 to 4 to group one remuneration. Each is still
		/// its own property and can be set without the others.
		/// </summary>
		public string TypeRemuneration1
		{
			get { return this.StringPropertyValue(this.Model.TypeRemuneration1Property); }
			set { this.SetStringPropertyValue(this.Model.TypeRemuneration1Property, value); }
		}

		/// <summary>
		/// Nullable numbers use the untyped GetPropertyValue and an unboxing cast. A stored null
		/// gives null and a boxed decimal gives its value, but a boxed value of another type, such
		/// as an int 5, throws InvalidCastException, so the store has to hold exactly what the
		/// decimal? setter put there.
		/// </summary>
		public System.Nullable<decimal> TauxMajoration1
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.TauxMajoration1Property); }
			set { this.SetPropertyValue(this.Model.TauxMajoration1Property, value); }
		}

		public System.Nullable<decimal> TauxMajoration2
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.TauxMajoration2Property); }
			set { this.SetPropertyValue(this.Model.TauxMajoration2Property, value); }
		}

		/// <summary>
		/// Held as int?, so hour counts are whole numbers only; a value such as 7.5 cannot be
		/// represented here.
		/// </summary>
		public System.Nullable<int> NbHeuresSupplementaires1
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresSupplementaires1Property); }
			set { this.SetPropertyValue(this.Model.NbHeuresSupplementaires1Property, value); }
		}

		public System.Nullable<decimal> MontantRemuneration1
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantRemuneration1Property); }
			set { this.SetPropertyValue(this.Model.MontantRemuneration1Property, value); }
		}

		public string TypeRemuneration2
		{
			get { return this.StringPropertyValue(this.Model.TypeRemuneration2Property); }
			set { this.SetStringPropertyValue(this.Model.TypeRemuneration2Property, value); }
		}

		public System.Nullable<int> NbHeuresSupplementaires2
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresSupplementaires2Property); }
			set { this.SetPropertyValue(this.Model.NbHeuresSupplementaires2Property, value); }
		}

		public System.Nullable<decimal> MontantRemuneration2
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantRemuneration2Property); }
			set { this.SetPropertyValue(this.Model.MontantRemuneration2Property, value); }
		}

		public string TypeRemuneration3
		{
			get { return this.StringPropertyValue(this.Model.TypeRemuneration3Property); }
			set { this.SetStringPropertyValue(this.Model.TypeRemuneration3Property, value); }
		}

		public System.Nullable<decimal> TauxMajoration3
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.TauxMajoration3Property); }
			set { this.SetPropertyValue(this.Model.TauxMajoration3Property, value); }
		}

		public System.Nullable<int> NbHeuresSupplementaires3
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresSupplementaires3Property); }
			set { this.SetPropertyValue(this.Model.NbHeuresSupplementaires3Property, value); }
		}

		public System.Nullable<decimal> MontantRemuneration3
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantRemuneration3Property); }
			set { this.SetPropertyValue(this.Model.MontantRemuneration3Property, value); }
		}

		public string TypeRemuneration4
		{
			get { return this.StringPropertyValue(this.Model.TypeRemuneration4Property); }
			set { this.SetStringPropertyValue(this.Model.TypeRemuneration4Property, value); }
		}

		/// <summary>
		/// PourcHeuresSupplementaires is a single int? that is not numbered by slot, even though it
		/// is declared among the slot-4 fields. Like the hour counts, it holds only whole numbers.
		/// </summary>
		public System.Nullable<int> PourcHeuresSupplementaires
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.PourcHeuresSupplementairesProperty); }
			set { this.SetPropertyValue(this.Model.PourcHeuresSupplementairesProperty, value); }
		}

		public System.Nullable<int> NbHeuresSupplementaires4
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresSupplementaires4Property); }
			set { this.SetPropertyValue(this.Model.NbHeuresSupplementaires4Property, value); }
		}

		public System.Nullable<decimal> MontantRemuneration4
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantRemuneration4Property); }
			set { this.SetPropertyValue(this.Model.MontantRemuneration4Property, value); }
		}

		/// <summary>
		/// From here on, each current field has an ...Initial twin of the same type stored under
		/// its own descriptor. Setting one never changes the other, so copying or comparing the two
		/// is left to callers.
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
		/// Initial amounts use the same unboxing cast as the current ones, so only null or a boxed
		/// decimal can be read back.
		/// </summary>
		public System.Nullable<decimal> MontantRemuneration1Initial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantRemuneration1InitialProperty); }
			set { this.SetPropertyValue(this.Model.MontantRemuneration1InitialProperty, value); }
		}

		public System.Nullable<decimal> MontantRemuneration2Initial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantRemuneration2InitialProperty); }
			set { this.SetPropertyValue(this.Model.MontantRemuneration2InitialProperty, value); }
		}

		public System.Nullable<decimal> MontantRemuneration3Initial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantRemuneration3InitialProperty); }
			set { this.SetPropertyValue(this.Model.MontantRemuneration3InitialProperty, value); }
		}

		public System.Nullable<decimal> MontantRemuneration4Initial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.MontantRemuneration4InitialProperty); }
			set { this.SetPropertyValue(this.Model.MontantRemuneration4InitialProperty, value); }
		}

		public System.Nullable<int> NbHeuresSupplementaires1Initial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresSupplementaires1InitialProperty); }
			set { this.SetPropertyValue(this.Model.NbHeuresSupplementaires1InitialProperty, value); }
		}

		public System.Nullable<int> NbHeuresSupplementaires2Initial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresSupplementaires2InitialProperty); }
			set { this.SetPropertyValue(this.Model.NbHeuresSupplementaires2InitialProperty, value); }
		}

		public System.Nullable<int> NbHeuresSupplementaires3Initial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresSupplementaires3InitialProperty); }
			set { this.SetPropertyValue(this.Model.NbHeuresSupplementaires3InitialProperty, value); }
		}

		public System.Nullable<int> NbHeuresSupplementaires4Initial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NbHeuresSupplementaires4InitialProperty); }
			set { this.SetPropertyValue(this.Model.NbHeuresSupplementaires4InitialProperty, value); }
		}

		public System.Nullable<int> PourcHeuresSupplementairesInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.PourcHeuresSupplementairesInitialProperty); }
			set { this.SetPropertyValue(this.Model.PourcHeuresSupplementairesInitialProperty, value); }
		}

		public System.Nullable<decimal> TauxMajoration1Initial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.TauxMajoration1InitialProperty); }
			set { this.SetPropertyValue(this.Model.TauxMajoration1InitialProperty, value); }
		}

		public System.Nullable<decimal> TauxMajoration2Initial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.TauxMajoration2InitialProperty); }
			set { this.SetPropertyValue(this.Model.TauxMajoration2InitialProperty, value); }
		}

		public System.Nullable<decimal> TauxMajoration3Initial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.TauxMajoration3InitialProperty); }
			set { this.SetPropertyValue(this.Model.TauxMajoration3InitialProperty, value); }
		}

		/// <summary>
		/// TauxMajoration4 completes the fourth slot. It is declared apart from TypeRemuneration4,
		/// NbHeuresSupplementaires4 and MontantRemuneration4 but reads and writes the same way as
		/// slots 1 to 3.
		/// </summary>
		public System.Nullable<decimal> TauxMajoration4
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.TauxMajoration4Property); }
			set { this.SetPropertyValue(this.Model.TauxMajoration4Property, value); }
		}

		public System.Nullable<decimal> TauxMajoration4Initial
		{
			get { return (System.Nullable<decimal>) this.GetPropertyValue(this.Model.TauxMajoration4InitialProperty); }
			set { this.SetPropertyValue(this.Model.TauxMajoration4InitialProperty, value); }
		}

		/// <summary>
		/// The initial remuneration types mirror TypeRemuneration1 to 4 and go through the same
		/// string helpers.
		/// </summary>
		public string TypeRemuneration1Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeRemuneration1InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeRemuneration1InitialProperty, value); }
		}

		public string TypeRemuneration2Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeRemuneration2InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeRemuneration2InitialProperty, value); }
		}

		public string TypeRemuneration3Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeRemuneration3InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeRemuneration3InitialProperty, value); }
		}

		public string TypeRemuneration4Initial
		{
			get { return this.StringPropertyValue(this.Model.TypeRemuneration4InitialProperty); }
			set { this.SetStringPropertyValue(this.Model.TypeRemuneration4InitialProperty, value); }
		}

		public string UniteGestionMSAInitial
		{
			get { return this.StringPropertyValue(this.Model.UniteGestionMSAInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteGestionMSAInitialProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with the same name. Inside this class, Model yields the concrete
		/// model type so that its ...Property descriptors are reachable, while inherited members
		/// keep using their own Model.
		/// </summary>
		private new LigneMSARemunerationSalaires2Model Model
		{
			// The cast holds because NewInstance always passes this class's Factory, which derives
			// from LigneMSARemunerationSalaires2Model. An object bound to any other factory type
			// would throw InvalidCastException here on its first property access.
			get { return (LigneMSARemunerationSalaires2Model) this.GetFactory(); }
		}
	}
}
