/*
 * Builds and runs the validation attached to data-bound controls on a UbiForm.
 * AddControlValidation reads a control's field descriptor through _parseConstraints. Per-control
 * validators (decimal, integer, range) go into the control's Validators list, and form-wide
 * validators (transaction, required, regular expression) go into form.Validators.
 * ValidateBoundControl runs the per-control list on a single field and may rewrite its text.
 * ValidateForm runs every form-wide validator, focuses the first failing control, and shows or
 * closes the summary. RemoveValidators detaches a control's form-wide validators.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Domains;
using System.Windows.Forms;
using Valdera.Kernel.Domains.Validators;
using System.ComponentModel;
using Valdera.Winforms.Binding;
using Valdera.Kernel.Core;
using Valdera.Winforms.Controls.Validators;

namespace Valdera.Winforms.Controls {
    internal static class UbiValidatorsHelper {


        #region ValidationSummary

        public enum ValidationSummaryDisplayMode {
            List,
            BulletList,
            SingleParagraph,
            Simple
        }

        /// <summary>
        /// In Simple mode only the header is shown. Otherwise each message is formatted per mode
        /// and the header is prepended. For example, BulletList with messages "A" and "B" gives the
        /// header, a blank line, then "- A" and "- B" on separate lines.
        /// </summary>
        private static void _displaySummary(List<UbiBaseValidator> invalid, ValidationSummaryDisplayMode displayMode) {
            String headerText = "Erreur de validation de la fiche";
            String captionText = "Erreur";
            String summaryText = "";

            if (displayMode == ValidationSummaryDisplayMode.Simple) {
                summaryText = headerText;
            } else {
                foreach (UbiBaseValidator validator in invalid) {
                    switch (displayMode) {
                        case ValidationSummaryDisplayMode.List:
                            summaryText += String.Format("{0}\n", validator.ErrorMessage);
                            break;
                        case ValidationSummaryDisplayMode.BulletList:
                            summaryText += String.Format("- {0}\n", validator.ErrorMessage);
                            break;
                        case ValidationSummaryDisplayMode.SingleParagraph:
                            summaryText += String.Format("{0}. ", validator.ErrorMessage);
                            break;
                    }
                }

                // The header is added only when at least one message produced text. An empty list
                // in a non-Simple mode shows an empty message box.
                if (summaryText != "" && headerText != "") {
                    summaryText = String.Format("{0}\n\n{1}", headerText.Trim(), summaryText);
                }
            }

            MessageBox.Show(summaryText, captionText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        #endregion

        #region BoundControls

        /// <summary>
        /// Validators run in list order, and each sees the value left by the previous one. The
        /// first error is put on the form's error provider, cancels the event, and stops the loop.
        /// If all pass, the control's error is cleared. The cast assumes FindForm returns a
        /// UbiForm.
        /// </summary>
        internal static void ValidateBoundControl(IBoundControl boundControl, CancelEventArgs e, UbiAbstractValidator.ValidatorValidationMode validationMode) {
            Control boundEncapsulatedControl = (Control)boundControl;
            String newData, errorMessage;

            foreach (UbiAbstractValidator validator in boundControl.Validators) {
                errorMessage = validator.GetErrorMessage(boundControl.ValueAsString, out newData, validationMode);

                // An empty rewrite is ignored, so a validator can normalise the text but never
                // blank it.
                if (!string.IsNullOrEmpty(newData)) {
                    boundControl.ValueAsString = newData;
                }

                if (!String.IsNullOrEmpty(errorMessage)) {
                    ((UbiForm)boundEncapsulatedControl.FindForm()).FormErrorProvider.SetError(boundEncapsulatedControl, errorMessage);
                    e.Cancel = true;
                    return;
                }
            }

            // Clears existing error on control
            ((UbiForm)boundEncapsulatedControl.FindForm()).FormErrorProvider.SetError(boundEncapsulatedControl, "");
        }

        private static void _boundControlValidating(Object sender, CancelEventArgs e) {

            ValidateBoundControl((IBoundControl)sender, e, UbiAbstractValidator.ValidatorValidationMode.Field);

        }

        /// <summary>
        /// The pattern needs a digit or minus first, then digits, at most one comma or period, and
        /// up to scale decimals. A scale of -1 becomes 2 in the pattern only. With scale 3,
        /// "12,345" matches and "12,3456" does not. The validator still receives the raw scale.
        /// </summary>
        private static UbiDecimalValidator _addDecimalConstraint(IBoundControl boundControl, int precision, int scale) {

            boundControl.SetHorizontalAlignment(HorizontalAlignment.Right);

            String scaleStr = scale != -1 ? scale.ToString() : "2";
            boundControl.RegularExpression = "^([\\-0-9])([0-9]{0,})([\\,,.]{0,1})([0-9]{0," + scaleStr + "})$";

            return new UbiDecimalValidator(precision, scale);
        }

        /// <summary>
        /// No sign is allowed, and at least one digit is required. The validator itself is built
        /// without bounds.
        /// </summary>
        private static UbiIntegerValidator _addIntegerConstraint(IBoundControl boundControl) {

            boundControl.SetHorizontalAlignment(HorizontalAlignment.Right);
            boundControl.RegularExpression = "^[0-9][0-9]*$";

            return new UbiIntegerValidator();
        }

        /// <summary>
        /// Dates get alignment only. No validator or pattern is added here.
        /// </summary>
        private static void _addDateConstraint(IBoundControl boundControl) {

            boundControl.SetHorizontalAlignment(HorizontalAlignment.Center);
        }

        /// <summary>
        /// The Exists check keeps one required validator per control on the form, so repeated
        /// parsing does not stack them. IsMandatory is set either way.
        /// </summary>
        private static void _addMandatory(UbiForm form, IBoundControl boundControl, String fieldName, String message) {
            Control boundEncapsulatedControl = (Control)boundControl;

            if (!form.Validators.Exists(delegate(UbiBaseValidator item) {
                UbiRequiredFieldValidator temp = item as UbiRequiredFieldValidator;
                if (temp == null)
                    return false;
                return temp.ControlToValidate == boundEncapsulatedControl;
            })) {
                form.Validators.Add(new UbiRequiredFieldValidator(boundEncapsulatedControl, fieldName, message, form.FormErrorProvider));
            }
            boundControl.IsMandatory = true;

        }

        /// <summary>
        /// The label text, when present, overrides the descriptor's display name in messages. The
        /// control's own validators are rebuilt from scratch each call. A transaction validator is
        /// appended to the form list.
        /// </summary>
        private static void _parseConstraints(UbiForm form, IBoundControl boundControl) {
            Control boundEncapsulatedControl = (Control)boundControl;

            if (boundControl.FieldDescriptor == null) {
                return;
            }

            String fieldName = boundControl.FieldDescriptor.DisplayName;
            if (boundControl.Label != null && !String.IsNullOrEmpty(boundControl.Label.Text)) {
                fieldName = boundControl.Label.Text;
            }

            boundControl.Validators.Clear();
            form.Validators.Add(new UbiTransactionValidator(boundEncapsulatedControl, fieldName, null, form.FormErrorProvider));

            Boolean addedVal = false;
            if (boundControl.FieldDescriptor.Constraints != null && boundControl.FieldDescriptor.Constraints.ValidationCount > 0) {
                foreach (UbiValidateElement element in boundControl.FieldDescriptor.Constraints) {
                    IUbiValidator validator = null;

                    if (element.ValidationType == UbiValidateElement.ValidationTypeEnum.Mandatory) {
                        _addMandatory(form, boundControl, fieldName, element.Message);
                        addedVal = true;
                        continue;
                    }

                    if (element.ValidationType == UbiValidateElement.ValidationTypeEnum.Type) {
                        if (element.Type == UbiValidateElement.FieldTypeEnum.Decimal) {
                            String[] values = element.Value.Split(';');
                            // Only the first ';' part of the element value is checked for
                            // non-empty. Precision and scale come from the descriptor, not from
                            // the element.
                            if (!String.IsNullOrEmpty(values[0]) && !String.IsNullOrEmpty(values[0])) {
                                validator = _addDecimalConstraint(boundControl, boundControl.FieldDescriptor.Precision, boundControl.FieldDescriptor.ScaleToUse);
                            }
                        } else if (element.Type == UbiValidateElement.FieldTypeEnum.Integer) {
                            validator = _addIntegerConstraint(boundControl);
                        } else if (element.Type == UbiValidateElement.FieldTypeEnum.Date) {
                            _addDateConstraint(boundControl);
                        }
                    }

                    // For example, a value of "1;10" gives an integer validator bounded 1 to 10.
                    // Int64.Parse throws if either part is not a number.
                    if (element.ValidationType == UbiValidateElement.ValidationTypeEnum.Range && element.Type == UbiValidateElement.FieldTypeEnum.Integer) {
                        String[] values = element.Value.Split(';');
                        if (!String.IsNullOrEmpty(values[0]) && values.Length > 1 && !String.IsNullOrEmpty(values[1])) {
                            validator = new UbiIntegerValidator(Int64.Parse(values[0]), Int64.Parse(values[1]));
                        }
                    }

                    if (validator != null) {
                        boundControl.Validators.Add(validator);
                    }
                }
            } else if(boundControl.FieldDescriptor.DataType == typeof(decimal) || boundControl.FieldDescriptor.DataType == typeof(decimal?)) {
                boundControl.Validators.Add(_addDecimalConstraint(boundControl, boundControl.FieldDescriptor.Precision, boundControl.FieldDescriptor.ScaleToUse));
            } else if(boundControl.FieldDescriptor.DataType == typeof(int)) {
                boundControl.Validators.Add(_addIntegerConstraint(boundControl));
            } else if(boundControl.FieldDescriptor.DataType == typeof(DateTime) || boundControl.FieldDescriptor.DataType == typeof(DateTime?)) {
                _addDateConstraint(boundControl);
            }

            // These two fallbacks are tried only if no Mandatory element was found. A descriptor
            // MandatoryElement supplies its message. Otherwise a non-nullable field becomes
            // required with a null message.
            if (!addedVal) {
                if (boundControl.FieldDescriptor.MandatoryElement != null) {
                    _addMandatory(form, boundControl, fieldName, boundControl.FieldDescriptor.MandatoryElement.Message);
                    addedVal = true;
                }
            }

            if (!addedVal) {
                if (!boundControl.FieldDescriptor.Nullable) {
                    _addMandatory(form, boundControl, fieldName, null);
                    addedVal = true;
                }
            }
        }

        /// <summary>
        /// The regular-expression check comes after parsing because the decimal and integer
        /// constraints set RegularExpression during _parseConstraints.
        /// </summary>
        internal static void AddControlValidation(Control control) {
            IBoundControl boundControl = control as IBoundControl;
            if (boundControl == null)
                return;

            IUbiControl ubiControl = control as IUbiControl;
            UbiForm form = ubiControl.ParentForm;
            if (form == null)
                return;

            if (boundControl.FieldBinding == null) {
                return;
            }

            _parseConstraints(form, boundControl);

            if (!String.IsNullOrEmpty(boundControl.RegularExpression)) {
                form.Validators.Add(new UbiRegularExpressionValidator(control, null, null, form.FormErrorProvider));
            }
        }


        /// <summary>
        /// Validators of hidden controls are skipped. Among failures, the one with the lowest
        /// FlattenedTabIndex gets focus, and on a tie the earlier one in the list is kept because
        /// the comparison is strict.
        /// </summary>
        internal static void ValidateForm(UbiForm ubiForm, CancelEventArgs e) {
            UbiBaseValidator firstInvalidValidator = null;

            ubiForm.InvalidValidators.Clear();

            foreach (UbiBaseValidator validator in ubiForm.Validators) {
                if (!validator.ControlToValidate.Visible) {
                    continue;
                }

                if (!validator.Validate(UbiBaseValidator.ValidateMode.Form)) {
                    if (firstInvalidValidator == null || firstInvalidValidator.FlattenedTabIndex > validator.FlattenedTabIndex) {
                        firstInvalidValidator = validator;
                    }
                    ubiForm.InvalidValidators.Add(validator);
                }
            }

            if (firstInvalidValidator != null) {
                firstInvalidValidator.ControlToValidate.Focus();
            }

            if (ubiForm.InvalidValidators.Count > 0) {
                UbiValidationSummary.ShowErrors(ubiForm, "Erreur", "Erreurs en mise à jour", ubiForm.InvalidValidators);
                e.Cancel = true;
            } else {
                UbiValidationSummary.CloseErrors();
            }
        }
        #endregion


        /// <summary>
        /// Matches are collected first and removed afterwards, since removing from the list while
        /// enumerating it would break the foreach.
        /// </summary>
        internal static void RemoveValidators(IUbiControl ubiControl) {
            if(ubiControl.ParentForm == null){
                return;
            }
            List<UbiBaseValidator> tmp = new List<UbiBaseValidator>();
            foreach (UbiBaseValidator val in ubiControl.ParentForm.Validators) {
                if (val.ControlToValidate ==  (Control)ubiControl) {
                    tmp.Add(val);
                }
            }
            foreach (UbiBaseValidator val in tmp) {
                ubiControl.ParentForm.Validators.Remove(val);
            }
        }
    }
}
