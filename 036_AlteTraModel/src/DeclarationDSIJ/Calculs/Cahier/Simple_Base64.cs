/*
 * Wraps a 64-bit integer in a DonneeInt64 with implicit conversions from and to long and long?.
 * The nullable conversions carry null through in both directions. Converting a null instance to a
 * plain long throws an Exception, since no long value can stand for it.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;

    [Serializable]
    public class Simple_Base64 : DonneeInt64
    {
        public Simple_Base64()
        {
        }

        public Simple_Base64(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_Base64(long value) : base(value)
        {
        }

        public static implicit operator Simple_Base64(long? y)
        {
            if (y.HasValue)
            {
                return new Simple_Base64(y.Value);
            }
            return null;
        }

        /// <summary>
        /// A plain long always yields an instance.
        /// </summary>
        public static implicit operator Simple_Base64(long y)
        {
            return new Simple_Base64(y);
        }

        public static implicit operator long?(Simple_Base64 x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }

        /// <summary>
        /// Callers that may hold a null instance should convert to long? instead.
        /// </summary>
        public static implicit operator long(Simple_Base64 x)
        {
            if (x == null)
            {
                throw new Exception("Int64 can't be null");
            }
            return x.Valeur;
        }
    }
}
