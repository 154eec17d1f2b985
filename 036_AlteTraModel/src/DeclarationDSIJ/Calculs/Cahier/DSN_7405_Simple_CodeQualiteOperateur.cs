/*
 * Narrows Simple_TitreQualite to its own type, with implicit string conversions that keep null as
 * null. The parameterless constructor is protected, so outside code builds instances through the
 * named constructor or from a string. Its converter extends Simple_TitreQualiteConverter but
 * overrides ConvertFrom so that the result is this narrower type.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    internal class Simple_CodeQualiteOperateurConverter : Simple_TitreQualiteConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Null input becomes an empty string through Convert.ToString, giving an instance
            // rather than null.
            return (Simple_CodeQualiteOperateur)Convert.ToString(value);
        }
    }

    [Serializable]
    [TypeConverter(typeof(Simple_CodeQualiteOperateurConverter))]
    public class Simple_CodeQualiteOperateur : Simple_TitreQualite
    {
        protected Simple_CodeQualiteOperateur()
        {
        }

        public Simple_CodeQualiteOperateur(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_CodeQualiteOperateur(string value) : base(value)
        {
        }

        public static implicit operator Simple_CodeQualiteOperateur(string y)
        {
            if (y != null)
            {
                return new Simple_CodeQualiteOperateur(y);
            }
            return null;
        }

        public static implicit operator string(Simple_CodeQualiteOperateur x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
