/*
 * Property-grid drop-down editor that puts the property's current string in a ComboBox and returns
 * the combo's text when the drop-down closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace AlteTra.Desktop.Forms.Tools
{
    internal class ListStringsUITypeEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (edSvc != null)
            {
                ComboBox combo = new ComboBox();
                // The cast requires a string property; any other value type throws
                // InvalidCastException.
                combo.Text = (string)context.PropertyDescriptor.GetValue(context.Instance);
                edSvc.DropDownControl(combo);
                return combo.Text;
            }
            // Without the editor service the result is null, not the original value.
            return null;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
