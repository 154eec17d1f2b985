/*
 * Obsolete internal title-or-quality code that inherits Simple_TitreQualite without any added
 * behaviour.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Obsolete]
    internal class Simple_Categorie : Simple_TitreQualite
    {
        public Simple_Categorie(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
