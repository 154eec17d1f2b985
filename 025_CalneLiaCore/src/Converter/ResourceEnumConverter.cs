/*
 * Shows and parses enum values as localized text. Both directions go through GetText, which looks
 * up the resource keyed by the enum type name and the value, and falls back to the value's name.
 * ConvertFrom therefore builds each value's text and compares it with the input.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace CalneLia.Core.Converter
{
    /// <summary>
    /// Converts an enum value to and from the text of the resource named "EnumType_Value".
    /// A value without resource text keeps its own name.
    /// </summary>
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager resourceManager;

        public ResourceEnumConverter(Type type, ResourceManager resourceManager) : base(type)
        {
            this.resourceManager = resourceManager;
        }

        private string GetText(object value, CultureInfo culture)
        {
            // For an enum Status with value Open the key is "Status_Open"; if the resource manager
            // has no such string, the result is "Open".
            return resourceManager.GetString(EnumType.Name + "_" + value, culture) ?? value.ToString();
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
                return GetText(value, culture);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                foreach (object enumValue in Enum.GetValues(EnumType))
                {
                    // The match is exact and case-sensitive; if two values share a text, the first
                    // one from Enum.GetValues wins.
                    if (GetText(enumValue, culture) == text)
                        return enumValue;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
