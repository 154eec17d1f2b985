/*
 * Amount stored as a decimal on Base_5004, with implicit conversions from decimal and decimal? and
 * back again. The nullable conversions carry null through. Converting a null instance to a plain
 * decimal throws, since no decimal value can stand for it.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    using System;
    using System.ComponentModel;

    [Serializable]
    [TypeConverter(typeof(Simple_MontantConverter))]
    public class Simple_Montant : Base_5004
    {
        public Simple_Montant()
        {
        }

        public Simple_Montant(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected Simple_Montant(decimal value) : base(value)
        {
        }

        public static implicit operator Simple_Montant(decimal? y)
        {
            if (y.HasValue)
            {
                return new Simple_Montant(y.Value);
            }
            return null;
        }

        /// <summary>
        /// A plain decimal always yields an instance.
        /// </summary>
        public static implicit operator Simple_Montant(decimal y)
        {
            return new Simple_Montant(y);
        }

        public static implicit operator decimal?(Simple_Montant x)
        {
            if (x != null)
            {
                return x.Valeur;
            }
            return null;
        }

        /// <summary>
        /// Callers that may hold a null instance should use the decimal? conversion instead.
        /// </summary>
        public static implicit operator decimal(Simple_Montant x)
        {
            if (x == null)
            {
                throw new Exception("Decimal can't be null");
            }
            return x.Valeur;
        }

        /// <summary>
        /// Sets the precision that Base_5004 works with to 10 digits and 2 decimal places.
        /// </summary>
        protected override int NbChiffres
        {
            get
            {
                return 10;
            }
        }

        protected override int NbDecimales
        {
            get
            {
                return 2;
            }
        }
    }
}
