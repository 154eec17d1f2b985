/*
 * Fails a bound control whose text is null, empty or only whitespace. It runs only when Validate
 * is called with Form mode, because the Validating handler it subscribes asks for Field mode and
 * is skipped.
 */
using System;
using System.Windows.Forms;
using Valdera.Kernel;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms.Binding;
using Valdera.Kernel.Core;

namespace Valdera.Winforms.Controls.Validators
{
	public class UbiRequiredFieldValidator : UbiBaseValidator
	{
		public UbiRequiredFieldValidator(Control controlToValidate, string fieldName, string ubiErrorMessage, ErrorProvider errorProvider)
			: base(controlToValidate, fieldName, ubiErrorMessage, errorProvider) { }

		#region IsValid
		protected override bool IsValid(ref string errorMessage)
		{
			IBoundControl valueField = this.ControlToValidate as IBoundControl;
			string value = valueField.ValueAsString;
			if (value != null)
			{
				value = value.Trim();
			}
			if (string.IsNullOrEmpty(value))
			{
				// The message falls back in order: the default message given at construction, then
				// the control's MandatoryMessage, then the standard text with FieldName.
				if (string.IsNullOrEmpty(errorMessage))
				{
					errorMessage = valueField.MandatoryMessage();
				}
				if (string.IsNullOrEmpty(errorMessage))
				{
					errorMessage = String.Format(UbiValidatorsStrings.ErrorFieldIsMandatory, FieldName);
				}
				return false;
			}
			return true;
		}

		#endregion

		protected override ValidateMode ValidationModes { get { return ValidateMode.Form; } }

		protected override ValidateEvent ValidationEvents { get { return ValidateEvent.Validating; } }
	}
}
