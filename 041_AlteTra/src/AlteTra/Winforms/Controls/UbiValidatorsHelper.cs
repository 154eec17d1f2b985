/*
 * Builds and runs the validators that check the bound controls of a UbiForm. AddControlValidation
 * reads a bound control's field schema through _parseConstraints. That fills the control's own
 * Validators list with decimal and integer validators, and adds transaction, required-field and
 * regular-expression validators to the form's Validators list. ValidateBoundControl runs the
 * control's list when one field is checked. ValidateForm runs the form-level validators of visible
 * controls, focuses the earliest invalid control by tab order, and shows or hides the error
 * summary. RemoveValidators drops the form-level validators that target a given control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls.Validators;
using Valdera.Kernel.Domains;

namespace AlteTra.Winforms.Controls
{
    #region classe UbiValidatorsHelper
    /// <summary>
    /// Operations on validators
    /// </summary>
    internal static class UbiValidatorsHelper
    {
        #region méthode ValidateBoundControl
        /// <summary>
        /// Stops at the first validator that returns a message: the message goes on the form's
        /// error provider and the event is cancelled. A corrected value is written back before the
        /// message is checked, so later validators see the corrected text. When every validator
        /// passes, the control's error is cleared.
        /// </summary>
        internal static void ValidateBoundControl(IBoundControl boundControl, CancelEventArgs e, UbiAbstractValidator.ValidatorValidationMode validationMode)
        {
            var control = (Control) boundControl;
            foreach (UbiAbstractValidator validator in boundControl.Validators)
            {
                var valueMessage = validator.GetErrorMessage(
                    boundControl.ValueAsString,
                    out var correctedValue,
                    validationMode);
                
                // An empty correction keeps the value as typed.
                if (!string.IsNullOrEmpty(correctedValue))
                {
                    boundControl.ValueAsString = correctedValue;
                }

                if (string.IsNullOrEmpty(valueMessage)) continue;
                
                UbiForm? ubiForm = control.FindForm() as UbiForm;
                ubiForm.FormErrorProvider.SetError(control, valueMessage);
                e.Cancel = true;
                return;
            }

            UbiForm? ubiForm2 = control.FindForm() as UbiForm;
            ubiForm2.FormErrorProvider.SetError(control, "");
        }
        #endregion

        #region méthode _boundControlValidating
        /// <summary>
        /// Validates in Field mode for a Validating event whose sender is a bound control.
        /// </summary>
        private static void _boundControlValidating(Object sender, CancelEventArgs e)
        {
            ValidateBoundControl((IBoundControl) sender, e, UbiAbstractValidator.ValidatorValidationMode.Field);
        }

        #endregion

        #region méthodes SetDecimalProperties et _addDecimalConstraint
        /// <summary>
        /// Right-aligns the control and sets a pattern: a sign or digit, more digits, at most one
        /// comma or dot, then up to scale decimals. A scale of -1 means 2. With scale 2, "-12,50"
        /// and "3.1" match but "1.234" does not.
        /// </summary>
        internal static void SetDecimalProperties(IBoundControl boundControl, int scale)
        {
            boundControl.SetHorizontalAlignment(HorizontalAlignment.Right);

            string scaleToUse = scale != -1 ? scale.ToString() : "2";
            boundControl.RegularExpression = "^([\\-0-9])([0-9]{0,})([\\,,.]{0,1})([0-9]{0," + scaleToUse + "})$";
        }

        /// <summary>
        /// Sets the text rules and returns a decimal validator for the caller to add to the
        /// control's list.
        /// </summary>
        private static UbiDecimalValidator _addDecimalConstraint(IBoundControl boundControl, int precision, int scale)
        {
            SetDecimalProperties(boundControl, scale);
            return new UbiDecimalValidator(precision, scale);
        }

        #endregion

        #region méthode _addIntegerConstraint
        private static UbiIntegerValidator _addIntegerConstraint(IBoundControl boundControl)
        {
            boundControl.SetHorizontalAlignment(HorizontalAlignment.Right);
            // Matches a lone minus, so typing can start with it, or an optional minus followed by
            // digits. For example "-", "42" and "-7" match, and "4-2" does not.
            boundControl.RegularExpression = "^[-]$|^-?[0-9][0-9]*$";
            return new UbiIntegerValidator();
        }

        #endregion

        #region méthode _addDateConstraint
        /// <summary>
        /// Dates are only centred. No validator is produced.
        /// </summary>
        private static void _addDateConstraint(IBoundControl boundControl)
        {
            boundControl.SetHorizontalAlignment(HorizontalAlignment.Center);
        }

        #endregion
        #region méthode _addMandatory
        /// <summary>
        /// Adds at most one required-field validator per control to the form, so repeated calls
        /// from a constraint and the fallbacks do not duplicate it. If a validator already exists,
        /// its message is kept. The control is flagged mandatory in every case.
        /// </summary>
        private static void _addMandatory(UbiForm form, IBoundControl boundControl, string fieldName, string message)
        {
            Control control = (Control) boundControl;
            // ajout du validateur 
            if (form.Validators.Exists(
                item =>
                {
                    if (!(item is UbiRequiredFieldValidator requiredFieldValidator)) return false;

                    return requiredFieldValidator.ControlToValidate == control;
                }) == false)
                form.Validators.Add( //NOSONAR
                    new UbiRequiredFieldValidator(control, fieldName, message, form.FormErrorProvider));
            
            boundControl.IsMandatory = true;
        }

        #endregion

        #region méthode _parseConstraints
        /// <summary>
        /// Rebuilds the control's validation from its field schema. It clears the control's list,
        /// adds a transaction validator to the form, and turns each constraint into a validator.
        /// When the schema has no constraints, it infers one from the data type. Mandatory status
        /// then comes from the first source that applies: a Mandatory constraint, MandatoryElement,
        /// a non-nullable field, or IsMandatory already set on the control.
        /// </summary>
        private static void _parseConstraints(UbiForm form, IBoundControl boundControl)
        {
            Control control = (Control) boundControl;
            if (boundControl.FieldDescriptor == null)
                return;

            string displayName = boundControl.FieldDescriptor.DisplayName;
            // A non-empty label text replaces the schema's display name in messages.
            if (boundControl.Label != null && !string.IsNullOrEmpty(boundControl.Label.Text)) displayName = boundControl.Label.Text;

            boundControl.Validators.Clear();
            form.Validators.Add(new UbiTransactionValidator(control, displayName, null, form.FormErrorProvider));

            var mandatoryConstaintDefined = false;

            if (boundControl.FieldDescriptor.Constraints != null && boundControl.FieldDescriptor.Constraints.ValidationCount > 0)
            {
                foreach (UbiValidateElement constraint in boundControl.FieldDescriptor.Constraints)
                {
                    IUbiValidator? ubiValidator = null;

                    if (constraint.ValidationType == UbiValidateElement.ValidationTypeEnum.Mandatory)
                    {
                        _addMandatory(form, boundControl, displayName, constraint.Message);
                        mandatoryConstaintDefined = true;
                        continue;
                    }

                    if (constraint.ValidationType == UbiValidateElement.ValidationTypeEnum.Type)
                    {
                        if (constraint.Type == UbiValidateElement.FieldTypeEnum.Decimal)
                        {
                            // Both ';'-separated parts must be non-empty, but the validator is
                            // built from the schema's Precision and ScaleToUse, not from these
                            // parts.
                            var p = constraint.Value.Split(new[] { ';' });
                            if (!string.IsNullOrEmpty(p[0]) && !string.IsNullOrEmpty(p[1])) ubiValidator = _addDecimalConstraint(boundControl, boundControl.FieldDescriptor.Precision, boundControl.FieldDescriptor.ScaleToUse);
                        }

                        else if (constraint.Type == UbiValidateElement.FieldTypeEnum.Integer)
                        {
                            ubiValidator = _addIntegerConstraint(boundControl);
                        }

                        else if (constraint.Type == UbiValidateElement.FieldTypeEnum.Date)
                        {
                            _addDateConstraint(boundControl);
                        }
                    }

                    else if (constraint.ValidationType == UbiValidateElement.ValidationTypeEnum.Range)
                    {
                        if (constraint.Type == UbiValidateElement.FieldTypeEnum.Integer)
                        {
                            var p = constraint.Value.Split(new[] { ';' });
                            // For example, the value "1;100" gives an integer validator with
                            // bounds 1 and 100.
                            if (!string.IsNullOrEmpty(p[0]) && !string.IsNullOrEmpty(p[1])) ubiValidator = new UbiIntegerValidator(long.Parse(p[0]), long.Parse(p[1]));
                        }
                    }

                    // Date constraints leave ubiValidator null, so nothing is added for them.
                    if (ubiValidator != null) boundControl.Validators.Add(ubiValidator);
                }
            }
            else
            {
                //pour les PAI créés à la main il n'y a pas la définition des contraintes
                //on vérifie donc bien le type de donnée pour forcer la saisie correcte de ces types.
                if (boundControl.FieldDescriptor.DataType == typeof(decimal) || boundControl.FieldDescriptor.DataType == typeof(decimal?))
                {
                    boundControl.Validators.Add(_addDecimalConstraint(boundControl, boundControl.FieldDescriptor.Precision, boundControl.FieldDescriptor.ScaleToUse));
                }
                else if (boundControl.FieldDescriptor.DataType == typeof(int))
                {
                    // Only int itself matches here. int? gets no validator.
                    boundControl.Validators.Add(_addIntegerConstraint(boundControl));
                }
                else if (boundControl.FieldDescriptor.DataType == typeof(DateTime) || boundControl.FieldDescriptor.DataType == typeof(DateTime?))
                {
                    _addDateConstraint(boundControl);
                }
            }

            //si le champ est obligatoire défini en MandatoryElement alors on ajoute un validateur obligatoire
            //cette déclaration a priorité sur la déclaration obligatoire définie dans le XML de l'entité
            //ce qui permet aux programmeurs de déclarer un champ obligatoire sans que la fiche ne se bloque au chargement
            if (!mandatoryConstaintDefined && boundControl.FieldDescriptor.MandatoryElement != null)
            {
                // A mandatory constraint already found takes precedence over the message of
                // MandatoryElement.
                _addMandatory(form, boundControl, displayName, boundControl.FieldDescriptor.MandatoryElement.Message);
                mandatoryConstaintDefined = true;
            }

            // A non-nullable field becomes mandatory with no custom message.
            if (!mandatoryConstaintDefined && !boundControl.FieldDescriptor.Nullable)
            {
                _addMandatory(form, boundControl, displayName, null);
                mandatoryConstaintDefined = true;
            }

            // Gives IsMandatory set earlier, for example by SetIsMandatory, a required-field
            // validator.
            if (!mandatoryConstaintDefined && boundControl.IsMandatory == true)
            {
                _addMandatory(form, boundControl, displayName, null);
                mandatoryConstaintDefined = true;
            }
        }

        #endregion


        #region méthode AddControlValidation
        /// <summary>
        /// Skips controls that are not bound, not on a UbiForm, or have no binding. The
        /// regular-expression validator is added only when a pattern is left on the control after
        /// _parseConstraints.
        /// </summary>
        internal static void AddControlValidation(Control control)
        {
            if (!(control is IBoundControl boundControl)) return;

            if (!(((IUbiControl) control).ParentForm is UbiForm ubiForm)) return;

            if (boundControl.FieldBinding == null) return;

            _parseConstraints(ubiForm, boundControl);
            
            if (string.IsNullOrEmpty(boundControl.RegularExpression) == false)
                ubiForm.Validators.Add(new UbiRegularExpressionValidator(control, null, null, ubiForm.FormErrorProvider));
        }
        #endregion

        #region méthode _displaySummary
        /// <summary>
        /// Simple mode shows only the header. The other modes join each validator's message after
        /// the header and a blank line. With BulletList and two errors, the text is the header, a
        /// blank line, then "- msg1" and "- msg2" on separate lines.
        /// </summary>
        private static void _displaySummary(List<UbiBaseValidator> invalid, ValidationSummaryDisplayMode displayMode)
        {
            var header = "Erreur de validation de la fiche";
            var title = "Erreur";
            var content = "";

            if (displayMode == ValidationSummaryDisplayMode.Simple) content = header;
            else
            {
                foreach (UbiBaseValidator validator in invalid)
                    switch (displayMode)
                    {
                        case ValidationSummaryDisplayMode.List:
                            content = content + validator.ErrorMessage + "\n";
                            break;
                        case ValidationSummaryDisplayMode.BulletList:
                            content = content + "- " + validator.ErrorMessage + "\n";
                            break;
                        case ValidationSummaryDisplayMode.SingleParagraph:
                            content = content + validator.ErrorMessage + ". ";
                            break;
                    }

                if (content != "" && header != "")
                    content = header.Trim() + "\n\n" + content;
            }

            // With no invalid validators in a non-Simple mode, the content stays empty and an
            // empty message box is still shown.
            MessageBox.Show(content, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        #endregion

        #region méthode ValidateForm
        internal static void ValidateForm(UbiForm ubiForm, System.ComponentModel.CancelEventArgs e)
        {
            // Clears and refills InvalidValidators on every run, and skips validators whose
            // control is hidden.
            UbiBaseValidator firstInvalidValidator = null;

            ubiForm.InvalidValidators.Clear();

            foreach (UbiBaseValidator validator in ubiForm.Validators)
            {
                if (validator.ControlToValidate.Visible == false) continue;

                if (validator.Validate(UbiBaseValidator.ValidateMode.Form) == true) continue;
                // Keeps the validator with the smallest FlattenedTabIndex, so focus goes to the
                // earliest invalid control in tab order. On equal indexes, the first one found
                // wins.
                if (firstInvalidValidator == null || firstInvalidValidator.FlattenedTabIndex > validator.FlattenedTabIndex) firstInvalidValidator = validator;
                ubiForm.InvalidValidators.Add(validator);
            }

            firstInvalidValidator?.ControlToValidate.Focus();

            if (ubiForm.InvalidValidators.Count > 0)
            {
                //afficher un résumé si erreurs
                UbiValidationSummary.ShowErrors(ubiForm, "Erreur", "Erreurs en mise à jour", ubiForm.InvalidValidators);
                // Cancelling tells the caller that form validation failed.
                e.Cancel = true;
            }
            else
                //cacher le résumé sinon
                UbiValidationSummary.CloseErrors();
        }
        #endregion

        #region méthode RemoveValidators
        /// <summary>
        /// Collects matches first and removes them afterwards, because removing from a List while
        /// enumerating it throws.
        /// </summary>
        internal static void RemoveValidators(IUbiControl ubiControl)
        {
            if (ubiControl.ParentForm == null)
                return;

            List<UbiBaseValidator> validatorsToRemove = new List<UbiBaseValidator>();
            foreach (UbiBaseValidator validator in ubiControl.ParentForm.Validators)
            {
                // Compares the validator's control with the IUbiControl by reference.
                if (validator.ControlToValidate == ubiControl)
                    validatorsToRemove.Add(validator);
            }

            foreach (UbiBaseValidator validator in validatorsToRemove)
            {
                ubiControl.ParentForm.Validators.Remove(validator);
            }
        }
        #endregion

        #region énumération ValidationSummaryDisplayMode
        /// <summary>
        /// List puts one message per line, BulletList prefixes each with "- ", SingleParagraph ends
        /// each with ". ", and Simple shows only the header.
        /// </summary>
        public enum ValidationSummaryDisplayMode
        {
            List = 0,
            BulletList = 1,
            SingleParagraph = 2,
            Simple = 3,
        }
        #endregion
    }
    #endregion
}
