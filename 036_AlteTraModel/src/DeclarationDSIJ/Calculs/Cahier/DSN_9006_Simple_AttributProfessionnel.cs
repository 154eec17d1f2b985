/*
 * Holds a code as text in a Base_9006 value, with implicit string conversions in both directions
 * that map null to null. The type converter named on the class makes a string of any incoming
 * value with Convert.ToString and then casts that string to the type.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    internal class Simple_AttributProfessionnelConverter : Base_9006Converter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A null value arrives here as an empty string, so an instance wrapping it comes back
            // instead of null.
            return (Simple_AttributProfessionnel)Convert.ToString(value);
        }
    }

    [Serializable]
    [TypeConverter(typeof(Simple_AttributProfessionnelConverter))]
    public class Simple_AttributProfessionnel : Base_9006
    {
        public Simple_AttributProfessionnel()
        {
        }

        public Simple_AttributProfessionnel(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_AttributProfessionnel(string value) : base(value)
        {
        }

        public static implicit operator Simple_AttributProfessionnel(string y)
        {
            if (y != null)
            {
                return new Simple_AttributProfessionnel(y);
            }
            return null;
        }

        public static implicit operator string(Simple_AttributProfessionnel x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
