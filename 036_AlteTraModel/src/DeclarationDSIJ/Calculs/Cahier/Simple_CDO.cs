/*
 * Obsolete internal identity-number type that inherits Simple_NumeroIdentite unchanged, with no
 * length overrides.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_CDO : Simple_NumeroIdentite
    {
        public Simple_CDO(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
