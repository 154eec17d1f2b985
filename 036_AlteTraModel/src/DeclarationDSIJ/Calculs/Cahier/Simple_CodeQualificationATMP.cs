/*
 * Obsolete internal code that inherits Simple_AttributProfessionnel with nothing beyond its named
 * constructor.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_CodeQualificationATMP : Simple_AttributProfessionnel
    {
        public Simple_CodeQualificationATMP(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
