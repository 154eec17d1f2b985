/*
 * Reads facts about the field that a bound control is attached to. From the control's WinForms
 * Binding it takes the data member name, then asks the control's UbiBindingSource for that field's
 * value or schema. BoundPropertyValue turns the value into text and joins collections with
 * semicolons. VerifyTransaction passes the old and new text to the binding source's
 * VerifyTransaction and returns its answer.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains.Validators;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel;

namespace Valdera.Winforms.Binding
{
	public static class UbiBoundControlHelper
	{
		#region Informations de base
		internal static System.Windows.Forms.Binding GetBinding(IBoundControl boundControl)
		{
			Control control = (Control)boundControl;
			// The binding is looked up by the control property it targets, such as "Checked" for
			// UbiCheckBox.
			return control.DataBindings[boundControl.BoundField];
		}

		private static string _boundPropertyName(IBoundControl boundControl)
		{
			// BindingField is the last part of the data member path, so "Customer.Name" gives
			// "Name".
			return boundControl.FieldBinding.BindingMemberInfo.BindingField;
		}

		private static object _boundPropertyValue(IBoundControl boundControl)
		{
			if (boundControl.BindingSource != null)
			{
				return boundControl.BindingSource.GetFieldValue(_boundPropertyName(boundControl));
			}
			return null;
		}
		#endregion

		#region Binding helpers

		internal static UbiBindingSource GetUbiBindingSource(IBoundControl boundControl)
		{
			if (boundControl.FieldBinding != null)
			{
				return boundControl.FieldBinding.DataSource as UbiBindingSource;
			}
			return null;
		}

		public static IGenericDataSourceFieldDescriptor GetBoundPropertyFieldDescriptor(Control control)
		{
			IBoundControl boundControl = control as IBoundControl;
			if (boundControl == null)
			{
				return null;
			}
			UbiGenericDataSourceFieldHelper schema = UbiBoundControlHelper.GetBoundPropertySchema(boundControl);
			if(schema != null) 
				return schema.NoDesignedData;
			return null;
		}

		internal static UbiGenericDataSourceFieldHelper GetBoundPropertySchema(IBoundControl boundControl)
		{
			if (boundControl.BindingSource != null)
			{
				return boundControl.BindingSource.GetFieldSchema(_boundPropertyName(boundControl));
			}
			return null;
		}
		internal static Type BoundPropertyType(IBoundControl boundControl)
		{
			if (boundControl.FieldDescriptor != null)
			{
				return boundControl.FieldDescriptor.DataType;
			}
			return null;
		}

		internal static string EnumerableToString(IEnumerable values)
		{
			// The result starts at null, so a null sequence, an empty one, or one holding only
			// nulls gives null rather than an empty string; [1, null, 2] gives "1;2;".
			string retVal = null;
			if (values != null)
			{
				foreach (object val in values)
				{
					if (val != null)
					{
						retVal += val.ToString() + ";";
					}
				}
			}
			return retVal;
		}

		internal static string BoundPropertyValue(IBoundControl boundControl)
		{
			object retVal = _boundPropertyValue(boundControl);
			if (retVal == null)
			{
				return null;
			}

			IEnumerable enumerable = retVal as IEnumerable;
			// A string is an IEnumerable of chars but is kept whole instead of being split into
			// characters.
			if (enumerable != null && !(retVal is string))
			{
				return EnumerableToString(enumerable);
			}
			return Convert.ToString(_boundPropertyValue(boundControl));
		}

		internal static bool VerifyTransaction(IBoundControl boundControl)
		{
			// With no binding, or with no UbiBindingSource behind it, the edit is allowed.
			if (boundControl.FieldBinding == null)
				return true;
			if(boundControl.BindingSource == null)
				return true;
			string oldValue = UbiBoundControlHelper.BoundPropertyValue(boundControl);
			// Mono's Binding writes each shown value back, changed or not: an unchanged value is the stored one, whatever its text.
			bool unchanged = Equals(_boundPropertyValue(boundControl), TypeDescriptor.GetProperties(boundControl)[boundControl.BoundField]?.GetValue(boundControl));
			return boundControl.BindingSource.VerifyTransaction(oldValue, unchanged ? oldValue : boundControl.ValueAsString);
		}

		#endregion

		#region Binding events
		internal static void SetOnBindingCompleteEventToBinding(IBoundControl boundControl, BindingCompleteEventHandler method)
		{
			boundControl.FieldBinding.BindingComplete += method;
		}
		#endregion
	}
}
