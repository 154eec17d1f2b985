/*
 * Obsolete internal identity number whose overridden bounds set both the maximum and the minimum
 * length to 9, so only values exactly nine characters long fit them.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_ADELI : Simple_NumeroIdentite
    {
        public Simple_ADELI(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected override int LongueurMax
        {
            get
            {
                return 9;
            }
        }

        protected override int LongueurMin
        {
            get
            {
                return 9;
            }
        }
    }
}
