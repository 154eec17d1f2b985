/*
 * Describes a report row listing employees by code, civility, name, given name and the date of
 * their last payslip. The constructor declares the columns as UbiProperty fields. The collection
 * methods produce typed lists of IListeSalaries. The registration key names that interface. Object
 * creation here always throws.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Salaries.Editions
{
    public abstract class ListeSalariesModel : PaieSerializableObject.Factory {


        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty CiviliteProperty;
        public readonly UbiProperty NomProperty;
        public readonly UbiProperty PrenomProperty;
        public readonly UbiProperty DateDernierBulletinProperty;

        protected ListeSalariesModel(string name, Type type) : base(name, type) {
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.NotNull);
            // The civility domain is built from CiviliteEnum and flagged NotNull, so every row
            // needs one of its values.
            CiviliteProperty = new UbiProperty(this, "Civilite", UbiCSharpEnum.Domain.MakeDomain(typeof(CiviliteEnum), false), UbiProperty.Flags.NotNull);
            NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None, false, true));
            PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Length, UbiString.Domain.CharConstraintEnum.None, false, true));
            // The last payslip date uses the default date domain with no NotNull flag, unlike Code
            // and Civilite.
            DateDernierBulletinProperty = new UbiProperty(this, "DateDernierBulletin", UbiDate.DefaultDomain);

            ConstructorUserCode();
        }

        /// <summary>
        /// Typed wrapper whose cast depends on the override below producing a UbiList of
        /// IListeSalaries.
        /// </summary>
        public new UbiList<IListeSalaries> NewCollection() {
            return (UbiList<IListeSalaries>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
            object[] restrictingValues, bool readOnly) {
            return new UbiList<IListeSalaries>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Salaries.Editions.IListeSalaries";
        }

        /// <summary>
        /// Delegates with a null manager to the overload that always throws.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent) {
            return CreateObject(parent, null);
        }

        /// <summary>
        /// The model layer refuses to build instances; a call here surfaces as a UbiException.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager) {
            throw new UbiException("Invalid call on model layer");
        }

        private void ConstructorUserCode() {
        }
    }
}
