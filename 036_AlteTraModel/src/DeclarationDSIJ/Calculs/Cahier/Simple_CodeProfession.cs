/*
 * Obsolete internal code that inherits Simple_AttributProfessionnel unchanged apart from its named
 * constructor.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_CodeProfession : Simple_AttributProfessionnel
    {
        public Simple_CodeProfession(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
