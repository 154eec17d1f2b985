/*
 * Fills enum-backed Janus combo boxes and reads values from bound items. SetEnumDataSource finds
 * an enum type in one of two ways: from the field descriptor of a control that has a binding, or,
 * for an unbound enum combo, from the combo's own EnumDatasource. It then builds a
 * UbiEnumDataSource of Text/Value pairs for that type. GetDataBindingManagerType reads a type from
 * a class attribute. GetValueFromItem reads a named field from a UbiDataBindingObject, or else
 * from any object with a public property of that name.
 */
using System;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Janus.Windows.GridEX;
using System.Reflection;

namespace Valdera.Winforms.Binding
{
	public static class UbiBindingSourceHelper
	{
		internal static Type GetDataBindingManagerType(Type type)
		{
			object[] attr = type.GetCustomAttributes(typeof(UbiDataBindingManagerTypeAttribute), true);
			// Inherited attributes count here, and both zero matches and more than one match give
			// null, so the manager type comes only from a single match.
			if (attr == null || attr.Length != 1)
			{
				return null;
			}
			return ((UbiDataBindingManagerTypeAttribute)attr[0]).DataBindingManagerType;
		}
		internal static void SetEnumDataSource(Control control)
		{
			IBoundControl boundControl = null;
			if (typeof(IBoundControl).IsAssignableFrom(control.GetType()))
			{
				boundControl = (IBoundControl)control;
			}
			// An unbound control goes on only if it is one of the two enum combo kinds, because
			// those carry their own enum type.
			if (boundControl == null || boundControl.FieldBinding == null)
			{
				if (!typeof(IUbiEnumUIComboBox).IsAssignableFrom(control.GetType()) && !typeof(IUbiEnumCheckedComboBox).IsAssignableFrom(control.GetType()))
					return;
			}
			Type propType = null;
			if (boundControl != null && boundControl.FieldBinding != null)
			{
				propType = UbiBoundControlHelper.BoundPropertyType(boundControl);
			}
			else if (typeof(IUbiEnumUIComboBox).IsAssignableFrom(control.GetType()))
			{
				propType = ((IUbiEnumUIComboBox)control).EnumDatasource;
			}
			else if (typeof(IUbiEnumCheckedComboBox).IsAssignableFrom(control.GetType()))
			{
				propType = ((IUbiEnumCheckedComboBox)control).EnumDatasource;
			}
			// Nullable enums pass as well as plain enums; any other type returns here and leaves
			// the control's data source as it was.
			if (propType == null || (!typeof(Enum).IsAssignableFrom(propType) && !UbiType.IsNullableEnum(propType)))
			{
				return;
			}
			if (typeof(IUbiEnumUIComboBox).IsAssignableFrom(control.GetType()))
			{
				Janus.Windows.EditControls.UIComboBox comboBox = (Janus.Windows.EditControls.UIComboBox)control;
				comboBox.DataSource = ((IUbiEnumUIComboBox)control).DoFilterEnumDataSource(new UbiEnumDataSource(propType));
				comboBox.DisplayMember = "Text";
				comboBox.ValueMember = "Value";
			}
			if (typeof(IUbiEnumCheckedComboBox).IsAssignableFrom(control.GetType()))
			{
				Janus.Windows.GridEX.EditControls.CheckedComboBox c = (Janus.Windows.GridEX.EditControls.CheckedComboBox)control;
				c.DropDownDataSource = new UbiEnumDataSource(propType);
				c.DropDownDisplayMember = "Text";
				c.DropDownValueMember = "Value";
				c.DropDownList.Columns.Clear();
				c.DropDownList.Columns.Add(new GridEXColumn("Sélectionnez ..."));
				c.DropDownList.RootTable.Columns[0].DataMember = "Text";
				c.DropDownList.RootTable.Columns[0].ShowRowSelector = true;
				c.DropDownList.RootTable.Columns[0].Width = c.DropDownList.Width;
				// The list gets a single Text column with a row-selector checkbox, as wide as the
				// drop-down, and its visible row count equals the row count, so every enum member
				// shows at once.
				c.DropDownList.VisibleRows = c.DropDownList.GetRows().Length;
				c.ValueItemDataMember = "Value";
			}
		}

		public static object GetValueFromItem(object item, string propertyName)
		{
			if (item != null)
			{
				if (item is UbiDataBindingObject)
				{
					return ((UbiDataBindingObject)item).GetFieldValue(propertyName);
				}
				PropertyInfo info;
				info = item.GetType().GetProperty(propertyName);
				if (info != null)
				{
					return info.GetValue(item, null);
				}
			}
			return null;
		}
	}
}
