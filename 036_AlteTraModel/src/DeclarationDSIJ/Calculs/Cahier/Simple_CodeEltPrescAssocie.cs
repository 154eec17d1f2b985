/*
 * Obsolete internal code that inherits Simple_CodeRoleObjetAssocie with nothing beyond its named
 * constructor.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_CodeEltPrescAssocie : Simple_CodeRoleObjetAssocie
    {
        public Simple_CodeEltPrescAssocie(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
