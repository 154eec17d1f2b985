/*
 * Defines the metadata for one établissement line of an MSA declaration as an abstract model. The
 * constructor registers one UbiProperty descriptor per attribute, each with a value domain and,
 * for some, the Required flag; it then sets the table name and ends with an empty hook. There are
 * 61 descriptors: 30 current attributes, a matching "Initial"/"Initiale" counterpart for each of
 * them, and NumeroOrdre. The remaining members tie the model into the kernel: they build typed
 * UbiList collections, supply the key the model is registered under, and return the resource
 * manager for localized strings.
 */
namespace AlteTra.Model.DeclarationMSA
{
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.DateTime;

    /// <summary>
    /// Abstract, so only subclasses are instantiated, and they must pass a world, type and name up
    /// through the protected constructor. Marked Serializable, so every field reachable from an
    /// instance must also be serializable for .NET formatter-based serialization to succeed.
    /// </summary>
    [System.Serializable]
    public abstract class LigneMSAEtablissementModel : LigneMSAAncetreModel
    {
        #region World Constructor

        /// <summary>
        /// Chains to LigneMSAAncetreModel with the literal "LigneMSAEtablissement", then builds
        /// every property descriptor in order. It sets TableName and CanHaveFactoryPatcher, and
        /// only then runs ConstructorUserCode. Each readonly field below is assigned exactly once
        /// here. The string passed to each UbiProperty matches its field name minus the "Property"
        /// suffix, so renaming a field without its string makes the two disagree.
        /// </summary>
        protected LigneMSAEtablissementModel(UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "LigneMSAEtablissement"){

            // Most text attributes share this domain: length argument 100, PASCAL comparison, no
            // character constraint, and the trailing false, true flags. Only Code uses a different
            // string domain.
            this.IdentifiantEtablissementProperty = new UbiProperty(this, "IdentifiantEtablissement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.CodeActiviteProfessionnelleProperty = new UbiProperty(this, "CodeActiviteProfessionnelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.UniteGestionMSAProperty = new UbiProperty(this, "UniteGestionMSA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            // Both period dates use UbiDate.DefaultDomain with Flags.Required, as do their
            // Initiale counterparts further down, so four date properties in all are required.
            this.DateDebutPeriodeProperty = new UbiProperty(this, "DateDebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            this.DateFinPeriodeProperty = new UbiProperty(this, "DateFinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            // The third argument is false here but true for the seven ValeurElementCalcul domains;
            // TotalSalaires and TotalSalairesInitial are the only decimal properties combining
            // false with Flags.Required.
            this.TotalSalairesProperty = new UbiProperty(this, "TotalSalaires", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
            // Calculation elements come in seven numbered slots, 1 through 7. Each slot has a Type
            // here, a Valeur next to it and a Libelle further down, giving 21 properties. The
            // Initial block repeats all 21.
            this.TypeElementCalcul1Property = new UbiProperty(this, "TypeElementCalcul1", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            // Passes true as the third argument and sets no Required flag, unlike TotalSalaires.
            // All 14 Valeur properties, current and initial, are declared this way.
            this.ValeurElementCalcul1Property = new UbiProperty(this, "ValeurElementCalcul1", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.TypeElementCalcul2Property = new UbiProperty(this, "TypeElementCalcul2", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.ValeurElementCalcul2Property = new UbiProperty(this, "ValeurElementCalcul2", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.TypeElementCalcul3Property = new UbiProperty(this, "TypeElementCalcul3", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.ValeurElementCalcul3Property = new UbiProperty(this, "ValeurElementCalcul3", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.TypeElementCalcul4Property = new UbiProperty(this, "TypeElementCalcul4", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.ValeurElementCalcul4Property = new UbiProperty(this, "ValeurElementCalcul4", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.TypeElementCalcul5Property = new UbiProperty(this, "TypeElementCalcul5", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.ValeurElementCalcul5Property = new UbiProperty(this, "ValeurElementCalcul5", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.TypeElementCalcul6Property = new UbiProperty(this, "TypeElementCalcul6", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.ValeurElementCalcul6Property = new UbiProperty(this, "ValeurElementCalcul6", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.TypeElementCalcul7Property = new UbiProperty(this, "TypeElementCalcul7", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.ValeurElementCalcul7Property = new UbiProperty(this, "ValeurElementCalcul7", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            // Uses the nullable variant of the Int32 domain. NumeroOrdre uses the plain
            // Int32Domain plus Flags.Required, which is the contrast to keep in mind when adding
            // integer properties.
            this.EffectifCICEProperty = new UbiProperty(this, "EffectifCICE", UbiInteger.Int32Domain.MakeNullable());
            // Code is the only string property with length argument 40, no trailing flags and
            // Flags.Required. CodeInitial below uses the common 100-length domain and no flag, so
            // the two are not interchangeable.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE), UbiProperty.Flags.Required);
            this.RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul1Property = new UbiProperty(this, "LibelleElementCalcul1", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul2Property = new UbiProperty(this, "LibelleElementCalcul2", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul3Property = new UbiProperty(this, "LibelleElementCalcul3", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul4Property = new UbiProperty(this, "LibelleElementCalcul4", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul5Property = new UbiProperty(this, "LibelleElementCalcul5", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul6Property = new UbiProperty(this, "LibelleElementCalcul6", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul7Property = new UbiProperty(this, "LibelleElementCalcul7", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            // From here to ValeurElementCalcul7Initiale, each property mirrors one current
            // property above with the same domain arguments. For example, TotalSalairesInitial
            // copies TotalSalaires, including Required. The suffix is spelled "Initial" or
            // "Initiale" per property, and the exact spelling must be used when looking a property
            // up by name.
            this.CodeInitialProperty = new UbiProperty(this, "CodeInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.CodeActiviteProfessionnelleInitialProperty = new UbiProperty(this, "CodeActiviteProfessionnelleInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            // Required like DateDebutPeriode, so a line needs both the current and the initial
            // period dates set to satisfy the Required flags.
            this.DateDebutPeriodeInitialeProperty = new UbiProperty(this, "DateDebutPeriodeInitiale", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            this.DateFinPeriodeInitialeProperty = new UbiProperty(this, "DateFinPeriodeInitiale", UbiDate.DefaultDomain, UbiProperty.Flags.Required);
            this.EffectifCICEInitialProperty = new UbiProperty(this, "EffectifCICEInitial", UbiInteger.Int32Domain.MakeNullable());
            this.IdentifiantEtablissementInitialProperty = new UbiProperty(this, "IdentifiantEtablissementInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul1InitialProperty = new UbiProperty(this, "LibelleElementCalcul1Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul2InitialProperty = new UbiProperty(this, "LibelleElementCalcul2Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul3InitialProperty = new UbiProperty(this, "LibelleElementCalcul3Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul4InitialProperty = new UbiProperty(this, "LibelleElementCalcul4Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul5InitialProperty = new UbiProperty(this, "LibelleElementCalcul5Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul6InitialProperty = new UbiProperty(this, "LibelleElementCalcul6Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.LibelleElementCalcul7InitialProperty = new UbiProperty(this, "LibelleElementCalcul7Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.RaisonSocialeInitialeProperty = new UbiProperty(this, "RaisonSocialeInitiale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.TotalSalairesInitialProperty = new UbiProperty(this, "TotalSalairesInitial", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
            this.TypeElementCalcul1InitialProperty = new UbiProperty(this, "TypeElementCalcul1Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.TypeElementCalcul2InitialProperty = new UbiProperty(this, "TypeElementCalcul2Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.TypeElementCalcul3InitialProperty = new UbiProperty(this, "TypeElementCalcul3Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.TypeElementCalcul4InitialProperty = new UbiProperty(this, "TypeElementCalcul4Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.TypeElementCalcul5InitialProperty = new UbiProperty(this, "TypeElementCalcul5Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.TypeElementCalcul6InitialProperty = new UbiProperty(this, "TypeElementCalcul6Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.TypeElementCalcul7InitialProperty = new UbiProperty(this, "TypeElementCalcul7Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.UniteGestionMSAInitialeProperty = new UbiProperty(this, "UniteGestionMSAInitiale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.PASCAL, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            this.ValeurElementCalcul1InitialeProperty = new UbiProperty(this, "ValeurElementCalcul1Initiale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.ValeurElementCalcul2InitialeProperty = new UbiProperty(this, "ValeurElementCalcul2Initiale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.ValeurElementCalcul3InitialeProperty = new UbiProperty(this, "ValeurElementCalcul3Initiale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.ValeurElementCalcul4InitialeProperty = new UbiProperty(this, "ValeurElementCalcul4Initiale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.ValeurElementCalcul5InitialeProperty = new UbiProperty(this, "ValeurElementCalcul5Initiale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.ValeurElementCalcul6InitialeProperty = new UbiProperty(this, "ValeurElementCalcul6Initiale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            this.ValeurElementCalcul7InitialeProperty = new UbiProperty(this, "ValeurElementCalcul7Initiale", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            // Required Int32 with no nullable domain, the only property of this kind in the class.
            this.NumeroOrdreProperty = new UbiProperty(this, "NumeroOrdre", UbiInteger.Int32Domain, UbiProperty.Flags.Required);
            // Set after all properties are created; the same literal is also passed to the base
            // constructor, so both must change together if the name changes.
            this.TableName = "LigneMSAEtablissement";
            // Assigned before ConstructorUserCode runs, so code placed in that hook sees this
            // value and could override it.
            this.CanHaveFactoryPatcher = false;

            // Called last, once every descriptor, TableName and CanHaveFactoryPatcher are set, so
            // anything added to the hook can rely on all fields being non-null. The body is empty
            // at present.
            ConstructorUserCode();
        }

        #endregion

        #region Attribute property instance declarations

        /// <summary>
        /// Public readonly descriptors, one per registered attribute, in the same order as the
        /// constructor. Callers and subclasses reference these objects rather than property-name
        /// strings; they cannot be reassigned after construction.
        /// </summary>
        public readonly UbiProperty IdentifiantEtablissementProperty;
        public readonly UbiProperty CodeActiviteProfessionnelleProperty;
        public readonly UbiProperty UniteGestionMSAProperty;
        public readonly UbiProperty DateDebutPeriodeProperty;
        public readonly UbiProperty DateFinPeriodeProperty;
        public readonly UbiProperty TotalSalairesProperty;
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
        public readonly UbiProperty TypeElementCalcul6Property;
        public readonly UbiProperty ValeurElementCalcul6Property;
        public readonly UbiProperty TypeElementCalcul7Property;
        public readonly UbiProperty ValeurElementCalcul7Property;
        public readonly UbiProperty EffectifCICEProperty;
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty RaisonSocialeProperty;
        public readonly UbiProperty LibelleElementCalcul1Property;
        public readonly UbiProperty LibelleElementCalcul2Property;
        public readonly UbiProperty LibelleElementCalcul3Property;
        public readonly UbiProperty LibelleElementCalcul4Property;
        public readonly UbiProperty LibelleElementCalcul5Property;
        public readonly UbiProperty LibelleElementCalcul6Property;
        public readonly UbiProperty LibelleElementCalcul7Property;
        /// <summary>
        /// Start of the initial-value descriptors, declared in the same order as their assignments
        /// in the constructor. This order is alphabetical by name, not the order of the current
        /// block.
        /// </summary>
        public readonly UbiProperty CodeInitialProperty;
        public readonly UbiProperty CodeActiviteProfessionnelleInitialProperty;
        public readonly UbiProperty DateDebutPeriodeInitialeProperty;
        public readonly UbiProperty DateFinPeriodeInitialeProperty;
        public readonly UbiProperty EffectifCICEInitialProperty;
        public readonly UbiProperty IdentifiantEtablissementInitialProperty;
        public readonly UbiProperty LibelleElementCalcul1InitialProperty;
        public readonly UbiProperty LibelleElementCalcul2InitialProperty;
        public readonly UbiProperty LibelleElementCalcul3InitialProperty;
        public readonly UbiProperty LibelleElementCalcul4InitialProperty;
        public readonly UbiProperty LibelleElementCalcul5InitialProperty;
        public readonly UbiProperty LibelleElementCalcul6InitialProperty;
        public readonly UbiProperty LibelleElementCalcul7InitialProperty;
        public readonly UbiProperty RaisonSocialeInitialeProperty;
        public readonly UbiProperty TotalSalairesInitialProperty;
        public readonly UbiProperty TypeElementCalcul1InitialProperty;
        public readonly UbiProperty TypeElementCalcul2InitialProperty;
        public readonly UbiProperty TypeElementCalcul3InitialProperty;
        public readonly UbiProperty TypeElementCalcul4InitialProperty;
        public readonly UbiProperty TypeElementCalcul5InitialProperty;
        public readonly UbiProperty TypeElementCalcul6InitialProperty;
        public readonly UbiProperty TypeElementCalcul7InitialProperty;
        public readonly UbiProperty UniteGestionMSAInitialeProperty;
        public readonly UbiProperty ValeurElementCalcul1InitialeProperty;
        public readonly UbiProperty ValeurElementCalcul2InitialeProperty;
        public readonly UbiProperty ValeurElementCalcul3InitialeProperty;
        public readonly UbiProperty ValeurElementCalcul4InitialeProperty;
        public readonly UbiProperty ValeurElementCalcul5InitialeProperty;
        public readonly UbiProperty ValeurElementCalcul6InitialeProperty;
        public readonly UbiProperty ValeurElementCalcul7InitialeProperty;
        /// <summary>
        /// Last descriptor; it has no initial counterpart, unlike the 60 descriptors before it.
        /// </summary>
        public readonly UbiProperty NumeroOrdreProperty;
        #endregion

        /// <summary>
        /// Typed convenience wrapper. It calls the parameterless NewCollection inherited through
        /// UbiDomain and casts the result, so the cast succeeds only when that call returns a
        /// UbiList&lt;ILigneMSAEtablissement&gt;, which is the type the override below constructs.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<ILigneMSAEtablissement> NewCollection(){
            return (Valdera.Kernel.Collections.UbiList<ILigneMSAEtablissement>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Builds the concrete collection as a UbiList of ILigneMSAEtablissement owned by this
        /// model, forwarding contents, sort expressions, sort bits, restricting values and the
        /// read-only flag unchanged. Changing the element type here breaks the cast in the typed
        /// NewCollection above.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly){
            return new Valdera.Kernel.Collections.UbiList<ILigneMSAEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Registers the model under the namespace-qualified name of the ILigneMSAEtablissement
        /// interface rather than this class's own name. Subclasses that do not override this all
        /// share that key.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {
            return typeof(ILigneMSAEtablissement).FullName;
        }

        /// <summary>
        /// Returns the resource manager of DeclarationMSABaseStrings, so localized strings for this
        /// model are looked up in that resource set.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager() {
            return DeclarationMSABaseStrings.ResourceManager;

        }

		/// <summary>
		/// Hook run at the end of the constructor. Because it is private and non-virtual,
		/// subclasses cannot replace it; initialization added here applies to every subclass.
		/// </summary>
		void ConstructorUserCode()	{
		}
    }
}
