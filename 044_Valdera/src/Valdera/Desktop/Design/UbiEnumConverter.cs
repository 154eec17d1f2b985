/*
 * Converter listing the allowed values of an enumeration-like property, with no null entry. Values
 * come, in order of preference, from the edited instance acting as IUbiDropDownDataSource, from
 * the values of a C# enum property type, or from the DefaultDomain static field of a UbiEnum type.
 * Each value is labelled with its UbiEnum label, its localized enum label, or ToString.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Reflection;

namespace Valdera.Desktop.Design
{
	public class UbiEnumConverter : UbiBasicDataSourceConverter
	{
		private ArrayList _labelValuePairs;

		private void _initContextIfNeeded()
		{
            _labelValuePairs = new ArrayList();
			// With no context yet the list is left empty, so the base offers no values.
			if (Context == null) {
				return;
			}
			IEnumerable dataSource = null;
			IUbiDropDownDataSource dataSourceProvider = Context.Instance as IUbiDropDownDataSource;
			if (dataSourceProvider != null)
			{
				try
				{
					UbiDataSourceDescriptor dataSourceDescription = dataSourceProvider.GetDropDownDataSource(Context.PropertyDescriptor.Name, dataSourceProvider);
					// A null descriptor also falls through to the type-based lookup below.
					if (dataSourceDescription != null)
					{
						dataSource = dataSourceDescription.DataSource;
					}
				}
				catch
				{
					//so it will be handled by the generic enum handler.
				}
			}
			if (dataSource == null)
			{
				Type propertyType = Context.PropertyDescriptor.PropertyType;
                // String-typed properties get no type-based values, so without a provider their
                // list stays empty.
                if (Context.PropertyDescriptor.PropertyType != typeof(String))
                {
                    if (Context.PropertyDescriptor.PropertyType.IsEnum)
                    {
                        dataSource = UbiCSharpEnum.GetValues(Context.PropertyDescriptor.PropertyType);
                    }
                    else
                    {
                        // A non-enum property type must declare a static DefaultDomain field
                        // holding a UbiEnum.Domain, or the cast fails.
                        var defaultDomainVariable = UbiReflect.GetStaticField(Context.PropertyDescriptor.PropertyType, "DefaultDomain");
                        UbiEnum.Domain domain = (UbiEnum.Domain)UbiReflect.EvalField(propertyType, defaultDomainVariable);
                        dataSource = domain.GetValuesDataSource();
                    }
                }
			}
			if (dataSource != null)
			{
			    foreach (object dataItem in dataSource)
			    {
			        UbiEnum ube = dataItem as UbiEnum;
			        string label = ube != null ? ube.Label : UbiCSharpEnum.GetLocalizedLabel(dataItem);
			        // ToString is the last resort when neither label source yields text.
			        label = label ?? dataItem.ToString();
                    string valueLabel = label;
			        LabelValuePair lvp = new LabelValuePair
			        {
			            Value = dataItem,
			            Label = valueLabel
			        };
			        _labelValuePairs.Add(lvp);
			    }
			}
		}

        public override bool SupportsNullValue
        {
            get
            {
                return false;
            }
		}

        public override string LabelForNullValue
        {
            get
            {
                return null;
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
