/*
 * Mandatory check in the UbiAbstractValidator family, built in Form mode so that it reports only
 * during form-level validation.
 */
using System;
using Valdera.Kernel;

namespace Valdera.Winforms.Controls.Validators
{
	class UbiMandatoryValidator : UbiAbstractValidator
	{
		public UbiMandatoryValidator(string fieldName)
			: base(fieldName, UbiAbstractValidator.ValidatorValidationMode.Form) { }

		public override string GetErrorMessage(string value, out string fixedValue, UbiAbstractValidator.ValidatorValidationMode validationMode)
		{
			fixedValue = null;
			if (ValidationMode == UbiAbstractValidator.ValidatorValidationMode.Form && validationMode == UbiAbstractValidator.ValidatorValidationMode.Field)
				return null;
			// Null or empty fails; unlike the required-field validator, this one does not trim, so
			// whitespace passes.
			if (string.IsNullOrEmpty(value))
			{
				return String.Format(UbiValidatorsStrings.ErrorFieldIsMandatory, FieldName);
			}
			return null;
		}
	}
}
