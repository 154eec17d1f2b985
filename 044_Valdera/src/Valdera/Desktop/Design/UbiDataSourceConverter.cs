/*
 * Converter whose choices come from the edited object when that object implements
 * IUbiDropDownDataSource. On each access to LabelValuePairs it asks that object for a
 * UbiDataSourceDescriptor keyed by the property name. Each item is labelled by reading its
 * DisplayMember property through reflection, and the item itself is kept as the value. A null
 * entry is offered only when the descriptor supplies an EmptyLabel.
 */
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Desktop.Design
{
	public class UbiDataSourceConverter : UbiBasicDataSourceConverter
	{
		private string _labelForNullValue = null;
		private ArrayList _labelValuePairs = null;

		/// <summary>
		/// Rebuilds the pairs on every call. If there is no context, or the instance is not a
		/// provider, the list stays empty and the null label keeps its earlier value.
		/// </summary>
		private void _initContextIfNeeded()
		{
			_labelValuePairs = new ArrayList();
			if (Context?.Instance is IUbiDropDownDataSource)
			{
				IUbiDropDownDataSource dataSourceProvider = null;
				IWindowsFormsEditorService wfes = (IWindowsFormsEditorService) Context.GetService(typeof (IWindowsFormsEditorService));
				IUbiDropDownDataSource ddds = Context.Instance as IUbiDropDownDataSource;
				if (ddds != null)
				{
					dataSourceProvider = ddds;
				}
				else
				{
					IUbiDropDownDataSource ddds2 = wfes as IUbiDropDownDataSource;
					if (ddds2 != null)
					{
						dataSourceProvider = ddds2;
					}
					else if (wfes is Control)
					{
						Control requiredControl = (Control) wfes;
						while (requiredControl != null && dataSourceProvider == null)
						{
							IUbiDropDownDataSource ctlDataSourceProvider = requiredControl as IUbiDropDownDataSource;
							if (ctlDataSourceProvider != null)
							{
								dataSourceProvider = ctlDataSourceProvider;
							}
							requiredControl = requiredControl.Parent;
						}
					}
				}
				// No provider found is treated as an error rather than an empty list.
				if (dataSourceProvider == null)
				{
				    throw new UbiException("No dataSource provider could be found");
				}
				// The provider receives both the property name and the instance, so one provider
				// can serve several properties.
				UbiDataSourceDescriptor dataSourceDescription = dataSourceProvider.GetDropDownDataSource(Context.PropertyDescriptor.Name, Context.Instance);
				if (dataSourceDescription != null)
				{
					_labelForNullValue = dataSourceDescription.EmptyLabel;
					foreach (object obj in dataSourceDescription.DataSource)
					{
						// Each item needs a readable property named by DisplayMember whose value
						// is a string, because it is cast to string.
						PropertyInfo prop = obj.GetType().GetProperty(dataSourceDescription.DisplayMember);
						LabelValuePair lvp = new LabelValuePair
						{
                            Label = (string) prop.GetValue(obj, null),
							Value = obj
						};
                        _labelValuePairs.Add(lvp);
					}
				}
			}
		}

        public override bool SupportsNullValue
        {
            get
            {
                // Reading LabelForNullValue can trigger the first build, so this works even before
                // LabelValuePairs is read.
                return this.LabelForNullValue != null;
            }
        }

		public override string LabelForNullValue
		{
			get
			{
				// Only the first read builds the pairs here; later reads return the label from the
				// most recent build.
				if (_labelValuePairs == null)
				{
					_initContextIfNeeded();
				}
                return _labelForNullValue;
			}
		}

        public override ICollection LabelValuePairs
        {
            get
            {
                _initContextIfNeeded();
                return _labelValuePairs;
            }
        }
    }
}
