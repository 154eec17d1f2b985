/*
 * Exposes derived values for a link between a cumulative variable and one of its sub-cumulatives,
 * and routes the link's direction field (Sens) through dated versions. Reads of Sens go to the
 * current version unless entity access is requested or no version exists yet. Writes go to the
 * current version except during a transfer. Which version is current depends on the thread-wide
 * plan update context in PaieVariablesThread, and the VersionEnCours setter moves that context
 * rather than storing a version.
 */
#region Namespace using
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
#endregion

namespace AlteTra.Model.PlanPaie
{
    #region Classes
    /// <summary>
    /// Contient exclusivement les mappages relatifs aux propriétés calculées plus complexes.
    /// </summary>
    public sealed class AssociationCumulVariableSousCumulVariableHelperObject : PaieHelperObject
    {
        #region Constructeurs
        public AssociationCumulVariableSousCumulVariableHelperObject(IAssociationCumulVariableSousCumulVariable associationCumulVariableSousCumulVariable)
            : base(associationCumulVariableSousCumulVariable)
        {
        }
        #endregion


        #region Propriétés
        public string CodeCumulVariable
        {
            get
            {
                if (AssociationCumulVariableSousCumulVariable.IdCumulVariable != System.Guid.Empty)
                {
                    return AssociationCumulVariableSousCumulVariable.CumulVariable.Code;
                }
                else
                {
                    return null;
                }
            }
        }

        public string CodeSousCumulVariable
        {
            get
            {
                if (AssociationCumulVariableSousCumulVariable.IdSousCumulVariable != System.Guid.Empty)
                {
                    return AssociationCumulVariableSousCumulVariable.SousCumulVariable.Code;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion


        #region Surcharges des Propriétés
        /// <summary>
        /// Falls back to the value held on the link itself, read through the caller's delegate,
        /// when entity access is requested or no current version exists.
        /// </summary>
        public AjoutEnum GetSens(EnumGetterDelegate getterDelegate)
        {
            // Outside direct entity access, the direction is read from the current version when there is one.
            if (AccedeEntite() || AssociationCumulVariableSousCumulVariable.VersionEnCours == null)
            {
                return (AjoutEnum)getterDelegate();
            }
            else
            {
                return AssociationCumulVariableSousCumulVariable.VersionEnCours.Sens;
            }
        }

        public void SetSens(EnumSetterDelegate setterDelegate, AjoutEnum valueToSet)
        {
            // During a transfer the value is written straight to the link, with no version
            // handling.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);
                return;
            }
            // A new or changed value triggers UpdatePeriodeVersion. The next line dereferences
            // VersionEnCours, so this call is relied on to leave a current version when there was
            // none. Writing the same value again skips the call.
            if (AssociationCumulVariableSousCumulVariable.VersionEnCours == null ||
                AssociationCumulVariableSousCumulVariable.VersionEnCours.Sens != valueToSet)
            {
                UpdatePeriodeVersion();
            }

            AssociationCumulVariableSousCumulVariable.VersionEnCours.Sens = valueToSet;
            // Si on est en date d'effet on pose la valeur du calcul 
            if (AssociationCumulVariableSousCumulVariable.VersionEnCours.MiseAJourPlanPaieDebut.Date == null)
            {
                setterDelegate(valueToSet);
            }
        }

        public IAssociationCumulVariableSousCumulVariableVersion VersionEnCours
        {
            get
            {
                return (IAssociationCumulVariableSousCumulVariableVersion)GetVersionPeriodeEnCours(AssociationCumulVariableSousCumulVariable, AssociationCumulVariableSousCumulVariable.MainManager);
            }
            set
            {
                // Assigning a version does not store it on this helper or on the link. It only
                // sets the thread-wide plan update context to the version's
                // MiseAJourPlanPaieDebut.
                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
            }
        }
        #endregion


        #region Propriétés
        public IAssociationCumulVariableSousCumulVariable AssociationCumulVariableSousCumulVariable
        {
            get
            {
                return (IAssociationCumulVariableSousCumulVariable)this.Transactable;
            }
        }
        #endregion
    }
    #endregion

}
