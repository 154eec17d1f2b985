/*
 * Describes one record type as metadata. The protected constructor builds forty UbiProperty
 * descriptors in twenty pairs: each current field (management unit, start and end dates, four
 * remuneration slots of type, rate, hours and amount, plus one percentage) has a twin whose name
 * ends in "Initial" or "Initiale". It then sets the table name and calls an empty hook. The two
 * NewCollection methods make lists typed to ILigneMSARemunerationSalaires2. The registration key
 * and resource manager overrides give the fixed lookup values for the type.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable]
    public abstract class LigneMSARemunerationSalaires2Model : LigneMSASalarieModel
    {
        /// <summary>
        /// All property descriptors are readonly, so each one can be assigned only in the
        /// constructor below. Adding a property here means adding its construction there too, or
        /// the field stays null.
        /// </summary>
        public readonly UbiProperty UniteGestionMSAProperty;
        public readonly UbiProperty DateDebutPeriodeProperty;
        public readonly UbiProperty DateFinPeriodeProperty;
        public readonly UbiProperty TypeRemuneration1Property;
        public readonly UbiProperty TauxMajoration1Property;
        public readonly UbiProperty TauxMajoration2Property;
        public readonly UbiProperty NbHeuresSupplementaires1Property;
        public readonly UbiProperty MontantRemuneration1Property;
        public readonly UbiProperty TypeRemuneration2Property;
        public readonly UbiProperty NbHeuresSupplementaires2Property;
        public readonly UbiProperty MontantRemuneration2Property;
        public readonly UbiProperty TypeRemuneration3Property;
        public readonly UbiProperty TauxMajoration3Property;
        public readonly UbiProperty NbHeuresSupplementaires3Property;
        public readonly UbiProperty MontantRemuneration3Property;
        public readonly UbiProperty TypeRemuneration4Property;
        public readonly UbiProperty PourcHeuresSupplementairesProperty;
        public readonly UbiProperty NbHeuresSupplementaires4Property;
        public readonly UbiProperty MontantRemuneration4Property;
        /// <summary>
        /// The fields from here down are mostly the "Initial" twins of the current fields above.
        /// Each twin is built with the same domain as its current counterpart, so the two values in
        /// a pair can hold the same range of data.
        /// </summary>
        public readonly UbiProperty DateDebutPeriodeInitialeProperty;
        public readonly UbiProperty DateFinPeriodeInitialeProperty;
        public readonly UbiProperty MontantRemuneration1InitialProperty;
        public readonly UbiProperty MontantRemuneration2InitialProperty;
        public readonly UbiProperty MontantRemuneration3InitialProperty;
        public readonly UbiProperty MontantRemuneration4InitialProperty;
        public readonly UbiProperty NbHeuresSupplementaires1InitialProperty;
        public readonly UbiProperty NbHeuresSupplementaires2InitialProperty;
        public readonly UbiProperty NbHeuresSupplementaires3InitialProperty;
        public readonly UbiProperty NbHeuresSupplementaires4InitialProperty;
        public readonly UbiProperty PourcHeuresSupplementairesInitialProperty;
        public readonly UbiProperty TauxMajoration1InitialProperty;
        public readonly UbiProperty TauxMajoration2InitialProperty;
        public readonly UbiProperty TauxMajoration3InitialProperty;
        /// <summary>
        /// TauxMajoration4 is a current-value field even though it is declared among the "Initial"
        /// twins. Its pair is completed by the next field.
        /// </summary>
        public readonly UbiProperty TauxMajoration4Property;
        public readonly UbiProperty TauxMajoration4InitialProperty;
        public readonly UbiProperty TypeRemuneration1InitialProperty;
        public readonly UbiProperty TypeRemuneration2InitialProperty;
        public readonly UbiProperty TypeRemuneration3InitialProperty;
        public readonly UbiProperty TypeRemuneration4InitialProperty;
        public readonly UbiProperty UniteGestionMSAInitialProperty;
        /// <summary>
        /// Protected on an abstract class, so only a derived type's constructor can run it. The
        /// fixed fourth argument passed to base is the same literal later assigned to TableName, so
        /// renaming the type means changing both.
        /// </summary>
        protected LigneMSARemunerationSalaires2Model(UbiBaseWorld world, Type type, string name) : base(world, type, name, "LigneMSARemunerationSalaires2")
        {
            // Every text property, current or initial, uses the identical UbiString domain built
            // from (100, CharByChar, None, false, true). A change to one should be mirrored in its
            // twin to keep the pair comparable.
            UniteGestionMSAProperty = new UbiProperty(this, "UniteGestionMSA", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Only the four date properties (current and initial start and end) carry
            // UbiProperty.Flags.Mandatory. Every other property is created without flags.
            DateDebutPeriodeProperty = new UbiProperty(this, "DateDebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
            DateFinPeriodeProperty = new UbiProperty(this, "DateFinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
            TypeRemuneration1Property = new UbiProperty(this, "TypeRemuneration1", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Every rate and amount property uses the same decimal domain arguments (20, 5, true,
            // "DecimalMontant"), whether it is a rate or an amount and whether it is current or
            // initial.
            TauxMajoration1Property = new UbiProperty(this, "TauxMajoration1", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TauxMajoration2Property = new UbiProperty(this, "TauxMajoration2", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            // Hour counts and the percentage use a nullable Int32 domain, so these fields can hold
            // no value as well as a number.
            NbHeuresSupplementaires1Property = new UbiProperty(this, "NbHeuresSupplementaires1", UbiInteger.Int32Domain.MakeNullable());
            MontantRemuneration1Property = new UbiProperty(this, "MontantRemuneration1", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TypeRemuneration2Property = new UbiProperty(this, "TypeRemuneration2", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            NbHeuresSupplementaires2Property = new UbiProperty(this, "NbHeuresSupplementaires2", UbiInteger.Int32Domain.MakeNullable());
            MontantRemuneration2Property = new UbiProperty(this, "MontantRemuneration2", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TypeRemuneration3Property = new UbiProperty(this, "TypeRemuneration3", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            TauxMajoration3Property = new UbiProperty(this, "TauxMajoration3", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            NbHeuresSupplementaires3Property = new UbiProperty(this, "NbHeuresSupplementaires3", UbiInteger.Int32Domain.MakeNullable());
            MontantRemuneration3Property = new UbiProperty(this, "MontantRemuneration3", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TypeRemuneration4Property = new UbiProperty(this, "TypeRemuneration4", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            PourcHeuresSupplementairesProperty = new UbiProperty(this, "PourcHeuresSupplementaires", UbiInteger.Int32Domain.MakeNullable());
            NbHeuresSupplementaires4Property = new UbiProperty(this, "NbHeuresSupplementaires4", UbiInteger.Int32Domain.MakeNullable());
            MontantRemuneration4Property = new UbiProperty(this, "MontantRemuneration4", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            DateDebutPeriodeInitialeProperty = new UbiProperty(this, "DateDebutPeriodeInitiale", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
            DateFinPeriodeInitialeProperty = new UbiProperty(this, "DateFinPeriodeInitiale", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
            MontantRemuneration1InitialProperty = new UbiProperty(this, "MontantRemuneration1Initial", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            MontantRemuneration2InitialProperty = new UbiProperty(this, "MontantRemuneration2Initial", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            MontantRemuneration3InitialProperty = new UbiProperty(this, "MontantRemuneration3Initial", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            MontantRemuneration4InitialProperty = new UbiProperty(this, "MontantRemuneration4Initial", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            NbHeuresSupplementaires1InitialProperty = new UbiProperty(this, "NbHeuresSupplementaires1Initial", UbiInteger.Int32Domain.MakeNullable());
            NbHeuresSupplementaires2InitialProperty = new UbiProperty(this, "NbHeuresSupplementaires2Initial", UbiInteger.Int32Domain.MakeNullable());
            NbHeuresSupplementaires3InitialProperty = new UbiProperty(this, "NbHeuresSupplementaires3Initial", UbiInteger.Int32Domain.MakeNullable());
            NbHeuresSupplementaires4InitialProperty = new UbiProperty(this, "NbHeuresSupplementaires4Initial", UbiInteger.Int32Domain.MakeNullable());
            PourcHeuresSupplementairesInitialProperty = new UbiProperty(this, "PourcHeuresSupplementairesInitial", UbiInteger.Int32Domain.MakeNullable());
            TauxMajoration1InitialProperty = new UbiProperty(this, "TauxMajoration1Initial", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TauxMajoration2InitialProperty = new UbiProperty(this, "TauxMajoration2Initial", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TauxMajoration3InitialProperty = new UbiProperty(this, "TauxMajoration3Initial", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TauxMajoration4Property = new UbiProperty(this, "TauxMajoration4", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TauxMajoration4InitialProperty = new UbiProperty(this, "TauxMajoration4Initial", UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            TypeRemuneration1InitialProperty = new UbiProperty(this, "TypeRemuneration1Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            TypeRemuneration2InitialProperty = new UbiProperty(this, "TypeRemuneration2Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            TypeRemuneration3InitialProperty = new UbiProperty(this, "TypeRemuneration3Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            TypeRemuneration4InitialProperty = new UbiProperty(this, "TypeRemuneration4Initial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            UniteGestionMSAInitialProperty = new UbiProperty(this, "UniteGestionMSAInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CharByChar, UbiString.Domain.CharConstraintEnum.None, false, true));
            // TableName is set only after all properties exist, and before the hook runs. A
            // derived constructor body runs after this one, so it can still overwrite this value
            // or CanHaveFactoryPatcher.
            base.TableName = "LigneMSARemunerationSalaires2";
            base.CanHaveFactoryPatcher = false;
            // Runs last, so anything added to the hook can rely on every property descriptor and
            // the table name already being set.
            ConstructorUserCode();
        }

        /// <summary>
        /// Typed convenience wrapper. Casting this to UbiDomain makes the call bind to the base
        /// NewCollection() rather than to this method. Without the cast, the method would call
        /// itself until the stack overflows. The downcast succeeds only when the base call returns
        /// a UbiList&lt;ILigneMSARemunerationSalaires2&gt;, such as the list built by the override
        /// below. Any other collection type throws InvalidCastException.
        /// </summary>
        public UbiList<ILigneMSARemunerationSalaires2> NewCollection()
        {
            return (UbiList<ILigneMSARemunerationSalaires2>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Forwards every argument unchanged and passes this descriptor as the list's owner. Any
        /// collection created through this override is therefore typed to
        /// ILigneMSARemunerationSalaires2, whatever the contents, sort expressions, sort bits,
        /// restricting values or read-only flag.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ILigneMSARemunerationSalaires2>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Returns a constant: the fully qualified name of the interface used as the list element
        /// type above. Every instance of every derived type registers under this same key unless a
        /// subclass overrides the method again.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2";
        }

        /// <summary>
        /// Every derived type shares the one DeclarationMSABaseStrings resource manager, rather
        /// than each having its own.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return DeclarationMSABaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
