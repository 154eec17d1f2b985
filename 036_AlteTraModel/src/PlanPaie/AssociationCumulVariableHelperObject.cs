/*
 * Wraps an IAssociationCumulVariable entity. It exposes the codes of the linked cumul and
 * variable, and routes the entity's Sens value through dated versions. Sens is read either from
 * the entity's stored field, through a delegate, or from the current period version. Outside
 * transfer mode, writing Sens first makes sure a current version exists that already carries a
 * different value, then writes to that version. The VersionEnCours setter only moves the
 * thread-wide plan update marker to the start of the given version. Every access goes through the
 * Transactable object passed to the base constructor.
 */
using System;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Ajoutez dans cette classe des méthodes propres à l'entité IAssociationCumulVariable.
    /// </summary>
    public sealed class AssociationCumulVariableHelperObject : PaieHelperObject
    {
        public AssociationCumulVariableHelperObject(IAssociationCumulVariable associationCumulVariable)
            : base(associationCumulVariable)
        {
        }

        public string CodeCumulVariable
        {
            get
            {
                // When no cumul is linked (empty id) the code is null; the CumulVariable reference
                // is followed only when an id is set.
                if (AssociationCumulVariable.IdCumulVariable != Guid.Empty)
                {
                    return AssociationCumulVariable.CumulVariable.Code;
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
                // Same rule as for the cumul: an empty IdVariable gives a null code without
                // touching the Variable reference.
                if (AssociationCumulVariable.IdVariable != Guid.Empty)
                {
                    return AssociationCumulVariable.Variable.Code;
                }
                else
                {
                    return null;
                }
            }
        }

        public AjoutEnum GetSens(EnumGetterDelegate getterDelegate)
        {
            // The delegate reads the entity's own stored field. It is used when AccedeEntite asks
            // for direct access or when no current version exists; otherwise Sens comes from the
            // current version.
            if (AccedeEntite() || AssociationCumulVariable.VersionEnCours == null)
            {
                return (AjoutEnum)getterDelegate();
            }
            else
            {
                return AssociationCumulVariable.VersionEnCours.Sens;
            }
        }

        public void SetSens(EnumSetterDelegate setterDelegate, AjoutEnum valueToSet)
        {
            // In transfer mode the value goes straight to the stored field and no version is
            // created or changed.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.EnTransfert)
            {
                setterDelegate(valueToSet);
            }
            else
            {
                // A new period version is made only when none exists or the value actually
                // changes, so setting the same Sens again reuses the current version.
                if (AssociationCumulVariable.VersionEnCours == null || AssociationCumulVariable.VersionEnCours.Sens != valueToSet)
                {
                    UpdatePeriodeVersion();
                }
                // VersionEnCours must be non-null here; when it was null, UpdatePeriodeVersion is
                // what has to supply it.
                AssociationCumulVariable.VersionEnCours.Sens = valueToSet;

                // faire le set uniquement si ce n'est pas une entité de plan de paie
                if (AssociationCumulVariable.VersionEnCours.MiseAJourPlanPaieDebut.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        public IAssociationCumulVariableVersion VersionEnCours
        {
            get
            {
                return (IAssociationCumulVariableVersion)GetVersionPeriodeEnCours(AssociationCumulVariable, AssociationCumulVariable.MainManager);
            }
            set
            {
                // Only the version's MiseAJourPlanPaieDebut is stored, in thread-wide state; value
                // must be non-null, and the version object itself is not kept.
                PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
            }
        }

        public IAssociationCumulVariable AssociationCumulVariable
        {
            get
            {
                return (IAssociationCumulVariable)this.Transactable;
            }
        }
    }
}
