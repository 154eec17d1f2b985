/*
 * Holds two validator families. The first, IUbiValidator types, returns an error message for a
 * given value and mode. The second, UbiBaseValidator types, attach to a control's events when
 * ControlToValidate is set, run IsValid, report through a shared ErrorProvider and sort by the
 * control's position in the tab hierarchy. UbiValidationSummary is a single static instance that
 * shows one reusable summary form for validator or container errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Valdera.Kernel.Core;
using Valdera.Kernel.Domains.Validators;
using Valdera.Kernel.Helpers;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;

using UC = System.Globalization.NumberFormatInfo;

using AlteTra.Winforms.Controls.Validators;

namespace Valdera.Winforms.Controls.Validators
{
    internal abstract class UbiAbstractValidator : IUbiValidator
    {
        public enum ValidatorValidationMode
        {
            Field,
            Form
        }

        public string FieldName { get; set; }

        public ValidatorValidationMode ValidationMode { get; set; }

        public UbiAbstractValidator(string fieldName, ValidatorValidationMode validationMode)
        {
            FieldName = fieldName;
            ValidationMode = validationMode;
        }

        public string GetErrorMessage(string value, out string fixedValue)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public abstract string GetErrorMessage(string value, out string fixedValue, ValidatorValidationMode validationMode);
    }

    internal class UbiMandatoryValidator : UbiAbstractValidator
    {
        public UbiMandatoryValidator(string fieldName): base(fieldName, ValidatorValidationMode.Form)
        {
        }

        public override string GetErrorMessage(string value, out string fixedValue, ValidatorValidationMode validationMode)
        {
            fixedValue = null;

            // A Form-mode validator stays silent for a Field-mode request, so this check only
            // reports during whole-form validation.
            if (ValidationMode == ValidatorValidationMode.Form && validationMode == ValidatorValidationMode.Field)
            {
                return null;
            }

            // No trimming here: whitespace-only input counts as filled, unlike
            // UbiRequiredFieldValidator.
            bool fieldIsEmpty = string.IsNullOrEmpty(value);
            if (fieldIsEmpty)
            {
                return String.Format(UbiValidatorsStrings.ErrorFieldIsMandatory, FieldName);
            }
            else
            {
                return null;
            }
        }
    }

    public abstract class UbiBaseValidator : IComparable<UbiBaseValidator>
    {
        [Flags]
        public enum ValidateMode
        {
            Field = 1,
            Form = 2,
        }

        [Flags]
        protected enum ValidateEvent
        {
            Validating = 1,
            Leave = 2,
            Binding = 4,
            KeyPress = 8,
        }

        private readonly ErrorProvider _errorProvider;
        private readonly string _defaultErrorMessage;
        private Control _controlToValidate;
        private string _errorMessage;
        private string _flattenedTabIndex;

        protected abstract ValidateMode ValidationModes { get; }
        protected abstract ValidateEvent ValidationEvents { get; }

        protected abstract bool IsValid(ref string errorMessage);

        public UbiBaseValidator(Control controlToValidate, string fieldName, string defaultErrorMessage, ErrorProvider errorProvider)
        {
            // The setter runs inside the base constructor and reads the abstract ValidationEvents,
            // so subclasses return constants there rather than values set in their own
            // constructors.
            ControlToValidate = controlToValidate;
            FieldName = fieldName;
            _defaultErrorMessage = defaultErrorMessage;
            _errorProvider = errorProvider;
        }

        protected string FieldName { get; set; }

        public Control ControlToValidate
        {
            get
            {
                return _controlToValidate;
            }
            set
            {
                _controlToValidate = value;
                if ((ValidationEvents & ValidateEvent.Validating) == ValidateEvent.Validating)
                {
                    _controlToValidate.Validating += _controlToValidate_Validating;
                }
                if ((ValidationEvents & ValidateEvent.Leave) == ValidateEvent.Leave)
                {
                    _controlToValidate.Leave += _controlToValidate_Leave;
                }
                if ((ValidationEvents & ValidateEvent.Binding) == ValidateEvent.Binding)
                {
                    // Requires the control to implement IBoundControl; otherwise the cast throws.
                    UbiBoundControlHelper.SetOnBindingCompleteEventToBinding((IBoundControl) ControlToValidate, _controlToValidate_BindingComplete);
                }
            }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public string InitialValue { get; set; }

        public Icon Icon { get; set; }

        /// <summary>
        /// Permet de valider un controle datanindé du contrôle
        /// </summary>
        /// <param name="validateMode">Le mode de validation </param>
        public bool Validate(ValidateMode validateMode)
        {
            // Skips unless every requested bit is declared. Example: Field (1) against Form only
            // (2) gives 1&2=0, which is not 1, so it returns true; Field|Form (3) gives 2, also
            // skipped.
            if ((validateMode & ValidationModes) != validateMode)
            {
                return true;
            }
            // The message is reset to the default before each check, so IsValid sees the default
            // and may replace it.
            _errorMessage = _defaultErrorMessage;
            if (!IsValid(ref _errorMessage))
            {
                if (Icon != null)
                {
                    // The icon is set on the shared ErrorProvider and remains for later errors
                    // from any validator using it.
                    _errorProvider.Icon = Icon;
                }
                _errorProvider.SetError(_controlToValidate, ErrorMessage);
                return false;
            }
            _errorProvider.SetError(_controlToValidate, "");
            return true;
        }

        private void _controlToValidate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Validate(ValidateMode.Field))
            {
                // Cancelling Validating keeps focus on the control until the value passes.
                e.Cancel = true;
                MessageBox.Show(_errorProvider.GetError(_controlToValidate));
            }
        }

        private void _controlToValidate_Leave(object sender, EventArgs e)
        {
            Validate(ValidateMode.Field);
        }

        private void _controlToValidate_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // A failed write to the source shows the binding's error and skips validation; only a
            // successful write is then validated, and a failure cancels it. Other contexts are
            // ignored.
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate && e.BindingCompleteState != BindingCompleteState.Success)
            {
                MessageBox.Show(e.ErrorText, @"Erreur");
                return;
            }

            if(e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate && !Validate(ValidateMode.Field))
            {
                e.Cancel = true;
                MessageBox.Show(_errorProvider.GetError(_controlToValidate), @"Erreur");
                return;
            }
        }

        private void _controlToValidate_Binding(object sender, ConvertEventArgs e)
        {
            if (!Validate(ValidateMode.Field))
            {
                e.Value = UbiBoundControlHelper.BoundPropertyValue((IBoundControl) ControlToValidate);
            }
        }

        private void _controlToValidate_KeyPress(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!Validate(ValidateMode.Field))
            {
                ((IBoundControl) ControlToValidate).ValueAsString = UbiBoundControlHelper.BoundPropertyValue((IBoundControl) ControlToValidate);
            }
        }

        public decimal FlattenedTabIndex
        {
            get
            {
                // Example: control TabIndex 2 inside a panel at 3 inside a form at 0 gives "032",
                // then "0.032", parsed as 0.032. The string is built once, with the separator of
                // the current culture at that time.
                if (_flattenedTabIndex == null)
                {
                    StringBuilder output = new StringBuilder();
                    Control control = _controlToValidate;
                    while (control != null)
                    {
                        string control_tabIndex = control.TabIndex.ToString();
                        output.Insert(0, control_tabIndex);
                        control = control.Parent;
                    }
                    output.Insert(0, @"0" + UC.CurrentInfo.NumberDecimalSeparator);
                    _flattenedTabIndex = output.ToString();
                }
                return decimal.Parse(_flattenedTabIndex);
            }
        }

        public int CompareTo(UbiBaseValidator other)
        {
            // Lets a list of validators be sorted roughly in tab order, outer containers first.
            return FlattenedTabIndex.CompareTo(other.FlattenedTabIndex);
        }
    }

    public class UbiRequiredFieldValidator : UbiBaseValidator
    {
        public UbiRequiredFieldValidator(Control controlToValidate, string fieldName, string ubiErrorMessage, ErrorProvider errorProvider) :
            base (controlToValidate, fieldName, ubiErrorMessage, errorProvider)
        {
        }

        /// <summary>
        /// Message fallback order: the constructor's default, then the control's MandatoryMessage,
        /// then the resource text formatted with FieldName.
        /// </summary>
        protected override bool IsValid(ref string errorMessage)
        {
            bool fieldIsEmpty = string.IsNullOrEmpty(((IBoundControl)ControlToValidate).ValueAsString?.Trim());
            if (fieldIsEmpty)
            {
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = ((IBoundControl)ControlToValidate).MandatoryMessage();
                }
                if (string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = String.Format(UbiValidatorsStrings.ErrorFieldIsMandatory, FieldName);
                }
                return false;
            }
            return true;
        }

        protected override ValidateMode ValidationModes
        {
            // With only Form declared, the Field request from the Validating handler returns true
            // at once; the check takes effect when Validate is called with Form.
            get { return ValidateMode.Form; }
        }

        protected override ValidateEvent ValidationEvents
        {
            get { return ValidateEvent.Validating; }
        }
    }

    internal class UbiTransactionValidator : UbiBaseValidator
    {
        public UbiTransactionValidator(Control controlToValidate, string fieldName, string ubiErrorMessage, ErrorProvider errorProvider) :
            base (controlToValidate, fieldName, ubiErrorMessage, errorProvider)
        {
        }

        protected override bool IsValid(ref string errorMessage)
        {
            if (!UbiBoundControlHelper.VerifyTransaction((IBoundControl) ControlToValidate))
            {
                // Any default message is replaced, so this validator always reports the resource
                // text.
                errorMessage = UbiValidatorsStrings.ErrorNotInTransaction;
                return false;
            }
            return true;
        }

        protected override ValidateMode ValidationModes
        {
            get { return ValidateMode.Field; }
        }

        protected override ValidateEvent ValidationEvents
        {
            get { return ValidateEvent.Binding; }
        }
    }

    internal class UbiRegularExpressionValidator : UbiBaseValidator
    {
        private readonly string _regularExpression;

        public UbiRegularExpressionValidator(Control controlToValidate, string fieldName, string ubiErrorMessage, ErrorProvider errorProvider) :
            base (controlToValidate, fieldName, ubiErrorMessage, errorProvider)
        {
                // The pattern is read once here; later changes to the control's RegularExpression
                // are not seen.
                _regularExpression = ((IBoundControl) controlToValidate).RegularExpression;
        }

        protected override bool IsValid(ref string errorMessage)
        {
            string value = ((IBoundControl)ControlToValidate).ValueAsString;
            if(value != null)
                value = value.Trim();

            // An empty or blank value passes; emptiness is left to the required-field validator.
            bool fieldIsEmpty = string.IsNullOrEmpty(value);
            if (fieldIsEmpty)
            {
                return true;
            }

            if (!Regex.Match(value, _regularExpression).Success)
            {
                errorMessage = String.Format(UbiValidatorsStrings.FieldDontMatchRegEx, FieldName);
                return false;
            }
            return true;
        }

        protected override ValidateMode ValidationModes
        {
            get { return ValidateMode.Field; }
        }

        protected override ValidateEvent ValidationEvents
        {
        get { return ValidateEvent.Validating; }
        }
    }

    /// <summary>
    /// Shares one summary form through the static Instance: it is created on first use and then
    /// reused, with its data replaced on each call.
    /// </summary>
    public class UbiValidationSummary
    {
        public delegate string GetObjectLabelDelegate(UbiPropertyContainer obj);

        public GetObjectLabelDelegate GetObjectLabel;

        private IUbiValidationSummaryForm _form;

        private static void _showErrors(Form parent, string title, string message, UbiErrorContainer errorContainer, List<UbiBaseValidator> errors)
        {
            // && binds tighter than ||, so the form shows when either the list or the container
            // holds at least one error.
            if (errors != null && errors.Count > 0 || errorContainer != null && errorContainer.ErrorCount > 0)
            {
                if (Instance._form == null)
                {
                    // SummaryFormType must derive from Form, implement IUbiValidationSummaryForm
                    // and have a public parameterless constructor.
                    Instance._form = (IUbiValidationSummaryForm)Activator.CreateInstance(Instance.SummaryFormType);
                }
                ((Form) Instance._form).Owner = parent;
                Instance._form.GetObjectLabel = Instance.GetObjectLabel;
                Instance._form.ErrorTitle = title;
                Instance._form.ErrorMessage = message;
                Instance._form.ErrorContainer = errorContainer;
                Instance._form.Errors = errors;
                ((Form) Instance._form).StartPosition = FormStartPosition.CenterParent;
                Instance._form.ShowErrors();
            }
        }

        public static void ShowErrors(Form parent, string message, UbiErrorContainer errorContainer)
        {
            _showErrors(parent, "Erreurs", message, errorContainer, null);
        }

        internal static void ShowErrors(Form parent, string title, string message, List<UbiBaseValidator> errors)
        {
            _showErrors(parent, title, message, null, errors);
        }

        internal static void CloseErrors()
        {
            ((Form) Instance._form)?.Close();
        }

        internal static void RemoveForm()
        {
            Instance._form = null;
        }

        /// <summary>
        /// Changing this only matters before the form is first created or after RemoveForm.
        /// </summary>
        public Type SummaryFormType = typeof(UbiValidationSummaryForm);

        public static UbiValidationSummary Instance = new UbiValidationSummary();        
    }
}
