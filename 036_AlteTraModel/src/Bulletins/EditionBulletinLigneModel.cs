/*
 * Describes the shape of one line of a bulletin edition as metadata: it declares one UbiProperty
 * descriptor for each value the line carries, for the text and display forms of those values, and
 * for the styling of each cell. The constructor builds every descriptor against this factory with
 * a value domain and flags, marks the computed ones as results, and then runs a user-code hook.
 * Subclasses pass the name and runtime type to the base factory. Collections of these lines come
 * back typed as UbiList<IEditionBulletinLigne>. Object creation is not supported on this model
 * layer and throws.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Bulletins
{
	/// <summary>
	/// Abstract metadata factory for an edition line. Every public field is a readonly property
	/// descriptor assigned once in the constructor, so a subclass can read any of them as soon as
	/// the base constructor has run.
	/// </summary>
	public abstract class EditionBulletinLigneModel : PaieSerializableObject.Factory
	{
		// *** Properties declarations && Constructor
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		/// <summary>
		/// Base and the two rates each have matching String and Display properties plus styling
		/// properties further down. GainSalarial and RetenueSalarial have only this raw decimal
		/// form.
		/// </summary>
		public readonly UbiProperty BaseProperty;
		public readonly UbiProperty TauxSalarialProperty;
		public readonly UbiProperty GainSalarialProperty;
		public readonly UbiProperty RetenueSalarialProperty;
		public readonly UbiProperty TauxPatronalProperty;
		public readonly UbiProperty PartPatronaleProperty;
		public readonly UbiProperty PartSalarialeProperty;
		/// <summary>
		/// Identifier of the owning bulletin, typed with the default Guid domain and read-only.
		/// </summary>
		public readonly UbiProperty IdBulletinProperty;
		/// <summary>
		/// The five String properties are computed results; they exist only for Base, the two rates
		/// and the two shares.
		/// </summary>
		public readonly UbiProperty BaseStringProperty;
		public readonly UbiProperty TauxSalarialStringProperty;
		public readonly UbiProperty PartSalarialeStringProperty;
		public readonly UbiProperty TauxPatronalStringProperty;
		public readonly UbiProperty PartPatronaleStringProperty;
		/// <summary>
		/// TypeLigne is a computed string result, while TypeLigneEnum holds the same kind of
		/// information as a C# enum value and is not marked as a result.
		/// </summary>
		public readonly UbiProperty TypeLigneProperty;
		public readonly UbiProperty TypeLigneEnumProperty;
		public readonly UbiProperty ForceAffichageProperty;
		public readonly UbiProperty NumeroLigneProperty;
		/// <summary>
		/// Display properties cover the label plus the same five numeric columns as the String
		/// properties; all six are computed results.
		/// </summary>
		public readonly UbiProperty LibelleDisplayProperty;
		public readonly UbiProperty BaseDisplayProperty;
		public readonly UbiProperty TauxSalarialDisplayProperty;
		public readonly UbiProperty PartSalarialeDisplayProperty;
		public readonly UbiProperty TauxPatronalDisplayProperty;
		public readonly UbiProperty PartPatronaleDisplayProperty;
		public readonly UbiProperty BackgroundColorProperty;
		/// <summary>
		/// From here on, each of the six displayed cells (Libelle, Base, TauxSalarial,
		/// PartSalariale, TauxPatronal, PartPatronale) gets seven styling results: four borders,
		/// font style, font weight and font size. That makes 42 fields, plus the single
		/// BackgroundColor. A new displayed column would need all seven to keep the set uniform.
		/// </summary>
		public readonly UbiProperty LibelleFontStyleProperty;
		public readonly UbiProperty LibelleFontWeightProperty;
		public readonly UbiProperty LibelleTopBorderStyleProperty;
		public readonly UbiProperty LibelleBottomBorderStyleProperty;
		public readonly UbiProperty LibelleLeftBorderStyleProperty;
		public readonly UbiProperty LibelleRightBorderStyleProperty;
		public readonly UbiProperty PartPatronaleRightBorderStyleProperty;
		public readonly UbiProperty PartPatronaleLeftBorderStyleProperty;
		public readonly UbiProperty PartPatronaleBottomBorderStyleProperty;
		public readonly UbiProperty PartPatronaleTopBorderStyleProperty;
		public readonly UbiProperty PartSalarialeTopBorderStyleProperty;
		public readonly UbiProperty PartSalarialeBottomBorderStyleProperty;
		public readonly UbiProperty PartSalarialeLeftBorderStyleProperty;
		public readonly UbiProperty PartSalarialeRightBorderStyleProperty;
		public readonly UbiProperty TauxPatronalRightBorderStyleProperty;
		public readonly UbiProperty TauxPatronalLeftBorderStyleProperty;
		public readonly UbiProperty TauxPatronalTopBorderStyleProperty;
		public readonly UbiProperty TauxPatronalBottomBorderStyleProperty;
		public readonly UbiProperty TauxSalarialBottomBorderStyleProperty;
		public readonly UbiProperty TauxSalarialTopBorderStyleProperty;
		public readonly UbiProperty TauxSalarialLeftBorderStyleProperty;
		public readonly UbiProperty TauxSalarialRightBorderStyleProperty;
		public readonly UbiProperty BaseBottomBorderStyleProperty;
		public readonly UbiProperty BaseTopBorderStyleProperty;
		public readonly UbiProperty BaseLeftBorderStyleProperty;
		public readonly UbiProperty BaseRightBorderStyleProperty;
		public readonly UbiProperty BaseFontStyleProperty;
		public readonly UbiProperty PartPatronaleFontStyleProperty;
		public readonly UbiProperty PartSalarialeFontStyleProperty;
		public readonly UbiProperty TauxPatronalFontStyleProperty;
		public readonly UbiProperty TauxSalarialFontStyleProperty;
		public readonly UbiProperty BaseFontWeightProperty;
		public readonly UbiProperty PartPatronaleFontWeightProperty;
		public readonly UbiProperty PartSalarialeFontWeightProperty;
		public readonly UbiProperty TauxSalarialFontWeightProperty;
		public readonly UbiProperty TauxPatronalFontWeightProperty;
		public readonly UbiProperty LibelleFontSizeProperty;
		public readonly UbiProperty BaseFontSizeProperty;
		public readonly UbiProperty PartPatronaleFontSizeProperty;
		public readonly UbiProperty PartSalarialeFontSizeProperty;
		public readonly UbiProperty TauxSalarialFontSizeProperty;
		public readonly UbiProperty TauxPatronalFontSizeProperty;

		/// <summary>
		/// Assigns every descriptor in declaration-independent order and only then calls
		/// ConstructorUserCode. The hook must stay last, because any code placed in it can rely on
		/// every field being non-null only after all the assignments.
		/// </summary>
		protected EditionBulletinLigneModel (string name, Type type) : base(name, type)
		{
			// Code uses a 40-character case-insensitive string domain. Libelle below uses the same
			// settings with a limit of 100, so comparisons of these two ignore case.
			CodeProperty = new UbiProperty(
				this, 
				"Code",
				UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			LibelleProperty = new UbiProperty(
				this,
				"Libelle",
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			// Amount-like values (Base, GainSalarial, RetenueSalarial and both shares) use
			// Make(20, 5, ...), while the two rates use Make(10, 5, ...). The trailing name groups
			// them as DecimalBase, DecimalMontant or DecimalTaux. All are flagged ReadOnly and
			// none is a result.
			BaseProperty = new UbiProperty(
				this,
				"Base",
				UbiDecimal.Domain.Make(20, 5, false, "DecimalBase"),
				UbiProperty.Flags.ReadOnly);
			// Rates use the narrower 10,5 decimal domain named DecimalTaux. Widening a rate would
			// mean changing this call and the one for TauxPatronalProperty together.
			TauxSalarialProperty = new UbiProperty(
				this,
				"TauxSalarial",
				UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"),
				UbiProperty.Flags.ReadOnly);
			GainSalarialProperty = new UbiProperty(
				this,
				"GainSalarial",
				UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"),
				UbiProperty.Flags.ReadOnly);
			RetenueSalarialProperty = new UbiProperty(
				this,
				"RetenueSalarial",
				UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"),
				UbiProperty.Flags.ReadOnly);
			TauxPatronalProperty = new UbiProperty(
				this,
				"TauxPatronal",
				UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"),
				UbiProperty.Flags.ReadOnly);
			PartPatronaleProperty = new UbiProperty(
				this,
				"PartPatronale",
				UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"),
				UbiProperty.Flags.ReadOnly);
			PartSalarialeProperty = new UbiProperty(
				this,
				"PartSalariale",
				UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"),
				UbiProperty.Flags.ReadOnly);
			// The link to the parent bulletin is a Guid and is read-only like the other raw
			// values.
			IdBulletinProperty = new UbiProperty(
				this,
				"IdBulletin",
				UbiGuid.DefaultDomain,
				UbiProperty.Flags.ReadOnly);
			// Each computed string property is given Flags.Result in the constructor call and also
			// gets SetIsResult() right after. Both steps are repeated for every result property in
			// this constructor, so a new result property should follow the same two-step pattern.
			BaseStringProperty = new UbiProperty(
				this,
				"BaseString",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseStringProperty.SetIsResult();
			TauxSalarialStringProperty = new UbiProperty(
				this,
				"TauxSalarialString",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialStringProperty.SetIsResult();
			PartSalarialeStringProperty = new UbiProperty(
				this,
				"PartSalarialeString",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeStringProperty.SetIsResult();
			TauxPatronalStringProperty = new UbiProperty(
				this,
				"TauxPatronalString",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalStringProperty.SetIsResult();
			PartPatronaleStringProperty = new UbiProperty(
				this,
				"PartPatronaleString",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleStringProperty.SetIsResult();
			// TypeLigne uses Make(100) rather than Make(0) like the other computed strings, so it
			// keeps a fixed limit of 100.
			TypeLigneProperty = new UbiProperty(
				this,
				"TypeLigne",
				UbiString.Domain.Make(100),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TypeLigneProperty.SetIsResult();
			// The enum domain is built from TypeLigneBulletinClarifieEnum with false as its second
			// argument. Values outside that enum cannot be described by this domain.
			TypeLigneEnumProperty = new UbiProperty(
				this,
				"TypeLigneEnum",
				UbiCSharpEnum.Domain.MakeDomain(typeof(TypeLigneBulletinClarifieEnum), false),
				UbiProperty.Flags.ReadOnly);
			// ForceAffichage is a plain read-only boolean and not a computed result.
			ForceAffichageProperty = new UbiProperty(
				this,
				"ForceAffichage",
				UbiBoolean.DefaultDomain,
				UbiProperty.Flags.ReadOnly);
			// Line number uses the 64-bit integer domain, so ordering values are not limited to
			// Int32 range.
			NumeroLigneProperty = new UbiProperty(
				this,
				"NumeroLigne",
				UbiInteger.Int64Domain,
				UbiProperty.Flags.ReadOnly);
			// The only descriptor built with the extra "Libelle85" argument between the name and
			// the domain, which selects a different UbiProperty constructor overload than every
			// other property here.
			LibelleDisplayProperty = new UbiProperty(
				this,
				"LibelleDisplay",
				"Libelle85",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			LibelleDisplayProperty.SetIsResult();
			BaseDisplayProperty = new UbiProperty(
				this,
				"BaseDisplay",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseDisplayProperty.SetIsResult();
			TauxSalarialDisplayProperty = new UbiProperty(
				this,
				"TauxSalarialDisplay",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialDisplayProperty.SetIsResult();
			PartSalarialeDisplayProperty = new UbiProperty(
				this,
				"PartSalarialeDisplay",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeDisplayProperty.SetIsResult();
			TauxPatronalDisplayProperty = new UbiProperty(
				this,
				"TauxPatronalDisplay",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalDisplayProperty.SetIsResult();
			PartPatronaleDisplayProperty = new UbiProperty(
				this,
				"PartPatronaleDisplay",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleDisplayProperty.SetIsResult();
			// One background colour for the whole line, carried as a computed string result rather
			// than per cell.
			BackgroundColorProperty = new UbiProperty(
				this,
				"BackgroundColor",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BackgroundColorProperty.SetIsResult();
			// Styling values are all strings with Make(0), read-only and computed. Their text is
			// produced elsewhere, so this class fixes only their names and types.
			LibelleFontStyleProperty = new UbiProperty(
				this,
				"LibelleFontStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			LibelleFontStyleProperty.SetIsResult();
			LibelleFontWeightProperty = new UbiProperty(
				this,
				"LibelleFontWeight",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			LibelleFontWeightProperty.SetIsResult();
			LibelleTopBorderStyleProperty = new UbiProperty(
				this,
				"LibelleTopBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			LibelleTopBorderStyleProperty.SetIsResult();
			LibelleBottomBorderStyleProperty = new UbiProperty(
				this,
				"LibelleBottomBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			LibelleBottomBorderStyleProperty.SetIsResult();
			LibelleLeftBorderStyleProperty = new UbiProperty(
				this,
				"LibelleLeftBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			LibelleLeftBorderStyleProperty.SetIsResult();
			LibelleRightBorderStyleProperty = new UbiProperty(
				this,
				"LibelleRightBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			LibelleRightBorderStyleProperty.SetIsResult();
			// Border fields are declared and built grouped by cell, each group in a different side
			// order. Matching is by property name, not position, so the order does not matter when
			// adding a side.
			PartPatronaleRightBorderStyleProperty = new UbiProperty(
				this,
				"PartPatronaleRightBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleRightBorderStyleProperty.SetIsResult();
			PartPatronaleLeftBorderStyleProperty = new UbiProperty(
				this,
				"PartPatronaleLeftBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleLeftBorderStyleProperty.SetIsResult();
			PartPatronaleBottomBorderStyleProperty = new UbiProperty(
				this,
				"PartPatronaleBottomBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleBottomBorderStyleProperty.SetIsResult();
			PartPatronaleTopBorderStyleProperty = new UbiProperty(
				this,
				"PartPatronaleTopBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleTopBorderStyleProperty.SetIsResult();
			PartSalarialeTopBorderStyleProperty = new UbiProperty(
				this,
				"PartSalarialeTopBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeTopBorderStyleProperty.SetIsResult();
			PartSalarialeBottomBorderStyleProperty = new UbiProperty(
				this,
				"PartSalarialeBottomBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeBottomBorderStyleProperty.SetIsResult();
			PartSalarialeLeftBorderStyleProperty = new UbiProperty(
				this,
				"PartSalarialeLeftBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeLeftBorderStyleProperty.SetIsResult();
			PartSalarialeRightBorderStyleProperty = new UbiProperty(
				this,
				"PartSalarialeRightBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeRightBorderStyleProperty.SetIsResult();
			TauxPatronalRightBorderStyleProperty = new UbiProperty(
				this,
				"TauxPatronalRightBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalRightBorderStyleProperty.SetIsResult();
			TauxPatronalLeftBorderStyleProperty = new UbiProperty(
				this,
				"TauxPatronalLeftBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalLeftBorderStyleProperty.SetIsResult();
			TauxPatronalTopBorderStyleProperty = new UbiProperty(
				this,
				"TauxPatronalTopBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalTopBorderStyleProperty.SetIsResult();
			TauxPatronalBottomBorderStyleProperty = new UbiProperty(
				this,
				"TauxPatronalBottomBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalBottomBorderStyleProperty.SetIsResult();
			TauxSalarialBottomBorderStyleProperty = new UbiProperty(
				this,
				"TauxSalarialBottomBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialBottomBorderStyleProperty.SetIsResult();
			TauxSalarialTopBorderStyleProperty = new UbiProperty(
				this,
				"TauxSalarialTopBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialTopBorderStyleProperty.SetIsResult();
			TauxSalarialLeftBorderStyleProperty = new UbiProperty(
				this,
				"TauxSalarialLeftBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialLeftBorderStyleProperty.SetIsResult();
			TauxSalarialRightBorderStyleProperty = new UbiProperty(
				this,
				"TauxSalarialRightBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialRightBorderStyleProperty.SetIsResult();
			BaseBottomBorderStyleProperty = new UbiProperty(
				this,
				"BaseBottomBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseBottomBorderStyleProperty.SetIsResult();
			BaseTopBorderStyleProperty = new UbiProperty(
				this,
				"BaseTopBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseTopBorderStyleProperty.SetIsResult();
			BaseLeftBorderStyleProperty = new UbiProperty(
				this,
				"BaseLeftBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseLeftBorderStyleProperty.SetIsResult();
			BaseRightBorderStyleProperty = new UbiProperty(
				this,
				"BaseRightBorderStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseRightBorderStyleProperty.SetIsResult();
			// Font styles and weights for the five numeric cells follow. The Libelle equivalents
			// were created earlier with its borders.
			BaseFontStyleProperty = new UbiProperty(
				this,
				"BaseFontStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseFontStyleProperty.SetIsResult();
			PartPatronaleFontStyleProperty = new UbiProperty(
				this,
				"PartPatronaleFontStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleFontStyleProperty.SetIsResult();
			PartSalarialeFontStyleProperty = new UbiProperty(
				this,
				"PartSalarialeFontStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeFontStyleProperty.SetIsResult();
			TauxPatronalFontStyleProperty = new UbiProperty(
				this,
				"TauxPatronalFontStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalFontStyleProperty.SetIsResult();
			TauxSalarialFontStyleProperty = new UbiProperty(
				this,
				"TauxSalarialFontStyle",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialFontStyleProperty.SetIsResult();
			BaseFontWeightProperty = new UbiProperty(
				this,
				"BaseFontWeight",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseFontWeightProperty.SetIsResult();
			PartPatronaleFontWeightProperty = new UbiProperty(
				this,
				"PartPatronaleFontWeight",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleFontWeightProperty.SetIsResult();
			PartSalarialeFontWeightProperty = new UbiProperty(
				this,
				"PartSalarialeFontWeight",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeFontWeightProperty.SetIsResult();
			TauxSalarialFontWeightProperty = new UbiProperty(
				this,
				"TauxSalarialFontWeight",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialFontWeightProperty.SetIsResult();
			TauxPatronalFontWeightProperty = new UbiProperty(
				this,
				"TauxPatronalFontWeight",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalFontWeightProperty.SetIsResult();
			// Font sizes cover all six cells, starting with Libelle, and close the styling set.
			LibelleFontSizeProperty = new UbiProperty(
				this,
				"LibelleFontSize",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			LibelleFontSizeProperty.SetIsResult();
			BaseFontSizeProperty = new UbiProperty(
				this,
				"BaseFontSize",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			BaseFontSizeProperty.SetIsResult();
			PartPatronaleFontSizeProperty = new UbiProperty(
				this,
				"PartPatronaleFontSize",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartPatronaleFontSizeProperty.SetIsResult();
			PartSalarialeFontSizeProperty = new UbiProperty(
				this,
				"PartSalarialeFontSize",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			PartSalarialeFontSizeProperty.SetIsResult();
			TauxSalarialFontSizeProperty = new UbiProperty(
				this,
				"TauxSalarialFontSize",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxSalarialFontSizeProperty.SetIsResult();
			TauxPatronalFontSizeProperty = new UbiProperty(
				this,
				"TauxPatronalFontSize",
				UbiString.Domain.Make(0),
				UbiProperty.Flags.ReadOnly | UbiProperty.Flags.Result);
			TauxPatronalFontSizeProperty.SetIsResult();
			// Runs after all descriptors exist; see ConstructorUserCode below.
			ConstructorUserCode();
		}

		/// <summary>
		/// Typed shortcut that hides the base NewCollection and casts its result. The cast succeeds
		/// when the base builds the collection through the override below, which returns
		/// UbiList&lt;IEditionBulletinLigne&gt;. Any other collection type would raise
		/// InvalidCastException here.
		/// </summary>
		public UbiList<IEditionBulletinLigne> NewCollection ()
		{
			return (UbiList<IEditionBulletinLigne>) base.NewCollection();
		}

		/// <summary>
		/// Passes every argument unchanged to a UbiList&lt;IEditionBulletinLigne&gt; bound to this
		/// factory, so contents, sort expressions, sort bits, restricting values and the read-only
		/// flag are all handled by the list itself.
		/// </summary>
		public override UbiCollection NewCollection (
			object[] contents,
			UbiExpression[] sortExpressions,
			int sortBits,
			object[] restrictingValues,
			bool readOnly)
		{
			return new UbiList<IEditionBulletinLigne>(
				this,
				contents,
				sortExpressions,
				sortBits,
				restrictingValues,
				readOnly);
		}

		/// <summary>
		/// The key names the line interface, not this abstract class, so registrations made through
		/// this factory are keyed by IEditionBulletinLigne.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Bulletins.IEditionBulletinLigne";
		}

		#region STUB : methodes non implementable dans les modules client
		/// <summary>
		/// Forwards with a null main manager to the overload below, so this call also ends in its
		/// exception.
		/// </summary>
		public override UbiSerializableObject CreateObject (object parent)
		{
			return this.CreateObject(parent, null);
		}

		/// <summary>
		/// Unconditionally throws UbiException with "Invalid call on model layer". Any caller
		/// reaching either CreateObject overload on this factory fails here.
		/// </summary>
		public override UbiSerializableObject CreateObject (
			object parent,
			UbiMainManager mainManager)
		{
			// Mettre un point d'arret sur la ligne suivante pour obtenir la stack trace complete
			// dans le cas d'un appel inapproprie vers cette methode.
			throw new UbiException("Invalid call on model layer");
		}
		#endregion
        #region Generate Constructor User Code
        /// <summary>
        /// Empty hook run as the constructor's final step, after every property descriptor has been
        /// assigned. Code placed here may use all the fields but must not assume a subclass
        /// constructor has run yet.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
