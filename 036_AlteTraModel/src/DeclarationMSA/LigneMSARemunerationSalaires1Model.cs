/*
 * Defines the abstract metadata model for salary remuneration lines of the MSA declaration,
 * building one property descriptor per column of the table "LigneMSARemunerationSalaires1". The
 * base constructor runs first with the world, type and name supplied by a concrete subclass. The
 * constructor then creates each descriptor bound to this class with its value domain, sets the
 * table name, and runs the user hook last. Most current-period properties have an "Initial" or
 * "Initiale" counterpart, so each line keeps a second copy of the same set of values. The rest of
 * the class builds typed collections of ILigneMSARemunerationSalaires1, gives the registration key
 * and supplies the resource manager used for the model's strings.
 */
namespace AlteTra.Model.DeclarationMSA
{
    using System;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using AlteTra.Model;
		
	#region Class: LigneMSARemunerationSalaires1Model
	/// <summary>
	/// <para>Modèle associé à l'objet <see cref="ILigneMSARemunerationSalaires1"/>.</para>
	/// </summary>
	[System.Serializable]
	public
	abstract
	class LigneMSARemunerationSalaires1Model : LigneMSASalarieModel
	{
		#region Declarations
		/// <summary>
		/// Descriptors for the current values of a line. They are readonly, so only the constructor
		/// below assigns them, and public, so other code can reach a column's metadata through the
		/// field rather than by its string name. The Type/Valeur/Libelle triples numbered 1 to 5
		/// make up five parallel calculation-element slots.
		/// </summary>
		public readonly UbiProperty DateDebutPeriodeProperty;
		public readonly UbiProperty DateFinPeriodeProperty;
		public readonly UbiProperty TopNeutralisationPlafondProperty;
		public readonly UbiProperty NbJoursTravaillesPeriodeProperty;
		public readonly UbiProperty NbHeuresPeriodeProperty;
		public readonly UbiProperty TypeElementCalcul1Property;
		public readonly UbiProperty ValeurElementCalcul1Property;
		public readonly UbiProperty TypeElementCalcul2Property;
		public readonly UbiProperty ValeurElementCalcul2Property;
		public readonly UbiProperty TypeElementCalcul3Property;
		public readonly UbiProperty ValeurElementCalcul3Property;
		public readonly UbiProperty TypeElementCalcul4Property;
		public readonly UbiProperty ValeurElementCalcul4Property;
		public readonly UbiProperty TypeElementCalcul5Property;
		public readonly UbiProperty ValeurElementCalcul5Property;
		public readonly UbiProperty TopFillonBonifieProperty;
		public readonly UbiProperty TopSuspensionExonerationProperty;
		public readonly UbiProperty MontantSMICProperty;
		public readonly UbiProperty UniteGestionMSAProperty;
		public readonly UbiProperty LibelleElementCalcul1Property;
		public readonly UbiProperty LibelleElementCalcul2Property;
		public readonly UbiProperty LibelleElementCalcul3Property;
		public readonly UbiProperty LibelleElementCalcul4Property;
		public readonly UbiProperty LibelleElementCalcul5Property;
		/// <summary>
		/// Each of these 24 descriptors mirrors one of the 24 current-value descriptors above. The
		/// two spellings "Initial" and "Initiale" both occur, and each field's spelling matches the
		/// name string given to it in the constructor. Lookups by name must use the exact spelling.
		/// This block is ordered alphabetically, not in the order of the current block, so pairs
		/// are matched by name and not by position.
		/// </summary>
		public readonly UbiProperty DateDebutPeriodeInitialeProperty;
		public readonly UbiProperty DateFinPeriodeInitialeProperty;
		public readonly UbiProperty LibelleElementCalcul1InitialProperty;
		public readonly UbiProperty LibelleElementCalcul2InitialProperty;
		public readonly UbiProperty LibelleElementCalcul3InitialProperty;
		public readonly UbiProperty LibelleElementCalcul4InitialProperty;
		public readonly UbiProperty LibelleElementCalcul5InitialProperty;
		public readonly UbiProperty MontantSMICInitialProperty;
		public readonly UbiProperty NbHeuresPeriodeInitialProperty;
		public readonly UbiProperty NbJoursTravaillesPeriodeInitialProperty;
		public readonly UbiProperty TopFillonBonifieInitialProperty;
		public readonly UbiProperty TopNeutralisationPlafondInitialProperty;
		public readonly UbiProperty TopSuspensionExonerationInitialProperty;
		public readonly UbiProperty TypeElementCalcul1InitialProperty;
		public readonly UbiProperty TypeElementCalcul2InitialProperty;
		public readonly UbiProperty TypeElementCalcul3InitialProperty;
		public readonly UbiProperty TypeElementCalcul4InitialProperty;
		public readonly UbiProperty TypeElementCalcul5InitialProperty;
		public readonly UbiProperty UniteGestionMSAInitialeProperty;
		public readonly UbiProperty ValeurElementCalcul1InitialeProperty;
		public readonly UbiProperty ValeurElementCalcul2InitialeProperty;
		public readonly UbiProperty ValeurElementCalcul3InitialeProperty;
		public readonly UbiProperty ValeurElementCalcul4InitialeProperty;
		public readonly UbiProperty ValeurElementCalcul5InitialeProperty;
		/// <summary>
		/// PourcExoTO and PourExoTOInitial differ by one letter besides the suffix. Each
		/// constructor call uses the field's own spelling as the property name, so the pair cannot
		/// be derived from each other by adding or removing "Initial".
		/// </summary>
		public readonly UbiProperty PourcExoTOProperty;
		public readonly UbiProperty PourExoTOInitialProperty;
		/// <summary>
		/// NumeroOrdre is the only integer property here that is both mandatory and built on the
		/// non-nullable Int32 domain.
		/// </summary>
		public readonly UbiProperty NumeroOrdreProperty;
		#endregion
		
		
		#region Constructor
		/// <summary>
		/// Protected because the class is abstract, so only a concrete subclass can run it. The
		/// fourth base argument is the same literal later assigned to TableName. A rename must
		/// change both.
		/// </summary>
		protected
		LigneMSARemunerationSalaires1Model(UbiBaseWorld world
									 , Type type
									 , string name
									)
								: base(world, type, name, "LigneMSARemunerationSalaires1")
		{
			#region Initialisation
			// The two period dates, and their two "Initiale" copies, carry the Mandatory flag.
			// With NumeroOrdre, these are the only five properties in the class that do.
			DateDebutPeriodeProperty = 
						new UbiProperty(clas: this, 
								  name: "DateDebutPeriode", 
								  domain: UbiDate.DefaultDomain, 
								  flags: UbiProperty.Flags.Mandatory );
			DateFinPeriodeProperty = 
						new UbiProperty(clas: this, 
								  name: "DateFinPeriode", 
								  domain: UbiDate.DefaultDomain, 
								  flags: UbiProperty.Flags.Mandatory );
			// Every string property in this class, 28 in all, uses this same domain: at most 100
			// characters, byte comparison, no character constraint, not a password, and nullable.
			// Changing the length limit for one column means editing only that one call.
			TopNeutralisationPlafondProperty = 
						new UbiProperty(clas: this, 
								  name: "TopNeutralisationPlafond", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			// The day and hour counts and their initial copies use the nullable form of the Int32
			// domain. This lets a line leave them unset, unlike NumeroOrdre.
			NbJoursTravaillesPeriodeProperty = 
						new UbiProperty(clas: this, 
								  name: "NbJoursTravaillesPeriode", 
								  domain: UbiInteger.Int32Domain.MakeNullable() );
			NbHeuresPeriodeProperty = 
						new UbiProperty(clas: this, 
								  name: "NbHeuresPeriode", 
								  domain: UbiInteger.Int32Domain.MakeNullable() );
			// First of five calculation-element slots. Each slot has a Type string, a Valeur
			// decimal and a Libelle string, and all three have initial copies. Keep the five slots
			// in step when adding a setting to one of them.
			TypeElementCalcul1Property = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul1", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			// Every decimal property in this class, 14 in all, is built with the same four
			// positional arguments, including the "DecimalMontant" tag. Changing the format of one
			// amount column means editing only its own call, so the others keep the old format.
			ValeurElementCalcul1Property = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul1", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			TypeElementCalcul2Property = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul2", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			ValeurElementCalcul2Property = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul2", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			TypeElementCalcul3Property = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul3", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			ValeurElementCalcul3Property = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul3", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			TypeElementCalcul4Property = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul4", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			ValeurElementCalcul4Property = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul4", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			TypeElementCalcul5Property = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul5", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			ValeurElementCalcul5Property = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul5", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			// TopFillonBonifie and TopSuspensionExoneration, like TopNeutralisationPlafond, are
			// stored as nullable strings of up to 100 characters, not as a boolean domain.
			TopFillonBonifieProperty = 
						new UbiProperty(clas: this, 
								  name: "TopFillonBonifie", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			TopSuspensionExonerationProperty = 
						new UbiProperty(clas: this, 
								  name: "TopSuspensionExoneration", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			// MontantSMIC shares the common decimal domain with the calculation-element values.
			MontantSMICProperty = 
						new UbiProperty(clas: this, 
								  name: "MontantSMIC", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			// UniteGestionMSA uses the common nullable string domain.
			UniteGestionMSAProperty = 
						new UbiProperty(clas: this, 
								  name: "UniteGestionMSA", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			// The five labels are created after the other current-value properties, although they
			// belong to the numbered calculation-element slots.
			LibelleElementCalcul1Property = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul1", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			LibelleElementCalcul2Property = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul2", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			LibelleElementCalcul3Property = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul3", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			LibelleElementCalcul4Property = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul4", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			LibelleElementCalcul5Property = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul5", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			// The initial dates repeat the mandatory date setup of the current period. A line
			// therefore needs all four dates set, not just the current pair.
			DateDebutPeriodeInitialeProperty = 
						new UbiProperty(clas: this, 
								  name: "DateDebutPeriodeInitiale", 
								  domain: UbiDate.DefaultDomain, 
								  flags: UbiProperty.Flags.Mandatory );
			DateFinPeriodeInitialeProperty = 
						new UbiProperty(clas: this, 
								  name: "DateFinPeriodeInitiale", 
								  domain: UbiDate.DefaultDomain, 
								  flags: UbiProperty.Flags.Mandatory );
			LibelleElementCalcul1InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul1Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			LibelleElementCalcul2InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul2Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			LibelleElementCalcul3InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul3Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			LibelleElementCalcul4InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul4Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			LibelleElementCalcul5InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "LibelleElementCalcul5Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			// From here on, each initial copy is given the same domain as its current counterpart.
			// A domain change to a current property should be mirrored on its copy, or the two
			// will no longer hold comparable values.
			MontantSMICInitialProperty = 
						new UbiProperty(clas: this, 
								  name: "MontantSMICInitial", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			NbHeuresPeriodeInitialProperty = 
						new UbiProperty(clas: this, 
								  name: "NbHeuresPeriodeInitial", 
								  domain: UbiInteger.Int32Domain.MakeNullable() );
			NbJoursTravaillesPeriodeInitialProperty = 
						new UbiProperty(clas: this, 
								  name: "NbJoursTravaillesPeriodeInitial", 
								  domain: UbiInteger.Int32Domain.MakeNullable() );
			TopFillonBonifieInitialProperty = 
						new UbiProperty(clas: this, 
								  name: "TopFillonBonifieInitial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			TopNeutralisationPlafondInitialProperty = 
						new UbiProperty(clas: this, 
								  name: "TopNeutralisationPlafondInitial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			TopSuspensionExonerationInitialProperty = 
						new UbiProperty(clas: this, 
								  name: "TopSuspensionExonerationInitial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			TypeElementCalcul1InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul1Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			TypeElementCalcul2InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul2Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			TypeElementCalcul3InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul3Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			TypeElementCalcul4InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul4Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			TypeElementCalcul5InitialProperty = 
						new UbiProperty(clas: this, 
								  name: "TypeElementCalcul5Initial", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			UniteGestionMSAInitialeProperty = 
						new UbiProperty(clas: this, 
								  name: "UniteGestionMSAInitiale", 
								  domain: UbiString.Domain.Make(
									maxLength: 100,
									cmp: UbiString.Domain.CmpEnum.Bytes,
									charConstraint: UbiString.Domain.CharConstraintEnum.None,
									isPassword: false,
									isNullable: true));
			ValeurElementCalcul1InitialeProperty = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul1Initiale", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			ValeurElementCalcul2InitialeProperty = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul2Initiale", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			ValeurElementCalcul3InitialeProperty = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul3Initiale", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			ValeurElementCalcul4InitialeProperty = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul4Initiale", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			ValeurElementCalcul5InitialeProperty = 
						new UbiProperty(clas: this, 
								  name: "ValeurElementCalcul5Initiale", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			// PourcExoTO gets the shared decimal domain even though it is named as a percentage,
			// so it accepts the same range as the amount columns.
			PourcExoTOProperty = 
						new UbiProperty(clas: this, 
								  name: "PourcExoTO", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			// The name string here is "PourExoTOInitial", without the "c" found in "PourcExoTO".
			// Code that builds the initial name from the current one by appending "Initial" will
			// not find this property.
			PourExoTOInitialProperty = 
						new UbiProperty(clas: this, 
								  name: "PourExoTOInitial", 
								  domain: UbiDecimal.Domain.Make(
									20,
									5,
									true,
									"DecimalMontant"));
			// Passing the plain Int32Domain together with the Mandatory flag makes NumeroOrdre the
			// only required integer column.
			NumeroOrdreProperty = 
						new UbiProperty(clas: this, 
								  name: "NumeroOrdre", 
								  domain: UbiInteger.Int32Domain, 
								  flags: UbiProperty.Flags.Mandatory );
			// Assigned after every descriptor is created. It repeats the literal passed to the
			// base constructor, so the two must stay identical.
			this.TableName = "LigneMSARemunerationSalaires1";
			// Set before the user hook runs, so code placed in ConstructorUserCode could still
			// reassign it.
			this.CanHaveFactoryPatcher = false;

			#endregion
			// Runs last, after every descriptor, TableName and CanHaveFactoryPatcher are set, so
			// code added to the hook can rely on all of them. The hook is currently empty.
			ConstructorUserCode();
		}
		#endregion
		
        /// <summary>
        /// Hides the inherited parameterless NewCollection with a version typed for
        /// ILigneMSARemunerationSalaires1. Casting this to UbiDomain makes the call bind to the
        /// inherited member instead of recursing into this method. The explicit cast throws
        /// InvalidCastException if that member returns any other collection type.
        /// </summary>
        public
        new
        UbiList<ILigneMSARemunerationSalaires1> NewCollection()
        {
            return (UbiList<ILigneMSARemunerationSalaires1>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Builds the list with this model as its element domain and forwards every argument
        /// unchanged. No sorting, restriction or read-only handling is done here. The list type
        /// matches the one expected by the cast in the typed overload above.
        /// </summary>
        public
        override
        UbiCollection NewCollection( object[] contents
                                   , UbiExpression[] sortExpressions
                                   , int sortBits
                                   , object[] restrictingValues
                                   , bool readOnly
                                   )
        {
            return new UbiList<ILigneMSARemunerationSalaires1>(
                                              eltDomain: this,
                                              contents: contents,
                                              sortExpressions: sortExpressions,
                                              sortBits: sortBits,
                                              restrictingValues: restrictingValues,
                                              readOnly: readOnly);
        }
        
        /// <summary>
        /// Returns the full name of the interface, not of this model class. Because it is a
        /// literal, renaming or moving ILigneMSARemunerationSalaires1 will not update it.
        /// </summary>
        protected
        override
        string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1";
        }

        /// <summary>
        /// Uses the ResourceManager exposed by DeclarationMSABaseStrings rather than one specific
        /// to this class.
        /// </summary>
        public
        override
        System.Resources.ResourceManager
        GetResourceManager()
        {
            return DeclarationMSABaseStrings.ResourceManager;
        }

		#region UserCode
		/// <summary>
		/// Empty hook, called at the very end of the constructor, for extra initialisation once the
		/// generated setup is complete.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
		#endregion

	}
	#endregion
	
}
