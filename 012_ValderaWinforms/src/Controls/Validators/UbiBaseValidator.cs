/*
 * Base for validators that watch one control and report failures through an ErrorProvider.
 * Assigning ControlToValidate subscribes the handlers chosen by the subclass's ValidationEvents.
 * Each handler calls Validate, which runs the subclass's IsValid only when the requested mode is
 * among the subclass's ValidationModes, then sets or clears the control's error text. Validators
 * sort by FlattenedTabIndex, so a sorted list follows the tab order down the control tree.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Valdera.Kernel;
using System.Drawing;
using Valdera.Winforms.Binding;
using System.Globalization;

namespace Valdera.Winforms.Controls.Validators
{
	public abstract class UbiBaseValidator : IComparable<UbiBaseValidator>
	{
		#region ValidateMode enum
		#region ValidateEvent enum
		/// <summary>
		/// Bit flags that select which control events trigger validation; a subclass can combine
		/// them.
		/// </summary>
		[Flags]
		protected enum ValidateEvent
		{
			Validating = 1,
			Leave = 2,
			Binding = 4,
			KeyPress = 8
		}
		#endregion

		[Flags]
		public enum ValidateMode
		{
			Field = 1,
			Form = 2
		}
		#endregion

		#region constructor
		public UbiBaseValidator(Control controlToValidate, string fieldName, string defaultErrorMessage, ErrorProvider errorProvider)
		{
			ControlToValidate = controlToValidate;
			FieldName = fieldName;
			_defaultErrorMessage = defaultErrorMessage;
			_errorProvider = errorProvider;
		}
		#endregion

		#region properties
		string _fieldName;
		protected string FieldName
		{
			get { return _fieldName; }
			set { _fieldName = value; }
		}

		Control _controlToValidate;
		public Control ControlToValidate
		{
			get { return _controlToValidate; }
			set
			{
				// This setter runs from the constructor, so ValidationEvents is read before the
				// subclass constructor body and must not depend on subclass fields. Each
				// assignment adds handlers and none are removed.
				_controlToValidate = value;
				if ((ValidationEvents & ValidateEvent.Validating) == ValidateEvent.Validating)
				{
					_controlToValidate.Validating += new CancelEventHandler(_controlToValidate_Validating);
				}
				if ((ValidationEvents & ValidateEvent.Leave) == ValidateEvent.Leave)
				{
					_controlToValidate.Leave += new EventHandler(_controlToValidate_Leave);
				}
				if ((ValidationEvents & ValidateEvent.Binding) == ValidateEvent.Binding)
				{
					// The control must be an IBoundControl with a non-null FieldBinding, or this
					// call throws.
					UbiBoundControlHelper.SetOnBindingCompleteEventToBinding((IBoundControl)ControlToValidate, new BindingCompleteEventHandler(_controlToValidate_BindingComplete));
				}
			}
		}

		private string _errorMessage;
		public string ErrorMessage
		{
			get
			{
				return _errorMessage;
			}
		}

		private string _defaultErrorMessage;

		private ErrorProvider _errorProvider;

		private string _initialValue;
		public string InitialValue
		{
			get { return _initialValue; }
			set { _initialValue = value; }
		}

		private Icon _icon;
		public Icon Icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		#endregion

		abstract protected ValidateMode ValidationModes { get; }

		abstract protected ValidateEvent ValidationEvents { get; }

		private void _controlToValidate_Validating(object sender, CancelEventArgs e)
		{
			if (!Validate(ValidateMode.Field))
			{
				// Cancelling Validating keeps the focus on the control until its value passes.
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
			// A failed write to the data source is reported with its own error text, and
			// validation is skipped.
			if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate && e.BindingCompleteState != BindingCompleteState.Success)
			{
				MessageBox.Show(e.ErrorText, "Erreur");
				return;
			}
			if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate && !Validate(ValidateMode.Field))
			{
				e.Cancel = true;
				MessageBox.Show(_errorProvider.GetError(_controlToValidate), "Erreur");
			}
		}

		private void _controlToValidate_Binding(object sender, ConvertEventArgs e)
		{
			if (!Validate(ValidateMode.Field))
			{
				e.Value = UbiBoundControlHelper.BoundPropertyValue((IBoundControl)ControlToValidate);
			}
		}
		private void _controlToValidate_KeyPress(object sender, PropertyChangedEventArgs e)
		{
			if (!Validate(ValidateMode.Field))
			{
				((IBoundControl)ControlToValidate).ValueAsString = UbiBoundControlHelper.BoundPropertyValue((IBoundControl)ControlToValidate);
			}
		}

		#region Validate
		/// <summary>
		/// Validates this instance.
		/// </summary>
		public bool Validate(ValidateMode validateMode)
		{
			// Passes without checking when the requested mode isn't covered: a validator with only
			// Form returns true for Validate(Field), since Field & Form is 0.
			if ((validateMode & ValidationModes) != validateMode)
			{
				return true;
			}
			// Starts from the default message so IsValid can keep it or replace it through the ref
			// parameter.
			_errorMessage = _defaultErrorMessage;
			if (!IsValid(ref _errorMessage))
			{
				if (Icon != null)
				{
					_errorProvider.Icon = Icon;
				}
				_errorProvider.SetError(_controlToValidate, _errorMessage);
				return false;
			}
			// An empty string clears any error icon left by an earlier failure.
			_errorProvider.SetError(_controlToValidate, "");
			return true;
		}

		abstract protected bool IsValid(ref string errorMessage);
		#endregion

		#region FlattenedTabIndex
		private string _flattenedTabIndex;
		public decimal FlattenedTabIndex
		{
			get
			{
				if (_flattenedTabIndex == null)
				{
					StringBuilder builder = new StringBuilder();
					// Builds the digits from the outermost container inward. A control with
					// TabIndex 3 in a panel with TabIndex 2 on a form with TabIndex 0 gives "023",
					// then "0.023".
					for (Control con = _controlToValidate; con != null; con = con.Parent)
					{
						string tabValue = con.TabIndex.ToString();
						builder.Insert(0, tabValue);
					}
					// Using the current culture's decimal separator matches what decimal.Parse
					// expects below.
					builder.Insert(0, "0" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
					_flattenedTabIndex = builder.ToString();
				}
				return decimal.Parse(_flattenedTabIndex);
			}
		}

		public int CompareTo(UbiBaseValidator other)
		{
			return this.FlattenedTabIndex.CompareTo(other.FlattenedTabIndex);
		}
		#endregion
	}
}
