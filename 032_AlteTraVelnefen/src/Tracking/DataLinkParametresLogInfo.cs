/*
 * Formats one property of an IParametres object for the change log. IsObject claims the object
 * when its property name matches the one given at construction, and GetPropertyDisplayName returns
 * the fixed label. Both value getters pass their result through DisplayValue, which turns
 * JourOuvertEnum values into their localized label and returns anything else unchanged.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Tracking;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Tracking
{
    public class DataLinkParametresLogInfo : IDataLinkLogInfo
    {
        public string PropertyName { get; private set; }
        public string DisplayProperty { get; private set; }
        public object DefaultValue { get; private set; }

        public DataLinkParametresLogInfo(string propertyName, string displayPropertyName, object defaultValue)
        {
            PropertyName = propertyName;
            DefaultValue = defaultValue;
            DisplayProperty = displayPropertyName;
        }

        public object GetNewValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            // A null new value is replaced by DefaultValue before display, so a cleared field is
            // logged as the configured default rather than as empty. If that default is a
            // JourOuvertEnum member, its localized label is logged.
            return DisplayValue(value == null ? DefaultValue : value, property);
        }

        public object GetOldValue(IPaieTransactable paieObject, UbiProperty property, object value, UbiBaseObject.StateEnum transactionState)
        {
            return DisplayValue(DefaultValue, property);
        }

        public string GetPropertyDisplayName(IPaieTransactable paieObject, UbiProperty property)
        {
            return DisplayProperty;
        }

        public bool IsObject(IPaieTransactable paieObject, UbiProperty property)
        {
            // Both the object type and the exact property name must match; any other pair returns
            // false and falls to other descriptors.
            if (paieObject is IParametres && property.Name == PropertyName)
            {
                return true;
            }
            return false;
        }

        private object DisplayValue(object value, UbiProperty property)
        {
            // Null values and properties whose domain type is not JourOuvertEnum are returned as
            // they are.
            if (value != null && property.Domain.Type == typeof(JourOuvertEnum))
            {
                return UbiCSharpEnum.GetLocalizedLabel(value);
            }
            return value;
        }
    }
}
