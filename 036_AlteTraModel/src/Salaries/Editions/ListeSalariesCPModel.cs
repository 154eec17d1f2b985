/*
 * Describes a report row of per-employee leave figures for two periods, N and N1. Each row has a
 * code, a name and given name, and taken, acquired, gross and remaining amounts for each period.
 * The constructor declares one UbiProperty per column and registers the row under its interface
 * key. NewCollection builds typed lists of IListeSalariesCP. Creating objects through this layer
 * always throws.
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
    public abstract class ListeSalariesCPModel : PaieSerializableObject.Factory {


        /// <summary>
        /// Public handles used to read or filter each column; each is assigned once in the
        /// constructor.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty NomProperty;
        public readonly UbiProperty PrenomProperty;
        public readonly UbiProperty PrisNProperty;
        public readonly UbiProperty PrisN1Property;
        public readonly UbiProperty AcquisNProperty;
        public readonly UbiProperty AcquisN1Property;
        public readonly UbiProperty BrutNProperty;
        public readonly UbiProperty BrutN1Property;
        public readonly UbiProperty ResteNProperty;
        public readonly UbiProperty ResteN1Property;

        protected ListeSalariesCPModel(string name, Type type) : base(name, type) {
            // The code is limited to 40 and flagged NotNull, while Nom and Prenom below carry no
            // NotNull flag.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.NotNull);
            NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None, false, true));
            PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None, false, true));
            // The eight period amounts share one decimal domain and are all NotNull, paired as N
            // and N1 for taken, acquired, gross and remaining.
            PrisNProperty = new UbiProperty(this, "PrisN", UbiDecimal.Domain.Make(10, 2), UbiProperty.Flags.NotNull);
            PrisN1Property = new UbiProperty(this, "PrisN1", UbiDecimal.Domain.Make(10, 2), UbiProperty.Flags.NotNull);
            AcquisNProperty = new UbiProperty(this, "AcquisN", UbiDecimal.Domain.Make(10, 2), UbiProperty.Flags.NotNull);
            AcquisN1Property = new UbiProperty(this, "AcquisN1", UbiDecimal.Domain.Make(10, 2), UbiProperty.Flags.NotNull);
            BrutNProperty = new UbiProperty(this, "BrutN", UbiDecimal.Domain.Make(10, 2), UbiProperty.Flags.NotNull);
            BrutN1Property = new UbiProperty(this, "BrutN1", UbiDecimal.Domain.Make(10, 2), UbiProperty.Flags.NotNull);
            ResteNProperty = new UbiProperty(this, "ResteN", UbiDecimal.Domain.Make(10, 2), UbiProperty.Flags.NotNull);
            ResteN1Property = new UbiProperty(this, "ResteN1", UbiDecimal.Domain.Make(10, 2), UbiProperty.Flags.NotNull);

            ConstructorUserCode();
        }

        /// <summary>
        /// Hides the base method so that callers get a typed list; the cast holds only while the
        /// override below is what builds the collection.
        /// </summary>
        public new UbiList<IListeSalariesCP> NewCollection() {
            return (UbiList<IListeSalariesCP>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
            object[] restrictingValues, bool readOnly) {
            return new UbiList<IListeSalariesCP>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Interface name under which this factory is registered unless another key is given.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Salaries.Editions.IListeSalariesCP";
        }

        /// <summary>
        /// Passes a null manager to the overload below, so this call throws as well.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent) {
            return CreateObject(parent, null);
        }

        /// <summary>
        /// Every call throws, so rows of this type cannot be instantiated from the model layer.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager) {
            throw new UbiException("Invalid call on model layer");
        }

        /// <summary>
        /// Empty hook run last in the constructor, after all properties exist.
        /// </summary>
        private void ConstructorUserCode() {
        }
    }
}
