/*
 * Drop-down editor for UbiEnum properties that shows the values of the property type's
 * DefaultDomain in a list box and returns the clicked entry. EditValue fills the list, preselects
 * the current value and opens the list through the editor service. It then maps the selected index
 * back to a domain value. OnListClick closes the drop-down on the first click. Subclasses can set
 * AddNullValue to add an empty entry at the top that maps back to null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Reflection;

namespace Valdera.Desktop.Design
{
    /// <summary>
    /// Editeur pour les types enumeration UbiEnum
    /// </summary>
    [Obsolete("Cet éditeur n'est plus utile, il faut utiliser le Converter UbiEnumConverter.")]
    public class UbiEnumEditor : UITypeEditor
	{
		private IWindowsFormsEditorService _formsEditorService;
        private bool _addNullValue = false;

        /// <summary>
        /// Ajouter la valeur null
        /// </summary>
        protected bool AddNullValue
        {
            set { _addNullValue = value; }
        }

		[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
			{
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
        }

        [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// The property type must declare a static DefaultDomain field holding a
			// UbiEnum.Domain.
			Type propertyType = context.PropertyDescriptor.PropertyType;
			var domainVariable = UbiReflect.GetStaticField(context.PropertyDescriptor.PropertyType, "DefaultDomain");
            UbiEnum.Domain domain = (UbiEnum.Domain)UbiReflect.EvalField(propertyType, domainVariable);
            if (context != null && context.Instance != null && provider != null)
			{
				_formsEditorService = (IWindowsFormsEditorService) provider.GetService(typeof (IWindowsFormsEditorService));
				ListBox listBox = new ListBox();
				listBox.Click += OnListClick;
				// selIndex counts the entries before the match and stops growing once selected is
				// set. Example: with the null entry and the current value third in the domain, the
				// empty entry and the first two values are counted, giving index 3.
				int selIndex = 0;
				bool selected = false;
			    if (_addNullValue)
			    {
                    listBox.Items.Add("");
			        if (value == null)
			        {
			            selected = true;
			        }
			        else
			        {
			            selIndex++;
			        }
			    }

                foreach (UbiEnum ube in domain.GetValuesDataSource())
			    {
                    string str = ube.Label ?? ube.ToString();
                    listBox.Items.Add(str);
			        // Matching is by reference, so an equal but distinct value is not preselected.
			        if ((object)ube == value)
			        {
			            selected = true;
			        }
			        if (!selected)
			        {
			            selIndex++;
			        }
			    }
                listBox.Height = listBox.PreferredHeight;
				// When nothing matched, selIndex equals the item count; -1 leaves nothing
				// selected.
				if (listBox.Items.Count == selIndex)
				{
					selIndex = -1;
				}
				listBox.SelectedIndex = selIndex;

			    // DropDownControl blocks until the drop-down closes, and only then is the selected
			    // index read.
			    _formsEditorService.DropDownControl(listBox);

				int newValueIndex = listBox.SelectedIndex;
			    // With no selection the original value is returned unchanged; with the null entry
			    // present, list indexes sit one above domain indexes.
			    if (newValueIndex < 0)
			    {
			        return value;
			    }
                else if (_addNullValue)
                {
                    if (newValueIndex == 0){
                        return null;
                    } 
                    else {
                        return domain.GetValuesDataSource()[newValueIndex - 1];
                    }
                }
                else
                {
                    return domain.GetValuesDataSource()[newValueIndex];
                }
			}
            return value;
		}

		protected void OnListClick(object pSender, EventArgs pArgs)
		{
			_formsEditorService.CloseDropDown();
		}
	}
}
