using System.Windows.Forms;

using Sage.Common.Tools;

using Valdera.Kernel.DataBinding;
using Valdera.Winforms;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// Classe utilisé pour regrouper les methodes permettant de déterminer le status 'enabled' des controls.
    /// </summary>
    public static class UbiUIRulesHelper
    {
        #region UIAction enumeration

        /// <summary>
        /// Action of a UbiButton; decides its CausesValidation and Enabled state.
        /// </summary>
        public enum UIAction
        {
            Custom,
            Help,
            Submit,
            SubmitAndQuit,
            Cancel,
            CancelAndQuit,
            New,
            Edit,
            Delete,
            OK,
            Quit,
            // the payroll fiches' cancel button and the lists' close button: closes as CancelAndQuit does (its SkipAllowCloseControl, its DialogResult)
            Fermer,
            // names of the payroll screens' buttons, by the action they take
            Aucune = Custom, Tool_ShowAide = Help, Creer = Submit, Suivant = Submit, Ajouter = SubmitAndQuit, Enregistrer = SubmitAndQuit, FicheOK = SubmitAndQuit,
            Annuler = Cancel, Retour = CancelAndQuit, FicheCancel = CancelAndQuit, Nouveau = New, Editer = Edit, Supprimer = Delete, DialogueOk = OK, Close = Fermer
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Permet de grouper la logique permettant de déterminer l'état 'CausesValidation' d'un action button
        /// </summary>
        /// <param name="button">le control à configurer</param>
        private static void _setActionCausesValidationStatus(UbiButton button)
        {
            // Only the submit actions, and any custom action, validate the form before acting;
            // cancel, navigation and help buttons do not, so they still work while a field is
            // invalid.
            switch (button.Action)
            {
                case UIAction.Submit:
                case UIAction.SubmitAndQuit:
                    button.CausesValidation = true;
                    break;
                case UIAction.Help:
                case UIAction.Cancel:
                case UIAction.CancelAndQuit:
                case UIAction.Fermer:
                case UIAction.New:
                case UIAction.Edit:
                case UIAction.Delete:
                case UIAction.OK:
                case UIAction.Quit:
                    button.CausesValidation = false;
                    break;
                default:
                    button.CausesValidation = true;
                    break;
            }
        }

        /// <summary>
        /// Permet de grouper la logique permettant de déterminer l'état 'enabled' d'un action button
        /// </summary>
        /// <param name="button">le control à configurer</param>
        private static void _setActionEnabledStatus(UbiButton button)
        {
            // Every named action except the always-enabled ones reads EditMode here, so those
            // buttons need an ActionBindingSource. Only the default branch checks for null.
            var bindingSource = button.ActionBindingSource;
            switch (button.Action)
            {
                case UIAction.Submit:
                    // Submit is available in every editing mode (Copy, Edit and New) but not while
                    // browsing.
                    button.Enabled = (bindingSource.EditMode == UbiDataBindingManager.EditMode.Copy) ||
                                     (bindingSource.EditMode == UbiDataBindingManager.EditMode.Edit) ||
                                     (bindingSource.EditMode == UbiDataBindingManager.EditMode.New);
                    break;
                case UIAction.SubmitAndQuit:
                    button.Enabled = true;
                    break;
                case UIAction.Cancel:
                    // Cancel excludes New, unlike Submit.
                    button.Enabled = (bindingSource.EditMode == UbiDataBindingManager.EditMode.Copy) ||
                                     (bindingSource.EditMode == UbiDataBindingManager.EditMode.Edit);
                    break;
                case UIAction.CancelAndQuit:
                case UIAction.Fermer:
                    button.Enabled = true;
                    break;
                case UIAction.New:
                    // New and Delete are available while browsing or in New mode, but not during
                    // Copy or Edit.
                    button.Enabled = (bindingSource.EditMode == UbiDataBindingManager.EditMode.Browse) ||
                                     (bindingSource.EditMode == UbiDataBindingManager.EditMode.New);
                    break;
                case UIAction.Edit:
                    button.Enabled = (bindingSource.EditMode == UbiDataBindingManager.EditMode.Browse);
                    break;
                case UIAction.Delete:
                    button.Enabled = (bindingSource.EditMode == UbiDataBindingManager.EditMode.Browse) ||
                                     (bindingSource.EditMode == UbiDataBindingManager.EditMode.New);
                    break;
                case UIAction.Help:
                    button.Enabled = true;
                    break;
                case UIAction.OK:
                    button.Enabled = true;
                    break;
                case UIAction.Quit:
                    button.Enabled = true;
                    break;
                default:
                    // Custom buttons follow the binding source only when EnabledByBindingSource is
                    // set; they are then enabled in every mode except Browse.
                    if (bindingSource != null)
                        if (button.EnabledByBindingSource)
                            button.Enabled = bindingSource.EditMode != UbiDataBindingManager.EditMode.Browse;
                    break;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Enabled status du control
        /// </summary>
        /// <param name="control">Control dont on doit calculer le status Enabled</param>
        internal static void SetControlEnabledStatus(Control control)
        {
            //Button
            if (typeof(UbiButton).IsAssignableFrom(control.GetType()))
            {
                // UbiButton is checked before IBoundControl, so the button's action rules take
                // precedence.
                UbiUIRulesHelper._setActionEnabledStatus((UbiButton)control);
            }
            else if (typeof(UbiLabel).IsAssignableFrom(control.GetType()))
            {
                //Rien a faire... on ne veut pas changer le status de control.Enabled
                return;
            }
            else if (typeof(IBoundControl).IsAssignableFrom(control.GetType()))
            {
                var boundControl = (IBoundControl)control;

                // Bound controls with no binding source or schema keep their current Enabled
                // state.
                if (boundControl.BindingSource == null)
                    return;

                if (boundControl.FieldDescriptor == null)
                    return;

                //Fixe le status 'Enabled'
                switch (boundControl.BindingSource.EditMode)
                {
                    // When copying, every field is editable, including identity fields.
                    case UbiDataBindingManager.EditMode.Copy:
                        control.Enabled = true;
                        break;
                    case UbiDataBindingManager.EditMode.Edit:
                        // When editing, identity fields are locked and all others can be edited.
                        control.Enabled = (!boundControl.FieldDescriptor.Identity);
                        break;
                    case UbiDataBindingManager.EditMode.Browse:
                        // While browsing, fields are editable only if the parent form was opened
                        // in New mode. ParentForm must be non-null.
                        control.Enabled = (((IUbiControl)control).ParentForm.OpenMode == UbiDataBindingManager.EditMode.New);
                        break;
                    default:
                        // Any other mode, such as New, makes the field editable.
                        control.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// CausesValidation status du control
        /// </summary>
        /// <param name="control">Control dont on doit calculer le status CausesValidation</param>
        internal static void SetControlCausesValidationStatus(Control control)
        {
            //Button
            if (typeof(UbiButton).IsAssignableFrom(control.GetType()))
            {
                // Only buttons have CausesValidation adjusted; other controls keep their own
                // setting.
                UbiUIRulesHelper._setActionCausesValidationStatus((UbiButton)control);
            }
        }

        /// <summary>
        /// Status spécifique au type
        /// </summary>
        /// <param name="control">Control dont on doit calculer le status</param>
        internal static void SetControlSpecificStatus(Control control)
        {
            //Calendar
            if (typeof(UbiJanusCalendarCombo).IsAssignableFrom(control.GetType()))
            {
                // Calendar combos get their date format, nullability and editor style configured
                // here.
                var calendarControl = (UbiJanusCalendarCombo)control;
                calendarControl.SetSpecificStatus();
            }
        }
        #endregion
    }
}
