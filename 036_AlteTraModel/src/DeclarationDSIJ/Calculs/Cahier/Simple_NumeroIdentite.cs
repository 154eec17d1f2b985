/*
 * Identity number stored as text on Base_3039, with implicit conversions from and to string that
 * return null for null. A TypeConverter attribute names Simple_NumeroIdentiteConverter. The length
 * bounds come from the base, and subclasses narrow them by overriding LongueurMin and LongueurMax.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    [Serializable]
    [TypeConverter(typeof(Simple_NumeroIdentiteConverter))]
    public class Simple_NumeroIdentite : Base_3039
    {
        public Simple_NumeroIdentite()
        {
        }

        public Simple_NumeroIdentite(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_NumeroIdentite(string value) : base(value)
        {
        }

        public static implicit operator Simple_NumeroIdentite(string y)
        {
            if (y != null)
            {
                return new Simple_NumeroIdentite(y);
            }
            return null;
        }

        public static implicit operator string(Simple_NumeroIdentite x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }
    }
}
