/*
 * Describes the header of a payroll-book report as metadata: the constructor builds one
 * UbiProperty per header field, and the factory overrides tie the type to the
 * IEtatLivreDePaieEntete interface for collections and registration. Creating objects through this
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
    public abstract class EtatLivreDePaieEnteteModel: Main.PaieSerializableObject.Factory
    {
        protected EtatLivreDePaieEnteteModel(string name, System.Type type)
            : base(name, type)
        {
            // Each property takes this factory as its owner. Every readonly field below must
            // therefore be assigned here, before ConstructorUserCode runs last. The two dates and
            // the line list carry PasDeSetter, while the three text fields do not.
            DebutPeriodeProperty =
                new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.PasDeSetter);
            FinPeriodeProperty =
                new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.PasDeSetter);
            // The line list is typed as a System List of IEtatLivreDePaie, not as the UbiList used
            // for collections of headers.
            ListeEtatLivreDePaieProperty =
                new UbiProperty(this, "ListeEtatLivreDePaie", UbiDomain.ForType(typeof(List<IEtatLivreDePaie>)), UbiProperty.Flags.PasDeSetter);
            // The text domains compare case-insensitively and accept any character; the first
            // argument is 100 here and 40 for CodeEtablissement.
            IntituleDossierProperty =
                new UbiProperty(this, "IntituleDossier", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            CodeEtablissementProperty =
                new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));
            RaisonSocialeEtablissementProperty =
                new UbiProperty(this, "RaisonSocialeEtablissement", UbiString.Domain.Make(100, CmpEnum.CaseInsensitive, CharConstraintEnum.AnyCharacter, false, true));

            //ConstructorUserCode
            ConstructorUserCode();
        }

        #region NewCollection

        public UbiList<IEtatLivreDePaieEntete> NewCollection()
        {
            // The cast succeeds only when the base returns a UbiList of IEtatLivreDePaieEntete, as
            // the override below builds; any other collection type raises InvalidCastException.
            return (UbiList<IEtatLivreDePaieEntete>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents,
                                                       UbiExpression[] sortExpressions,
                                                       int sortBits,
                                                       object[] restrictingValues,
                                                       bool readOnly)
        {
            return new UbiList<IEtatLivreDePaieEntete>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        #endregion

        #region GetDefaultRegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            // Matches the namespace-qualified name of the interface used as the collection element
            // type.
            return "AlteTra.Model.EtatsDePaie.IEtatLivreDePaieEntete";
        }

        #endregion

        #region CreateObject

        public override UbiSerializableObject CreateObject(
            object parent)
        {
            // The call dispatches virtually, so a subclass that overrides the two-argument form is
            // reached from here; otherwise it ends in the exception below.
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

        public readonly UbiProperty DebutPeriodeProperty;
        public readonly UbiProperty FinPeriodeProperty;
        public readonly UbiProperty ListeEtatLivreDePaieProperty;
        public readonly UbiProperty IntituleDossierProperty;
        public readonly UbiProperty CodeEtablissementProperty;
        public readonly UbiProperty RaisonSocialeEtablissementProperty;

    }
}
