/*
 * Describes the metadata for ElementCalculDonnee, a serializable object type that is not stored in
 * a table. Its constructor declares twenty-three properties in two groups. Five untyped-by-key
 * references point to the association objects (cumul, rubrique, variable, cumul-variable,
 * sous-calcul-donnee). The other eighteen fields are each marked with SetIsResult right after
 * creation: labels, code, nature, sign, computed amount, date range, employee identity and the
 * disabled, locked and origin state. The collection methods return typed lists of
 * IElementCalculDonnee. Both CreateObject overloads end in an exception, so instances cannot be
 * built through this class itself.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.Declarations {
    public abstract class ElementCalculDonneeModel : AlteTra.Model.Main.PaieSerializableObject.Factory {
        /// <summary>
        /// Reference to an IAssociationCalculDonneeCumul. Like the other four association
        /// references, it carries no flags, no key expression and no SetIsResult call, unlike the
        /// navigation properties of the association model.
        /// </summary>
        public readonly UbiProperty AssociationCalculDonneeCumulProperty;

        public readonly UbiProperty AssociationCalculDonneeRubriqueProperty;

        /// <summary>
        /// Read-only string of up to 100 characters, built with the same extra domain arguments as
        /// Libelle, LibelleNature and the other 100-character labels.
        /// </summary>
        public readonly UbiProperty LabelProperty;

        public readonly UbiProperty SensProperty;

        public readonly UbiProperty ElementRubriqueProperty;

        public readonly UbiProperty AssociationCalculDonneeVariableProperty;

        public readonly UbiProperty AssociationCalculDonneeCumulVariableProperty;

        public readonly UbiProperty CodeProperty;

        public readonly UbiProperty LibelleProperty;

        public readonly UbiProperty NatureProperty;

        public readonly UbiProperty LibelleNatureProperty;

        public readonly UbiProperty SensLabelProperty;

        public readonly UbiProperty ElementRubriqueLabelProperty;

        /// <summary>
        /// Required decimal holding the computed value; its domain carries the named format
        /// "DecimalMontant".
        /// </summary>
        public readonly UbiProperty ValeurCalculeeProperty;

        public readonly UbiProperty DateDebutProperty;

        public readonly UbiProperty DateFinProperty;

        public readonly UbiProperty CodeSalarieProperty;

        public readonly UbiProperty NomSalarieProperty;

        public readonly UbiProperty PrenomSalarieProperty;

        /// <summary>
        /// Required non-nullable boolean, whereas Verrouille below uses the nullable boolean domain
        /// and is read-only.
        /// </summary>
        public readonly UbiProperty DesactiveProperty;

        public readonly UbiProperty VerrouilleProperty;

        public readonly UbiProperty OrigineProperty;

        public readonly UbiProperty AssociationCalculDonneeSousCalculDonneeProperty;

        /// <summary>
        /// Each SetIsResult call directly follows the construction of its property, so a field
        /// added here needs both lines to join the result set. The five association references are
        /// left out of it on purpose by their placement.
        /// </summary>
        protected ElementCalculDonneeModel(string name, Type type) : 
                base(name, type) {
            this.AssociationCalculDonneeCumulProperty = new UbiProperty(this, "AssociationCalculDonneeCumul", new UbiDomainThunk("AlteTra.Model.Declarations.IAssociationCalculDonneeCumul"));
            this.AssociationCalculDonneeRubriqueProperty = new UbiProperty(this, "AssociationCalculDonneeRubrique", new UbiDomainThunk("AlteTra.Model.Declarations.IAssociationCalculDonneeRubrique"));
            this.LabelProperty = new UbiProperty(this, "Label", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true), UbiProperty.Flags.ReadOnly);
            this.LabelProperty.SetIsResult();
            // Uses the same AjoutEnum domain and Required flag as Sens on
            // AssociationCalculDonneeCumulVariableModel, so values copied between them share one
            // domain.
            this.SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false), UbiProperty.Flags.Required);
            this.SensProperty.SetIsResult();
            // Enum domain over TypeElementCalculDonneeEnum, built with true as the second argument
            // where Sens and Origine pass false. It has no flags, so it is neither required nor
            // read-only.
            this.ElementRubriqueProperty = new UbiProperty(this, "ElementRubrique", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Declarations.TypeElementCalculDonneeEnum), true));
            this.ElementRubriqueProperty.SetIsResult();
            this.AssociationCalculDonneeVariableProperty = new UbiProperty(this, "AssociationCalculDonneeVariable", new UbiDomainThunk("AlteTra.Model.Declarations.IAssociationCalculDonneeVariable"));
            this.AssociationCalculDonneeCumulVariableProperty = new UbiProperty(this, "AssociationCalculDonneeCumulVariable", new UbiDomainThunk("AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable"));
            // Only Code (30 characters) and CodeSalarie (40 characters) use the three-argument
            // string domain and are required; the other strings pass two extra arguments and are
            // optional.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.Required);
            this.CodeProperty.SetIsResult();
            this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true), UbiProperty.Flags.ReadOnly);
            this.LibelleProperty.SetIsResult();
            this.NatureProperty = new UbiProperty(this, "Nature", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.NatureProperty.SetIsResult();
            this.LibelleNatureProperty = new UbiProperty(this, "LibelleNature", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true), UbiProperty.Flags.ReadOnly);
            this.LibelleNatureProperty.SetIsResult();
            this.SensLabelProperty = new UbiProperty(this, "SensLabel", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.SensLabelProperty.SetIsResult();
            this.ElementRubriqueLabelProperty = new UbiProperty(this, "ElementRubriqueLabel", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.ElementRubriqueLabelProperty.SetIsResult();
            this.ValeurCalculeeProperty = new UbiProperty(this, "ValeurCalculee", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.Required);
            this.ValeurCalculeeProperty.SetIsResult();
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
            this.DateDebutProperty.SetIsResult();
            this.DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
            this.DateFinProperty.SetIsResult();
            // Required employee code; the employee's last and first names below are optional
            // strings of up to 100 characters.
            this.CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.Required);
            this.CodeSalarieProperty.SetIsResult();
            this.NomSalarieProperty = new UbiProperty(this, "NomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.NomSalarieProperty.SetIsResult();
            this.PrenomSalarieProperty = new UbiProperty(this, "PrenomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equal, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.PrenomSalarieProperty.SetIsResult();
            this.DesactiveProperty = new UbiProperty(this, "Desactive", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            this.DesactiveProperty.SetIsResult();
            this.VerrouilleProperty = new UbiProperty(this, "Verrouille", UbiBoolean.NullableDomain, UbiProperty.Flags.ReadOnly);
            this.VerrouilleProperty.SetIsResult();
            // Origin of the object as an OrigineObjet value, both required and read-only.
            this.OrigineProperty = new UbiProperty(this, "Origine", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.OrigineObjet), false), (UbiProperty.Flags.Required | UbiProperty.Flags.ReadOnly));
            this.OrigineProperty.SetIsResult();
            this.AssociationCalculDonneeSousCalculDonneeProperty = new UbiProperty(this, "AssociationCalculDonneeSousCalculDonnee", new UbiDomainThunk("AlteTra.Model.Declarations.IAssociationCalculDonneeSousCalculDonnee"));
            // Runs after all twenty-three properties exist; its body is empty.
            this.ConstructorUserCode();
        }

        /// <summary>
        /// The cast holds only while the base list is created through the override below, which
        /// always builds UbiList&lt;IElementCalculDonnee&gt;.
        /// </summary>
        public new UbiList<IElementCalculDonnee> NewCollection() {
            return ((UbiList<IElementCalculDonnee>)(base.NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IElementCalculDonnee>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Registers the model under the full interface name, the same pattern that
        /// AssociationCalculDonneeCumulVariableModel follows.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Declarations.IElementCalculDonnee";
        }

        /// <summary>
        /// Forwards with a null main manager, so this overload also reaches the throwing overload
        /// below.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent) {
            return this.CreateObject(parent, null);
        }

        /// <summary>
        /// Always throws UbiException at this level; creating an object requires a subclass that
        /// overrides this method.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager) {
            throw new UbiException("Invalid call on model layer");
        }

        private void ConstructorUserCode() {
        }
    }
}
