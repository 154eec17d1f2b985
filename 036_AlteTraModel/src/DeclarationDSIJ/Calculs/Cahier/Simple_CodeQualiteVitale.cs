/*
 * Obsolete internal code that inherits Simple_TitreQualite with nothing beyond its named
 * constructor.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_CodeQualiteVitale : Simple_TitreQualite
    {
        public Simple_CodeQualiteVitale(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
