/*
 * Static helpers for a control that implements IBoundControl: they read the value, schema and
 * field descriptor of the field it is bound to. The field name comes from
 * FieldBinding.BindingMemberInfo.BindingField, so those helpers need FieldBinding to be set. That
 * name is then looked up on the control's BindingSource. BoundPropertyValue turns the bound value
 * into a string, joining collections with semicolons, and VerifyTransaction passes that string
 * with the control's ValueAsString to the binding source. A missing binding source gives null,
 * except in VerifyTransaction, which answers true.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Core.Messages;

namespace Valdera.Winforms.Binding
{
    /// <summary>
    /// Help methods for the binding
    /// </summary>
    public static class UbiBoundControlHelper
    {
        // This function is here only to factorize and shorten the code
        /// <summary>
        /// Gets the binding associated with BoundField.
        /// </summary>
        /// <returns>The binding</returns>
        internal static System.Windows.Forms.Binding GetBinding(IBoundControl boundControl)
        {
            // The cast requires the bound control to also be a WinForms Control; the binding is
            // looked up by the BoundField property name.
            return ((Control)boundControl).DataBindings[boundControl.BoundField];
        }

        private static string _boundPropertyName(IBoundControl boundControl)
        {
			return boundControl.FieldBinding.BindingMemberInfo.BindingField;
        }


        private static object BoundPropertyValueImplementation(IBoundControl boundControl)
        {
            // Yields null when the control has no BindingSource, which BoundPropertyValue then
            // reports as null.
            return boundControl.BindingSource?.GetFieldValue(_boundPropertyName(boundControl));
        }

        internal static UbiBindingSource GetUbiBindingSource(IBoundControl boundControl)
        {
            return boundControl.FieldBinding?.DataSource as UbiBindingSource;
        }

        /// <summary>
        /// Returns the bound property's data source field descriptor.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>BoundPropertyFieldDescriptor</returns>
        public static Valdera.Kernel.DataBinding.IGenericDataSourceFieldDescriptor GetBoundPropertyFieldDescriptor(System.Windows.Forms.Control control)
        {
			IBoundControl boundControl = control as IBoundControl;

			// Controls that are not bound controls have no descriptor, so null is returned instead
			// of throwing.
			if (boundControl == null)
				return null;

            return GetBoundPropertySchema(boundControl)?.NoDesignedData;
        }


        /// <summary>
        /// Returns the bound property's class.
        /// </summary>
        /// <param name="boundControl">The bound control.</param>
        /// <returns>the generic data source schema for the bound property</returns>
        internal static UbiGenericDataSourceFieldHelper GetBoundPropertySchema(IBoundControl boundControl)
        {
            return boundControl.BindingSource?.GetFieldSchema(_boundPropertyName(boundControl));
        }

        internal static Type BoundPropertyType(IBoundControl boundControl)
        {
            return boundControl.FieldDescriptor?.DataType;
        }

        internal static string EnumerableToString(IEnumerable values)
        {
            string result = null;

            // Null items are skipped and each kept item ends with ";", so {1, null, "a"} gives
            // "1;a;", while a null, empty or all-null sequence gives null rather than "".
            if (values != null)
            {
                foreach (Object value in values)
                {
                    if (value != null)
                        result = result + value.ToString() + ";";
                }
            }

            return result;
        }

        internal static string BoundPropertyValue(IBoundControl boundControl)
        {
            object objValue = BoundPropertyValueImplementation(boundControl);

            if (objValue == null)
                return null;

            // Strings are excluded because a string is itself IEnumerable of chars and would
            // otherwise become "a;b;".
            if (objValue is IEnumerable enumerable && !(objValue is string))
            {
                return EnumerableToString(enumerable);
            }
            else
            {
                return Convert.ToString(BoundPropertyValueImplementation(boundControl));
            }
        }

        internal static bool VerifyTransaction(IBoundControl boundControl)
        {
            // If not bound, it's always ok
            if (boundControl.FieldBinding == null)
                return true;

            if (boundControl.BindingSource == null)
                return true;

            // The binding source decides by comparing the stored value's string form with the
            // control's current text.
            return boundControl.BindingSource.VerifyTransaction(BoundPropertyValue(boundControl), boundControl.ValueAsString);
        }

        internal static void SetOnBindingCompleteEventToBinding(IBoundControl boundControl, BindingCompleteEventHandler method)
        {
            // Assumes FieldBinding is already set; the handler is added, not replaced.
            boundControl.FieldBinding.BindingComplete += method;
        }
    }
}
