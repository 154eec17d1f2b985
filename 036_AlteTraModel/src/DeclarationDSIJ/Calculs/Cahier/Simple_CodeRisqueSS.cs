/*
 * Code on Base_7295 with implicit conversions from and to string that return null for a null
 * operand. No TypeConverter attribute is attached to this type.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_CodeRisqueSS : Base_7295
    {
        public Simple_CodeRisqueSS()
        {
        }

        public Simple_CodeRisqueSS(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        /// <summary>
        /// Lets the conversion from string wrap a given value in a new instance.
        /// </summary>
        protected Simple_CodeRisqueSS(string value) : base(value)
        {
        }

        public static implicit operator Simple_CodeRisqueSS(string y)
        {
            if (y != null)
            {
                return new Simple_CodeRisqueSS(y);
            }
            return null;
        }

        public static implicit operator string(Simple_CodeRisqueSS x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
