/*
 * Serializable code type on Base_9321 that adds only a parameterless constructor and a named
 * constructor.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_CodeCause : Base_9321
    {
        public Simple_CodeCause()
        {
        }

        public Simple_CodeCause(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
