/*
 * Serializable code type on Base_7295 that adds only a parameterless constructor and a named
 * constructor, with no string conversions.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_CodeTypePmorale : Base_7295
    {
        public Simple_CodeTypePmorale()
        {
        }

        public Simple_CodeTypePmorale(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
