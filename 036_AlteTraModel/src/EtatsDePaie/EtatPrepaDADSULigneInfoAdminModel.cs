/*
 * Describes one employee's administrative line of a prepared DADSU report as metadata. The
 * constructor builds one UbiProperty per field: identity, address, job nature, hours worked, AT
 * rate number and period dates. The factory overrides bind collections and the registration key to
 * IEtatPrepaDADSULigneInfoAdmin. Object creation through the factory always ends in an exception
 * at this level, because the one-argument CreateObject forwards to the throwing two-argument form.
 */
using System;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

using AlteTra.Model.Main;

using CmpEnum = Valdera.Kernel.Core.UbiString.Domain.CmpEnum;
using CharConstraintEnum = Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum;

namespace AlteTra.Model.EtatsDePaie
{
    public abstract class EtatPrepaDADSULigneInfoAdminModel: Main.PaieSerializableObject.Factory
    {
        protected EtatPrepaDADSULigneInfoAdminModel(string name, System.Type type)
            : base(name, type)
        {
            AdresseProperty =
                new UbiProperty(this, "Adresse", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            // Matricule is the only text property built with three arguments to Make and the only
            // one flagged PasDeSetter.
            MatriculeProperty =
                new UbiProperty(this, "Matricule", UbiString.Domain.Make(40, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter), UbiProperty.Flags.PasDeSetter);
            NatureEmploiProperty =
                new UbiProperty(this, "NatureEmploi", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            // The hours use a decimal domain built from 10, 2 and false, and also carry
            // PasDeSetter.
            NbHeuresTravailleesProperty =
                new UbiProperty(this, "NbHeuresTravaillees", UbiDecimal.Domain.Make(10,2,false), UbiProperty.Flags.PasDeSetter);
            NomProperty =
                new UbiProperty(this, "Nom", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            NoSecuriteProperty =
                new UbiProperty(this, "NoSecurite", UbiString.Domain.Make(15, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            NumeroTauxATProperty =
                new UbiProperty(this, "NumeroTauxAT", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            // Unlike the header models, these line-level period dates carry no PasDeSetter flag.
            DebutPeriodeProperty =
                new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain);
            FinPeriodeProperty =
                new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain);
            PrenomProperty =
                new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));

            //ConstructorUserCode
            ConstructorUserCode();
        }

        #region NewCollection

        public UbiList<IEtatPrepaDADSULigneInfoAdmin> NewCollection()
        {
            // The cast holds only when the base returns a UbiList of
            // IEtatPrepaDADSULigneInfoAdmin, as the override below builds; otherwise it raises
            // InvalidCastException.
            return (UbiList<IEtatPrepaDADSULigneInfoAdmin>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents,
                                                       UbiExpression[] sortExpressions,
                                                       int sortBits,
                                                       object[] restrictingValues,
                                                       bool readOnly)
        {
            return new UbiList<IEtatPrepaDADSULigneInfoAdmin>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        #endregion

        #region GetDefaultRegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            // Matches the namespace-qualified name of the element interface used by NewCollection.
            return "AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoAdmin";
        }

        #endregion

        #region CreateObject

        public override UbiSerializableObject CreateObject(
            object parent)
        {
            // The call dispatches virtually, so a subclass that overrides the two-argument form
            // receives a null manager from here.
            return CreateObject(parent, null);
        }

        public override UbiSerializableObject CreateObject(
            object parent,
            UbiMainManager mainManager)
        {
            throw new UbiException("Invalid call on model layer");
        }

        #endregion

        //ConstructorUserCode
        private void ConstructorUserCode()
        {
        }

        #region properties
        /// <summary>
        /// Each field is readonly and is assigned once in the constructor. The constructor must
        /// create all ten before ConstructorUserCode runs.
        /// </summary>
        public readonly UbiProperty AdresseProperty;
        public readonly UbiProperty MatriculeProperty;
        public readonly UbiProperty NatureEmploiProperty;
        public readonly UbiProperty NbHeuresTravailleesProperty;
        public readonly UbiProperty NomProperty;
        public readonly UbiProperty NoSecuriteProperty;
        public readonly UbiProperty NumeroTauxATProperty;
        public readonly UbiProperty DebutPeriodeProperty;
        public readonly UbiProperty FinPeriodeProperty;
        public readonly UbiProperty PrenomProperty;
        #endregion
    }
}
