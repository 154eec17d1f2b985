/*
 * Obsolete internal identity number whose overridden bounds fix both the maximum and the minimum
 * length at 10, so only values exactly ten characters long fit them.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_AMO : Simple_NumeroIdentite
    {
        public Simple_AMO(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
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
