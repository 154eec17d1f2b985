/*
 * Type converter that builds a Base_3286 from any input by turning it into a string with
 * Convert.ToString and then casting that string.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    internal class Base_3286Converter : DonneeStringConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return (Base_3286)Convert.ToString(value);
        }
    }
}
