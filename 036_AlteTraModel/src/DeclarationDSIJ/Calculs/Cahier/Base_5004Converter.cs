/*
 * Decimal type converter that returns null for null input and otherwise builds a Base_5004 by
 * casting the result of Convert.ToDecimal.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    internal class Base_5004Converter : DonneeDecimalConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value != null)
                return (Base_5004)Convert.ToDecimal(value);
            else
                return null;
        }
    }
}
