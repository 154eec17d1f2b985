/*
 * Obsolete internal amount type that adds nothing to Simple_Montant beyond its named constructor.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_BRU : Simple_Montant
    {
        public Simple_BRU(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
