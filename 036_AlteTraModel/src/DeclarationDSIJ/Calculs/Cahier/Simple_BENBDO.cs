/*
 * Obsolete internal identity number whose overridden bounds set both the maximum and the minimum
 * length to 22, so only 22-character values fit them.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_BENBDO : Simple_NumeroIdentite
    {
        public Simple_BENBDO(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected override int LongueurMax
        {
            get
            {
                return 22;
            }
        }

        protected override int LongueurMin
        {
            get
            {
                return 22;
            }
        }
    }
}
