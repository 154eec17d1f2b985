/*
 * Serializable contract code on Base_7433 that adds only a parameterless constructor and a named
 * constructor, with no conversions.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_CodeContratTravail : Base_7433
    {
        public Simple_CodeContratTravail()
        {
        }

        public Simple_CodeContratTravail(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
