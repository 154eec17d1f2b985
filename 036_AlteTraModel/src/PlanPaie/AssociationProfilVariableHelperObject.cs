/*
 * Exposes derived values for a link between a profile and a variable, and manages which dated
 * version of the link is current. The profile type is read once and cached for the base class's
 * GetTypeProfil override. The VersionEnCours setter moves either the plan update context or the
 * effective date context in PaieVariablesThread, depending on EstProfilPlanPaie. After the type is
 * set, UpdatePeriodeVersion runs if no version is current and no transfer is under way.
 */
#region Directives

using AlteTra.Model.Main;
using AlteTra.Model.Script;
using Valdera.Kernel.Core;

#endregion

namespace AlteTra.Model.PlanPaie
{
    #region Classes

    /// <summary>
    /// Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class AssociationProfilVariableHelperObject : PaieHelperObject
    {
        #region Constructeurs
        public AssociationProfilVariableHelperObject(IAssociationProfilVariable associationProfilVariable)
                : base(associationProfilVariable)
        {
        }
        #endregion

        #region Propriétés
        public string CodeProfil
        {
            get
            {
                if (AssociationProfilVariable.IdProfil != System.Guid.Empty)
                {
                    // The code comes from the profile's own helper through GetCode, which differs
                    // by profile kind. A model profile returns its own code, while an employee
                    // position profile returns the employee's code.
                    return AssociationProfilVariable.Profil.Helper.GetCode();
                }
                else
                {
                    return null;
                }
            }
        }

        public string CodeVariable
        {
            get
            {
                if (AssociationProfilVariable.IdVariable != System.Guid.Empty)
                {
                    return AssociationProfilVariable.Variable.Code;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region Surcharges Méthodes/Propriétés
        /// <summary>
        /// Cache for GetTypeProfil. Once it is filled it is never refreshed, so this helper does
        /// not see a later change to the profile's type.
        /// </summary>
        private TypeProfilEnum? _typeProfil = null;

        protected override TypeProfilEnum? GetTypeProfil()
        {
            if (!_typeProfil.HasValue)
            {
                _typeProfil = AssociationProfilVariable.Profil.TypeProfil;
            }
            return _typeProfil.Value;
        }
        #endregion

        #region Surcharges version
        public IAssociationProfilVariableVersion VersionEnCours
        {
            get
            {
                return (IAssociationProfilVariableVersion)
                        GetVersionPeriodeEnCours(AssociationProfilVariable, AssociationProfilVariable.MainManager);
            }
            set
            {
                // When EstProfilPlanPaie holds, the context takes the version's starting plan
                // update. Otherwise the version's start date becomes the effective date in
                // context.
                if (EstProfilPlanPaie())
                {
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
                }
                else
                {
                    PaieVariablesThread.SetDateEffetEnCours(value.DateDebut);
                }
            }
        }

        public void OnAfterSetTypeProfil()
        {
            // Skipped during a transfer, or when a current version already exists.
            if ((AssociationProfilVariable.VersionEnCours == null) && (PaieVariablesThread.TypeTraitement != TypeTraitementEnum.EnTransfert))
            {
                UpdatePeriodeVersion();
            }
        }
        #endregion

        #region Propriétés
        public IAssociationProfilVariable AssociationProfilVariable
        {
            get
            {
                return (IAssociationProfilVariable)Transactable;
            }
        }
        #endregion
    }

    #endregion
}
