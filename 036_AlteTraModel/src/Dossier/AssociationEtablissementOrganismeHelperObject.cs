/*
 * Exposes derived values for a link between an establishment and an organisation: the codes of
 * both ends and the organisation's type. The code properties guard against an unset end, while
 * TypeOrganisme reads straight through the organisation. GetTypeOrganisme and SetTypeOrganisme
 * pass the stored value unchanged through getter and setter delegates supplied by the caller.
 */
using System;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Objet métier... Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class AssociationEtablissementOrganismeHelperObject : PaieHelperObject
    {

        #region Constructeurs
        public AssociationEtablissementOrganismeHelperObject(IAssociationEtablissementOrganisme associationEtablissementOrganisme)
            : base(associationEtablissementOrganisme)
        {
        }
        #endregion

        #region Surcharges Propriétés
        /// <summary>
        /// Unlike the code properties below, this does not check IdOrganisme first, so it needs the
        /// organisation to be linked.
        /// </summary>
        public TypeOrganismeEnum TypeOrganisme
        {
            get
            {
                return AssociationEtablissementOrganisme.Organisme.TypeOrganisme;
            }
        }
        #endregion

        #region Propriétés
        public string CodeEtablissement
        {
            get
            {
                // Guid.Empty marks an unset establishment, in which case the code is null and
                // Etablissement is not read.
                if (AssociationEtablissementOrganisme.IdEtablissement != Guid.Empty)
                {
                    return AssociationEtablissementOrganisme.Etablissement.Code;
                }
                else
                {
                    return null;
                }
            }
        }

        public string CodeOrganisme
        {
            get
            {
                if (AssociationEtablissementOrganisme.IdOrganisme != Guid.Empty)
                {
                    return AssociationEtablissementOrganisme.Organisme.Code;
                }
                else
                {
                    return null;
                }
            }
        }

        public TypeOrganismeEnum GetTypeOrganisme(EnumGetterDelegate getterDelegate)
        {
            // The delegate returns the stored value untyped, and it is cast back to the enum here.
            return (TypeOrganismeEnum)getterDelegate();
        }

        public void SetTypeOrganisme(EnumSetterDelegate setterDelegate, TypeOrganismeEnum valueToSet)
        {
            setterDelegate(valueToSet);
        }
        public void OnBeforeGetTypeOrganisme()
        {

        }
        public IAssociationEtablissementOrganisme AssociationEtablissementOrganisme
        {
            get
            {
                return (IAssociationEtablissementOrganisme)Transactable;
            }
        }
        #endregion
    }
}
