/*
 * Holds a code as text in a Base_7295 value with implicit string conversions both ways, where a
 * null on either side stays null. Its registered type converter makes a string of the incoming
 * value with Convert.ToString and then applies the conversion from string.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    internal class Simple_CodeTypeArretConverter : Base_7295Converter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A null input becomes an empty string first, so the result is a non-null instance
            // wrapping it.
            return (Simple_CodeTypeArret)Convert.ToString(value);
        }
    }

    [Serializable]
    [TypeConverter(typeof(Simple_CodeTypeArretConverter))]
    public class Simple_CodeTypeArret : Base_7295
    {
        public Simple_CodeTypeArret()
        {
        }

        public Simple_CodeTypeArret(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_CodeTypeArret(string value) : base(value)
        {
        }

        public static implicit operator Simple_CodeTypeArret(string y)
        {
            if (y != null)
            {
                return new Simple_CodeTypeArret(y);
            }
            return null;
        }

        public static implicit operator string(Simple_CodeTypeArret x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
