/*
 * Code on Base_7295 with implicit conversions from and to string, each returning null for null. No
 * TypeConverter attribute is set on this type.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_CodeAnciennete : Base_7295
    {
        public Simple_CodeAnciennete()
        {
        }

        public Simple_CodeAnciennete(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        /// <summary>
        /// Lets the conversion from string build an instance around a given value.
        /// </summary>
        protected Simple_CodeAnciennete(string value) : base(value)
        {
        }

        public static implicit operator Simple_CodeAnciennete(string y)
        {
            if (y != null)
            {
                return new Simple_CodeAnciennete(y);
            }
            return null;
        }

        public static implicit operator string(Simple_CodeAnciennete x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
