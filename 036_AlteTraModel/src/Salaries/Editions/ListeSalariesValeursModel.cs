/*
 * Describes a report row of one employee's registration number, name and given name, plus eight
 * generic decimal values. The constructor declares each column as a UbiProperty. NewCollection
 * returns typed lists of IListeSalariesValeurs. GetDefaultRegistrationKey names that interface. As
 * in the sibling list models, creating an object here always throws.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries.Editions
{
    public abstract class ListeSalariesValeursModel : PaieSerializableObject.Factory {


        /// <summary>
        /// Unlike the other list models, the identifier column is named Matricule rather than Code,
        /// with the same 40-length NotNull string domain.
        /// </summary>
        public readonly UbiProperty MatriculeProperty;
        public readonly UbiProperty NomProperty;
        public readonly UbiProperty PrenomProperty;
        /// <summary>
        /// The eight value fields are declared and built out of numeric order (1, 2, 7, 8, 3, 6, 4,
        /// 5); the construction order below matches this declaration order.
        /// </summary>
        public readonly UbiProperty Valeur1Property;
        public readonly UbiProperty Valeur2Property;
        public readonly UbiProperty Valeur7Property;
        public readonly UbiProperty Valeur8Property;
        public readonly UbiProperty Valeur3Property;
        public readonly UbiProperty Valeur6Property;
        public readonly UbiProperty Valeur4Property;
        public readonly UbiProperty Valeur5Property;

        protected ListeSalariesValeursModel(string name, Type type) : base(name, type) {
            MatriculeProperty = new UbiProperty(this, "Matricule", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.NotNull);
            NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None, false, true));
            PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Every value column uses the same decimal domain, Make(20, 5, false,
            // "DecimalMontant"), and is NotNull, so a row must carry all eight numbers.
            Valeur1Property = new UbiProperty(this, "Valeur1", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
            Valeur2Property = new UbiProperty(this, "Valeur2", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
            Valeur7Property = new UbiProperty(this, "Valeur7", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
            Valeur8Property = new UbiProperty(this, "Valeur8", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
            Valeur3Property = new UbiProperty(this, "Valeur3", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
            Valeur6Property = new UbiProperty(this, "Valeur6", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
            Valeur4Property = new UbiProperty(this, "Valeur4", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
            Valeur5Property = new UbiProperty(this, "Valeur5", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);

            ConstructorUserCode();
        }

        /// <summary>
        /// Casts the base result to the typed list that the override below constructs.
        /// </summary>
        public new UbiList<IListeSalariesValeurs> NewCollection() {
            return (UbiList<IListeSalariesValeurs>)base.NewCollection();
        }

        /// <summary>
        /// Wraps the given contents, sort expressions, sort bits and restricting values in a list
        /// typed to IListeSalariesValeurs.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
            object[] restrictingValues, bool readOnly) {
            return new UbiList<IListeSalariesValeurs>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Salaries.Editions.IListeSalariesValeurs";
        }

        /// <summary>
        /// Forwards with a null manager, reaching the overload that throws.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent) {
            return CreateObject(parent, null);
        }

        /// <summary>
        /// Instances are never made through this model; the exception signals a misuse of the
        /// layer.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager) {
            throw new UbiException("Invalid call on model layer");
        }

        /// <summary>
        /// Empty hook run after all properties are created.
        /// </summary>
        private void ConstructorUserCode() {
        }
    }
}
