/*
 * Type converter that builds a Base_9006 from any input by turning it into a string with
 * Convert.ToString and then casting that string.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    internal class Base_9006Converter : DonneeStringConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return (Base_9006)Convert.ToString(value);
        }
    }
}
