/*
 * Describes the metadata of a paid-bonus control record for the model layer as an abstract factory
 * whose constructor builds one string-typed UbiProperty per field and marks each one as a result.
 * Callers can get typed collections of IFicheAEDControlePrimeVersee through NewCollection. Objects
 * cannot be created through this factory, because both CreateObject overloads end in an exception.
 * Subclasses supply the name and type passed to the base constructor, and ConstructorUserCode runs
 * last, after every property field has been assigned.
 */
namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Fiche AED C-O-N-T-R-O-L-E primes versées modèle, classe à usage interne du modèle
    /// </summary>
    public abstract class FicheAEDControlePrimeVerseeModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        /// <summary>
        /// type de la prime
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty TypePrimeProperty;
        /// <summary>
        /// montant de la prime
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty MontantProperty;
        /// <summary>
        /// période de rattachement début de la prime
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty PeriodeRattachementDebutProperty;
        /// <summary>
        /// période de rattachement fin de la prime
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty PeriodeRattachementFinProperty;
        /// <summary>
        ///  date de versement de la prime
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty DateVersementProperty;
        /// <summary>
        /// Constructeur de l'usine de création d'objets modèle Fiche AED C-O-N-T-R-O-L-E primes versées
        /// </summary>
        protected FicheAEDControlePrimeVerseeModel(string name, System.Type type) : 
                base(name, type)
        {
            // All five properties, including Montant and DateVersement, use the same
            // case-sensitive string domain with no character constraint and the same flag value
            // 259, so amounts and dates are carried as text here.
            this.TypePrimeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypePrime", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.TypePrimeProperty.SetIsResult();
            this.MontantProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Montant", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.MontantProperty.SetIsResult();
            this.PeriodeRattachementDebutProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PeriodeRattachementDebut", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.PeriodeRattachementDebutProperty.SetIsResult();
            this.PeriodeRattachementFinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PeriodeRattachementFin", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.PeriodeRattachementFinProperty.SetIsResult();
            this.DateVersementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateVersement", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.DateVersementProperty.SetIsResult();
            // This runs after all property fields are set, so code placed in ConstructorUserCode
            // can read them without meeting a null; the hook is currently empty.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Collection FicheAEDControlePrimeVersee <see cref="AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControlePrimeVersee" />, seuls les types déclarés seront instanciés
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<IFicheAEDControlePrimeVersee> NewCollection()
        {
            // The cast throws InvalidCastException if the base returns anything other than a
            // UbiList of IFicheAEDControlePrimeVersee.
            return ((Valdera.Kernel.Collections.UbiList<IFicheAEDControlePrimeVersee>)(base.NewCollection()));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every collection built through this override is typed on the interface and bound to
            // this factory. Contents, sort expressions, sort bits, restricting values and the
            // read-only choice are passed through unchanged.
            return new Valdera.Kernel.Collections.UbiList<IFicheAEDControlePrimeVersee>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // The key is the fully qualified interface name kept as a literal string, so renaming
            // or moving the interface does not update it.
            return "AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControlePrimeVersee";
        }

        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
        {
            // This forwards with a null main manager, so this overload also ends in the exception
            // thrown below.
            return this.CreateObject(parent, null);
        }
        
        /// <summary>
        /// Both overloads reach this throw, whatever the parent or manager, so creating an object
        /// from this factory always fails with UbiException.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
        {
            // Raises an exception regardless of the MainManager value
            throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
        }
        
        /// <summary>
        ///  constructeur du modèle
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
