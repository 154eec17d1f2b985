/*
 * Obsolete internal cause code that inherits Simple_CodeCause with nothing beyond its named
 * constructor.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_CauseARL : Simple_CodeCause
    {
        public Simple_CauseARL(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
