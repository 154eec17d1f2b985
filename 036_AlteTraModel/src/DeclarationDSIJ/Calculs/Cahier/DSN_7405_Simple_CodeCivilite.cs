/*
 * Wraps a code held as text in a Base_7405 value that converts implicitly to and from string, with
 * null kept as null in both directions. The registered type converter turns any input into a
 * string with Convert.ToString and then casts it to the type.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    internal class Simple_CodeCiviliteConverter : Base_7405Converter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A null input reaches the cast as an empty string, so an instance is returned, not
            // null.
            return (Simple_CodeCivilite)Convert.ToString(value);
        }
    }

    [Serializable]
    [TypeConverter(typeof(Simple_CodeCiviliteConverter))]
    public class Simple_CodeCivilite : Base_7405
    {
        public Simple_CodeCivilite()
        {
        }

        public Simple_CodeCivilite(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_CodeCivilite(string value) : base(value)
        {
        }

        public static implicit operator Simple_CodeCivilite(string y)
        {
            if (y != null)
            {
                return new Simple_CodeCivilite(y);
            }
            return null;
        }

        public static implicit operator string(Simple_CodeCivilite x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
