/*
 * Static helpers shared by the binding code. They find the manager type declared on a data type,
 * fill enum-based Janus combo boxes, and read a named value from an item. UbiBindingSource calls
 * GetDataBindingManagerType when it creates its managers.
 */
using AlteTra.Winforms.Controls;
using Janus.Windows.GridEX;
using System;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace Valdera.Winforms.Binding
{
    public static class UbiBindingSourceHelper
    {
        internal static Type GetDataBindingManagerType(Type type)
        {
            // Attributes are searched with inheritance. Both zero matches and more than one match
            // give null, so a type without exactly one declared manager runs without one.
            object[] listAttom = type.GetCustomAttributes(typeof(UbiDataBindingManagerTypeAttribute), true);
            if (listAttom == null || listAttom.Length != 1)
            {
                return null;
            }
            else
            {
                UbiDataBindingManagerTypeAttribute attom =
                    (UbiDataBindingManagerTypeAttribute)listAttom[0];
                return attom.DataBindingManagerType;
            }
        }

        internal static void SetEnumDataSource(Control control)
        {
            IBoundControl boundControl = null;
            if (typeof(IBoundControl).IsAssignableFrom(control.GetType()))
                boundControl = (IBoundControl)control;

            // Only controls that have a field binding, or are one of the two Janus enum combo
            // types, continue; all others return unchanged.
            if ((boundControl == null || boundControl.FieldBinding == null) && !typeof(UbiJanusUIComboBox).IsAssignableFrom(control.GetType()) && !typeof(UbiJanusCheckedComboBox).IsAssignableFrom(control.GetType()))
                return;

            Type boundPropertyType = null;
            // The enum type comes from the bound property when there is a binding, and otherwise
            // from the combo's own EnumDatasource.
            if (boundControl != null && boundControl.FieldBinding != null)
                boundPropertyType = UbiBoundControlHelper.BoundPropertyType(boundControl);
            else if (typeof(UbiJanusUIComboBox).IsAssignableFrom(control.GetType()))
                boundPropertyType = ((UbiJanusUIComboBox)control).EnumDatasource;
            else if (typeof(UbiJanusCheckedComboBox).IsAssignableFrom(control.GetType()))
                boundPropertyType = ((UbiJanusCheckedComboBox)control).EnumDatasource;

            // Stops unless the type is an enum or a nullable enum. A bound control that is neither
            // combo type passes this check but is left unchanged below.
            if (boundPropertyType == null || (!typeof(Enum).IsAssignableFrom(boundPropertyType) && !UbiType.IsNullableEnum(boundPropertyType)))
                return;

            if (typeof(UbiJanusUIComboBox).IsAssignableFrom(control.GetType()))
            {
                UbiJanusUIComboBox ubijanusUICombo = (UbiJanusUIComboBox)control;
                // The list is first passed through the combo's DoFilterEnumDataSource. Items
                // expose Text for display and Value for the bound value.
                ubijanusUICombo.DataSource = ubijanusUICombo.DoFilterEnumDataSource(new UbiEnumDataSource(boundPropertyType));
                ubijanusUICombo.DisplayMember = "Text";
                ubijanusUICombo.ValueMember = "Value";
            }

            if (typeof(UbiJanusCheckedComboBox).IsAssignableFrom(control.GetType()))
            {
                UbiJanusCheckedComboBox ubijanusCheckedComboBox = (UbiJanusCheckedComboBox)control;
                ubijanusCheckedComboBox.DropDownDataSource = new UbiEnumDataSource(boundPropertyType);
                ubijanusCheckedComboBox.DropDownDisplayMember = "Text";
                ubijanusCheckedComboBox.DropDownValueMember = "Value";
                // The dropdown grid is rebuilt with one selectable Text column as wide as the
                // dropdown. VisibleRows is set after the data source, so it takes the current row
                // count as the number of visible rows.
                ubijanusCheckedComboBox.DropDownList.Columns.Clear();
                ubijanusCheckedComboBox.DropDownList.Columns.Add(new GridEXColumn("Sélectionnez ..."));
                ubijanusCheckedComboBox.DropDownList.RootTable.Columns[0].DataMember = "Text";
                ubijanusCheckedComboBox.DropDownList.RootTable.Columns[0].ShowRowSelector = true;
                ubijanusCheckedComboBox.DropDownList.RootTable.Columns[0].Width = ((Control)ubijanusCheckedComboBox.DropDownList).Width;
                ubijanusCheckedComboBox.DropDownList.VisibleRows = ((Janus.Windows.GridEX.GridEX)ubijanusCheckedComboBox.DropDownList).GetRows().Length;
                ubijanusCheckedComboBox.ValueItemDataMember = "Value";
            }
        }

        public static object GetValueFromItem(object item, string propertyName)
        {
            if (item != null)
            {
                // Same lookup as UbiBindingSource.GetFieldValue, but without the
                // IGenericDataSource case. UbiDataBindingObject items return their own value;
                // other items are read by public property. Returns null for a null item or an
                // unknown name.
                if (item is UbiDataBindingObject)
                    return ((UbiDataBindingObject)item).GetFieldValue(propertyName);
                else
                {
                    var pi = item.GetType().GetProperty(propertyName);
                    if (pi != null)
                        return pi.GetValue(item, null);
                }
            }

            return null;
        }
    }
}
