/*
 * Wraps a code read as text in a Base_7295 value with implicit conversions from and to string,
 * each returning null for a null operand. The class's type converter builds instances from any
 * input by making a string of it with Convert.ToString and then casting that string.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    internal class Simple_CodeMaintienSalaireConverter : Base_7295Converter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Convert.ToString maps a null input to an empty string, so even null input yields an
            // instance rather than null.
            return (Simple_CodeMaintienSalaire)Convert.ToString(value);
        }
    }

    [Serializable]
    [TypeConverter(typeof(Simple_CodeMaintienSalaireConverter))]
    public class Simple_CodeMaintienSalaire : Base_7295
    {
        public Simple_CodeMaintienSalaire()
        {
        }

        public Simple_CodeMaintienSalaire(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_CodeMaintienSalaire(string value) : base(value)
        {
        }

        public static implicit operator Simple_CodeMaintienSalaire(string y)
        {
            if (y != null)
            {
                return new Simple_CodeMaintienSalaire(y);
            }
            return null;
        }

        public static implicit operator string(Simple_CodeMaintienSalaire x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
