/*
 * Describes the header of a prepared DADSU report as metadata. The constructor builds one
 * UbiProperty per field: establishment and declarant identity text, period dates, a head count, a
 * tax amount, an instance GUID, four line lists and a totalisation. The factory overrides bind
 * collections and the registration key to IEtatPrepaDADSUEntete. Creating objects through this
 * factory is refused at this level, because the two-argument CreateObject throws and the
 * one-argument form forwards to it.
 */
using System;
using System.Collections.Generic;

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
    public abstract class EtatPrepaDADSUEnteteModel: Main.PaieSerializableObject.Factory
    {
        protected EtatPrepaDADSUEnteteModel(string name, System.Type type)
            : base(name, type)
        {
            // Every text domain in this constructor compares case-insensitively and accepts any
            // character. Only the first argument varies: 100 for free text, 40 for CodeAPE and
            // CodeEtablissement, 14 for the two Siret fields and 10 for CodePostal.
            ActiviteProperty =
                new UbiProperty(this, "Activite", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            Adresse1Property =
                new UbiProperty(this, "Adresse1", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            Adresse2Property =
                new UbiProperty(this, "Adresse2", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            CodeAPEProperty =
                new UbiProperty(this, "CodeAPE", UbiString.Domain.Make(40, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            CodeEtablissementProperty =
                new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            CodePostalProperty =
                new UbiProperty(this, "CodePostal", UbiString.Domain.Make(10, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            // The period bounds are flagged PasDeSetter, like every list, the head count,
            // InstanceId and Totalisation. The text fields and MontantTaxeDue are not flagged.
            DebutPeriodeProperty =
                new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.PasDeSetter);
            FinPeriodeProperty =
                new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.PasDeSetter);
            // The four line lists (admin data, two amount lists and AT rates) are typed as System
            // Lists of their line interfaces. They are not the UbiList kind that NewCollection
            // builds for headers.
            ListeDonneeSalarieAdminProperty =
                new UbiProperty(this, "ListeDonneeSalarieAdmin", UbiDomain.ForType(typeof(List<IEtatPrepaDADSULigneInfoAdmin>)), UbiProperty.Flags.PasDeSetter);
            // The head count uses the 32-bit integer domain, the only integer field in this
            // header.
            NombreSalariesProperty =
                new UbiProperty(this, "NombreSalaries", UbiInteger.Int32Domain, UbiProperty.Flags.PasDeSetter);
            NomEtablissementProperty =
                new UbiProperty(this, "NomEtablissement", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            SiretProperty =
                new UbiProperty(this, "Siret", UbiString.Domain.Make(14, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            VilleProperty =
                new UbiProperty(this, "Ville", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            ListeDonneeSalarieMontant1Property =
                new UbiProperty(this, "ListeDonneeSalarieMontant1", UbiDomain.ForType(typeof(List<IEtatPrepaDADSULigneInfoMontant1>)), UbiProperty.Flags.PasDeSetter);
            ListeDonneeSalarieMontant2Property =
                new UbiProperty(this, "ListeDonneeSalarieMontant2", UbiDomain.ForType(typeof(List<IEtatPrepaDADSULigneInfoMontant2>)), UbiProperty.Flags.PasDeSetter);
            ListeTauxATProperty =
                new UbiProperty(this, "ListeTauxAT", UbiDomain.ForType(typeof(List<IEtatPrepaDADSULigneTAT>)), UbiProperty.Flags.PasDeSetter);
            SiretDeclarantProperty =
                new UbiProperty(this, "SiretDeclarant", UbiString.Domain.Make(14, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            Adresse1DeclarantProperty =
                new UbiProperty(this, "Adresse1Declarant", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            Adresse2DeclarantProperty =
                new UbiProperty(this, "Adresse2Declarant", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            CodePostalDeclarantProperty =
                new UbiProperty(this, "CodePostalDeclarant", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            VilleDeclarantProperty =
                new UbiProperty(this, "VilleDeclarant", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            ApplicationTaxeSalaireProperty =
                new UbiProperty(this, "ApplicationTaxeSalaire", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            // MontantTaxeDue is the only decimal field here. It is built from 20, 5, true and the
            // named domain "DecimalMontant".
            MontantTaxeDueProperty =
                new UbiProperty(this, "MontantTaxeDue", UbiDecimal.Domain.Make(20,5, true, "DecimalMontant"));
            PersonneAContacterProperty =
                new UbiProperty(this, "PersonneAContacter", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            // InstanceId uses the default GUID domain and carries PasDeSetter.
            InstanceIdProperty =
                new UbiProperty(this, "InstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.PasDeSetter);
            // Totalisation names its domain by a string in the same form as the registration keys,
            // rather than by a type. The domain is therefore reached through a UbiDomainThunk
            // instead of a direct type reference.
            TotalisationProperty =
                new UbiProperty(this, "Totalisation", new UbiDomainThunk("AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUTotalisation"), UbiProperty.Flags.PasDeSetter);

            //ConstructorUserCode
            ConstructorUserCode();
        }

        #region NewCollection

        public UbiList<IEtatPrepaDADSUEntete> NewCollection()
        {
            // The cast succeeds only when the base returns a UbiList of IEtatPrepaDADSUEntete, as
            // the override below builds; otherwise it raises InvalidCastException.
            return (UbiList<IEtatPrepaDADSUEntete>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents,
                                                       UbiExpression[] sortExpressions,
                                                       int sortBits,
                                                       object[] restrictingValues,
                                                       bool readOnly)
        {
            // Passes the contents, sort expressions, sort bits, restricting values and read-only
            // flag through unchanged, with this factory as owner.
            return new UbiList<IEtatPrepaDADSUEntete>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        #endregion

        #region GetDefaultRegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            // Matches the namespace-qualified name of the element interface used by NewCollection.
            return "AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUEntete";
        }

        #endregion

        #region CreateObject

        public override UbiSerializableObject CreateObject(
            object parent)
        {
            // The call dispatches virtually, so a subclass overriding the two-argument form is
            // reached from here with a null manager.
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

        /// <summary>
        /// There are 26 readonly fields, each assigned once in the constructor above. Adding a
        /// field means adding its construction there, before ConstructorUserCode.
        /// </summary>
        public readonly UbiProperty ActiviteProperty;
        public readonly UbiProperty Adresse1Property;
        public readonly UbiProperty Adresse2Property;
        public readonly UbiProperty CodeAPEProperty;
        public readonly UbiProperty CodeEtablissementProperty;
        public readonly UbiProperty CodePostalProperty;
        public readonly UbiProperty DebutPeriodeProperty;
        public readonly UbiProperty FinPeriodeProperty;
        public readonly UbiProperty ListeDonneeSalarieAdminProperty;
        public readonly UbiProperty NombreSalariesProperty;
        public readonly UbiProperty NomEtablissementProperty;
        public readonly UbiProperty SiretProperty;
        public readonly UbiProperty VilleProperty;
        public readonly UbiProperty ListeDonneeSalarieMontant1Property;
        public readonly UbiProperty ListeDonneeSalarieMontant2Property;
        public readonly UbiProperty ListeTauxATProperty;
        public readonly UbiProperty SiretDeclarantProperty;
        public readonly UbiProperty Adresse1DeclarantProperty;
        public readonly UbiProperty Adresse2DeclarantProperty;
        public readonly UbiProperty CodePostalDeclarantProperty;
        public readonly UbiProperty VilleDeclarantProperty;
        public readonly UbiProperty ApplicationTaxeSalaireProperty;
        public readonly UbiProperty MontantTaxeDueProperty;
        public readonly UbiProperty PersonneAContacterProperty;
        public readonly UbiProperty InstanceIdProperty;
        public readonly UbiProperty TotalisationProperty;

    }
}
