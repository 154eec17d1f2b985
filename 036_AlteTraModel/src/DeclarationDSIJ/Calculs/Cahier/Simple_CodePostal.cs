/*
 * Postal code on Base_3251 whose overridden bounds set both the minimum and the maximum length to
 * 5, so only five-character values fit them.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_CodePostal : Base_3251
    {
        public Simple_CodePostal()
        {
        }

        public Simple_CodePostal(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected override int LongueurMax
        {
            get
            {
                return 5;
            }
        }

        protected override int LongueurMin
        {
            get
            {
                return 5;
            }
        }
    }
}
