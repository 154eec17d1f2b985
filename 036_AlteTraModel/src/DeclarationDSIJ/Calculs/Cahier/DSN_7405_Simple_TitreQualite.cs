/*
 * Wraps a title or quality code as text in a Base_9006 value, with implicit conversions from and
 * to string that return null for null. The attached type converter converts any input to a string
 * with Convert.ToString, then casts it.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    internal class Simple_TitreQualiteConverter : Base_9006Converter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Because Convert.ToString yields an empty string for null, this path never returns
            // null.
            return (Simple_TitreQualite)Convert.ToString(value);
        }
    }

    [Serializable]
    [TypeConverter(typeof(Simple_TitreQualiteConverter))]
    public class Simple_TitreQualite : Base_9006
    {
        public Simple_TitreQualite()
        {
        }

        public Simple_TitreQualite(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_TitreQualite(string value) : base(value)
        {
        }

        public static implicit operator Simple_TitreQualite(string y)
        {
            if (y != null)
            {
                return new Simple_TitreQualite(y);
            }
            return null;
        }

        public static implicit operator string(Simple_TitreQualite x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
