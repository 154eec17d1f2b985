/*
 * Serializable public field type that adds only a parameterless constructor and a named
 * constructor to Base_4440.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_Circonstance : Base_4440
    {
        public Simple_Circonstance()
        {
        }

        public Simple_Circonstance(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
