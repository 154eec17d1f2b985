/*
 * Obsolete internal identity number whose overridden bounds set both the maximum and the minimum
 * length to 10, so only ten-character values fit them.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_AMC : Simple_NumeroIdentite
    {
        public Simple_AMC(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected override int LongueurMax
        {
            get
            {
                return 10;
            }
        }

        protected override int LongueurMin
        {
            get
            {
                return 10;
            }
        }
    }
}
