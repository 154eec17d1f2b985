/*
 * Serializable code type on Base_7009 that adds only a parameterless constructor and the named
 * constructor, with no conversions of its own.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_CodeRoleObjetAssocie : Base_7009
    {
        public Simple_CodeRoleObjetAssocie()
        {
        }

        public Simple_CodeRoleObjetAssocie(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }
    }
}
