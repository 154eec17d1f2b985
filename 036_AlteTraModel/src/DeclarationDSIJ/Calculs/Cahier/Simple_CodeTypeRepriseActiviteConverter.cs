/*
 * Type converter that turns any input into a string with Convert.ToString, then casts it to
 * Simple_CodeTypeRepriseActivite through that type's conversion from string.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    internal class Simple_CodeTypeRepriseActiviteConverter : Base_7295Converter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return (Simple_CodeTypeRepriseActivite)Convert.ToString(value);
        }
    }
}
