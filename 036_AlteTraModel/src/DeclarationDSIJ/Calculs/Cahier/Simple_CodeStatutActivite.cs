/*
 * Code on Base_7295 that converts implicitly to and from string, passing null through as null in
 * both directions. This type has no TypeConverter attribute.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_CodeStatutActivite : Base_7295
    {
        public Simple_CodeStatutActivite()
        {
        }

        public Simple_CodeStatutActivite(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        /// <summary>
        /// Used by the conversion from string to wrap a given value in a new instance.
        /// </summary>
        protected Simple_CodeStatutActivite(string value) : base(value)
        {
        }

        public static implicit operator Simple_CodeStatutActivite(string y)
        {
            if (y != null)
            {
                return new Simple_CodeStatutActivite(y);
            }
            return null;
        }

        public static implicit operator string(Simple_CodeStatutActivite x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
