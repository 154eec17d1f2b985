/*
 * Shows validation errors in one summary window held by the static Instance. The window type comes
 * from SummaryFormType and must be a Form implementing IUbiValidationSummaryForm with a
 * parameterless constructor. The window is created on first use and then reused, and its owner,
 * labels and errors are set again on each call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Meta;

namespace Valdera.Winforms.Controls.Validators
{
	public class UbiValidationSummary
	{
		static public UbiValidationSummary Instance = new UbiValidationSummary();

		IUbiValidationSummaryForm _form;

		public Type SummaryFormType = typeof(UbiValidationSummaryForm);

		#region GetObjectLabel
		public delegate string GetObjectLabelDelegate(UbiPropertyContainer obj);
		public GetObjectLabelDelegate GetObjectLabel;

		#endregion

		#region Methodes
		static void _showErrors(Form parent, string title, string message, UbiErrorContainer errorContainer, List<UbiBaseValidator> errors)
		{
			// Nothing is shown when both the validator list and the error container are null or
			// empty.
			if ((errors != null && errors.Count > 0) || (errorContainer != null && errorContainer.ErrorCount > 0))
			{
				if (Instance._form == null)
				{
					Instance._form = (IUbiValidationSummaryForm)Activator.CreateInstance(Instance.SummaryFormType);
				}
				((Form)Instance._form).Owner = parent;
				Instance._form.GetObjectLabel = Instance.GetObjectLabel;
				Instance._form.ErrorTitle = title;
				Instance._form.ErrorMessage = message;
				Instance._form.ErrorContainer = errorContainer;
				Instance._form.Errors = errors;
				((Form)Instance._form).StartPosition = FormStartPosition.CenterParent;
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
			if (Instance._form != null)
			{
				((Form)Instance._form).Close();
			}
		}
		internal static void RemoveForm()
		{
			// Only this drops the reference, and the next error display then creates a new window.
			Instance._form = null;
		}

		#endregion
	}

}
