using System;

using System.Windows.Forms;

namespace Valdera.Winforms.Controls {
    public static class UbiUIRulesHelper {

        #region Enums

        /// <summary>
        /// Enumération des actions possibles pour un bouton.
        /// </summary>
        public enum UIAction {
            Custom, // Action spécifique.
            Help, // Aide
            Submit, // Enregistrement. Cause la validation du formulaire en cours.
            SubmitAndQuit, // Enregistrement pour fermeture de la fenêtre en cours avec si les données sont valides.
            Cancel, // Annulation de la saisie en cours
            CancelAndQuit, // Annulation de la saisie en cours pour fermeture de la fenêtre en cours
            New, // Nouveau
            Edit, // Modification
            Delete, // Suppression
            OK, // Application
            Quit // Fermeture de la fenêtre
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Every known action forces CausesValidation, overriding the designer value. Only Submit,
        /// SubmitAndQuit and Custom validate, so cancel, navigation and close buttons can leave an
        /// invalid field.
        /// </summary>
        private static void _setActionCausesValidationStatus(UbiButton button) {

            // Récupération des informations sur le bouton 
            UIAction buttonAction = button.Action;
            Valdera.Winforms.Binding.UbiBindingSource dataSource = button.ActionBindingSource;
            bool buttonCausesValidation = button.CausesValidation;
            switch (buttonAction) {
                case UIAction.Submit:
                    buttonCausesValidation = true;
                    break;
                case UIAction.SubmitAndQuit:
                    buttonCausesValidation = true;
                    break;
                case UIAction.Cancel:
                    buttonCausesValidation = false;
                    break;
                case UIAction.CancelAndQuit:
                    buttonCausesValidation = false;
                    break;
                case UIAction.New:
                    buttonCausesValidation = false;
                    break;
                case UIAction.Edit:
                    buttonCausesValidation = false;
                    break;
                case UIAction.Delete:
                    buttonCausesValidation = false;
                    break;
                case UIAction.Help:
                    buttonCausesValidation = false;
                    break;
                case UIAction.OK:
                    buttonCausesValidation = false;
                    break;
                case UIAction.Quit:
                    buttonCausesValidation = false;
                    break;
                default:
                    buttonCausesValidation = true;
                    break;
            }

            // Mise à jour en fonction de l'action associée au bouton 
            button.CausesValidation = buttonCausesValidation;
        }

        /// <summary>
        /// For every action except Custom, ActionBindingSource is dereferenced without a null
        /// check, so such a button needs a data source, either set directly or taken from the form.
        /// </summary>
        private static void _setActionEnabledStatus(UbiButton button) {

            // Récupération des informations
            UIAction buttonAction = button.Action;
            Valdera.Winforms.Binding.UbiBindingSource dataSource = button.ActionBindingSource;
            bool buttonEnabled = button.Enabled;

            switch (buttonAction) {
                case UIAction.Submit:
                    // Submit and Cancel are only usable while a record is being added or edited.
                    buttonEnabled = (dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.AddMode || dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Edit);
                    break;
                case UIAction.SubmitAndQuit:
                    buttonEnabled = true;
                    break;
                case UIAction.Cancel:
                    buttonEnabled = (dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.AddMode || dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Edit);
                    break;
                case UIAction.CancelAndQuit:
                    buttonEnabled = true;
                    break;
                case UIAction.New:
                    // New and Delete are allowed in browse mode and when there is no data. Edit is
                    // allowed in browse mode only.
                    buttonEnabled = (dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.BrowseMode || dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.NoData);
                    break;
                case UIAction.Edit:
                    buttonEnabled = (dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.BrowseMode);
                    break;
                case UIAction.Delete:
                    buttonEnabled = (dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.BrowseMode || dataSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.NoData);
                    break;
                case UIAction.Help:
                    buttonEnabled = true;
                    break;
                case UIAction.OK:
                    buttonEnabled = true;
                    break;
                case UIAction.Quit:
                    buttonEnabled = true;
                    break;
                // A Custom button is enabled outside browse mode, unless EnabledByBindingSource is
                // off or there is no source, in which case its current Enabled value is kept.
                default:
                    if (dataSource != null && button.EnabledByBindingSource)
                    {
                        buttonEnabled = (dataSource.EditMode != Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.BrowseMode);
                    }
                    break;
            }

            // Mise à jour en fonction de l'action associée au bouton 
            button.Enabled = buttonEnabled;
        }

        #endregion

        #region Internal Functions

        /// <summary>
        /// Buttons follow their action rules and labels are never changed. Other controls are
        /// changed only when they implement IBoundControl and have both a binding source and a
        /// field descriptor.
        /// </summary>
        internal static void SetControlEnabledStatus(Control control) {

            // UbiButton
            if (typeof(UbiButton).IsAssignableFrom(control.GetType())) {
                UbiUIRulesHelper._setActionEnabledStatus((UbiButton)control);
                return;
            }

            // UbiLabel
            if (typeof(UbiLabel).IsAssignableFrom(control.GetType())) {
                return;
            }

            // On ne gère que les contrôles IBoundControl
            if (!typeof(Valdera.Winforms.Binding.IBoundControl).IsAssignableFrom(control.GetType())) {
                return;
            }

            // On ne gère que les contrôles Bindés à une source
            Valdera.Winforms.Binding.IBoundControl boundControl = (Valdera.Winforms.Binding.IBoundControl)control;
            if (boundControl.BindingSource == null) {
                return;
            }

            // On ne gère que les contrôles bindés à une source ayant des informations de base
            if (boundControl.FieldDescriptor == null) {
                return;
            }

            Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode editMode = boundControl.BindingSource.EditMode;
            bool controlEnabled = control.Enabled;
            switch (editMode) {
                // Mode Edition
                case Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Edit:
                    controlEnabled = true;
                    break;
                // Mode Ajout
                case Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.AddMode:
                    // Identity fields stay disabled while adding, so the user cannot type a
                    // generated key.
                    controlEnabled = !boundControl.FieldDescriptor.Identity;
                    break;
                // Mode Browse
                case Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.BrowseMode:

                    // In browse mode, fields stay editable only when the form was opened in NoData
                    // mode, for example as a search or filter form. The control must implement
                    // IUbiControl and have a parent form here.
                    if (((IUbiControl)control).ParentForm.OpenMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.NoData) {
                        controlEnabled = true;
                    } else {
                        controlEnabled = false;
                    }
                    break;
                // NoData and any other mode enable the field.
                default:
                    controlEnabled = true;
                    break;
            }
            control.Enabled = controlEnabled;
        }


        /// <summary>
        /// Fonction qui gère les statuts de la propriétés CausesValidation en fonction de l'action associée au bouton.
        /// </summary>
        /// <param name="control">Control</param>
        internal static void SetControlCausesValidationStatus(Control control) {

            // UbiButton
            if (typeof(UbiButton).IsAssignableFrom(control.GetType())) {
                UbiUIRulesHelper._setActionCausesValidationStatus((UbiButton)control);
                return;
            }
        }


        /// <summary>
        /// Fonction permettant de ré-gérer les statuts spécifiques de certains controles.
        /// </summary>
        /// <param name="control">Control</param>
        internal static void SetControlSpecificStatus(Control control) {

            // JanusDateControl
            if (typeof(UbiJanusCalendarCombo).IsAssignableFrom(control.GetType())) {
                ((UbiJanusCalendarCombo)control).SetSpecificStatus();
                return;
            }
        }
        #endregion
    }
}
