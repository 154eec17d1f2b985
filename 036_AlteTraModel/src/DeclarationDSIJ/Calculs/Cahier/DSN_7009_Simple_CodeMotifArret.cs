/*
 * Wraps a code held as text in a Base_7295 value that converts implicitly to and from string. A
 * null stays null in both directions. The type converter registered on the class first turns any
 * input into a string with Convert.ToString, then casts that string to the type.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    internal class Simple_CodeMotifArretConverter : Base_7295Converter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Convert.ToString turns a null input into an empty string, so this returns an
            // instance and never null.
            return (Simple_CodeMotifArret)Convert.ToString(value);
        }
    }

    [Serializable]
    [TypeConverter(typeof(Simple_CodeMotifArretConverter))]
    public class Simple_CodeMotifArret : Base_7295
    {
        public Simple_CodeMotifArret()
        {
        }

        public Simple_CodeMotifArret(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_CodeMotifArret(string value) : base(value)
        {
        }

        public static implicit operator Simple_CodeMotifArret(string y)
        {
            if (y != null)
            {
                return new Simple_CodeMotifArret(y);
            }
            return null;
        }

        public static implicit operator string(Simple_CodeMotifArret x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
