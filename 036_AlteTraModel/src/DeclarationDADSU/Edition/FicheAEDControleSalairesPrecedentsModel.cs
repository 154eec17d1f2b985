/*
 * Describes the metadata of a previous-salaries control record for the model layer as an abstract
 * factory. It holds six string-typed UbiProperty fields for the period bounds, payment date, paid
 * working time, unpaid absence and unemployment-insurance gross salary. The constructor creates
 * each property with this factory as owner and marks it as a result before moving to the next,
 * then calls the empty ConstructorUserCode hook. NewCollection yields lists typed on
 * IFicheAEDControleSalairesPrecedents, while every CreateObject path throws, so this factory
 * describes records without instantiating them.
 */
namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Fiche AED C-O-N-T-R-O-L-E salaires précédents modèle, classe à usage interne du modèle
    /// </summary>
    public abstract class FicheAEDControleSalairesPrecedentsModel : AlteTra.Model.Main.PaieSerializableObject.Factory
    {
        /// <summary>
        /// période début
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty PeriodeDebutProperty;
        /// <summary>
        /// période fin
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty PeriodeFinProperty;
        /// <summary>
        /// date de versement
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty DateVersementProperty;
        /// <summary>
        /// Temps de travail payé
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty TempsTravailPayeProperty;
        /// <summary>
        /// Absence non rémunérée
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty AbsenceNonRemunereeProperty;
        /// <summary>
        /// Salaire brut assurance chômage
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty SalaireBrutAssuranceChomageProperty;
        /// <summary>
        /// Constructeur de l'usine de création d'objets modèle Fiche AED C-O-N-T-R-O-L-E salaires précédents
        /// </summary>
        protected FicheAEDControleSalairesPrecedentsModel(string name, System.Type type) : 
                base(name, type)
        {
            // Each property gets a case-sensitive string domain with no character constraint and
            // flag value 259, the same arguments as in the sibling control-record factories, so
            // periods, times and amounts are all held as text.
            this.PeriodeDebutProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PeriodeDebut", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.PeriodeDebutProperty.SetIsResult();
            this.PeriodeFinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PeriodeFin", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.PeriodeFinProperty.SetIsResult();
            this.DateVersementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateVersement", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.DateVersementProperty.SetIsResult();
            this.TempsTravailPayeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TempsTravailPaye", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.TempsTravailPayeProperty.SetIsResult();
            this.AbsenceNonRemunereeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AbsenceNonRemuneree", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.AbsenceNonRemunereeProperty.SetIsResult();
            // The domain is built by its own Domain.Make call on each line rather than shared
            // through one variable, so changing the domain of one field means editing only that
            // line.
            this.SalaireBrutAssuranceChomageProperty = new Valdera.Kernel.Meta.UbiProperty(this, "SalaireBrutAssuranceChomage", Valdera.Kernel.Core.UbiString.Domain.Make(0, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Sensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.NoConstraint), ((Valdera.Kernel.Meta.UbiProperty.Flags)(259)));
            this.SalaireBrutAssuranceChomageProperty.SetIsResult();
            // This call must stay after the six assignments: the readonly fields can only be set
            // in the constructor itself, and the hook then sees them already filled.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Collection FicheAEDControleSalairesPrecedents <see cref="AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControleSalairesPrecedents" />, seuls les types déclarés seront instanciés
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<IFicheAEDControleSalairesPrecedents> NewCollection()
        {
            // The cast narrows the base result to the interface-typed list; if the base produced
            // another collection type, the cast would throw InvalidCastException.
            return ((Valdera.Kernel.Collections.UbiList<IFicheAEDControleSalairesPrecedents>)(base.NewCollection()));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every argument is passed through untouched and the list is bound to this factory, so
            // sorting and restriction are left to UbiList.
            return new Valdera.Kernel.Collections.UbiList<IFicheAEDControleSalairesPrecedents>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // This returns the interface's full name as a literal, which will not follow a rename
            // of IFicheAEDControleSalairesPrecedents.
            return "AlteTra.Model.DeclarationDADSU.Edition.IFicheAEDControleSalairesPrecedents";
        }

        public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
        {
            // This delegates with a null manager, so calling this overload ends in the same
            // exception as the one below.
            return this.CreateObject(parent, null);
        }
        
        /// <summary>
        /// Whatever parent and manager are passed, this throws UbiException with the model-layer
        /// message, so no record object is ever built here.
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
