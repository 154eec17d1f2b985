/*
 * Field-level validator that fails when the bound control's binding source refuses the edit as a
 * transaction. It runs from the binding's BindingComplete after a data source update, so the
 * control needs a FieldBinding when the validator is created.
 */
using Valdera.Kernel.Core;
using System.Windows.Forms;
using Valdera.Winforms.Binding;

namespace Valdera.Winforms.Controls.Validators
{
	class UbiTransactionValidator : UbiBaseValidator
	{
		public UbiTransactionValidator(Control controlToValidate, string fieldName, string ubiErrorMessage, ErrorProvider errorProvider)
			: base(controlToValidate, fieldName, ubiErrorMessage, errorProvider) { }

		#region IsValid
		protected override bool IsValid(ref string errorMessage)
		{
			IBoundControl cont = (IBoundControl)ControlToValidate;
			if (!UbiBoundControlHelper.VerifyTransaction(cont))
			{
				// The failure message replaces the default one.
				errorMessage = UbiValidatorsStrings.ErrorNotInTransaction;
				return false;
			}
			return true;
		}
		#endregion

		protected override ValidateMode ValidationModes { get { return ValidateMode.Field; } }

		protected override ValidateEvent ValidationEvents { get { return ValidateEvent.Binding; } }
	}
}
