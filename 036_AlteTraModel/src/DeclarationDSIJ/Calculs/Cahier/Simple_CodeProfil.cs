/*
 * Code on Base_1000 that, as an IDonneeTable, names the table holding its values.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    internal class Simple_CodeProfil : Base_1000, IDonneeTable
    {
        public Simple_CodeProfil(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        /// <summary>
        /// The name is fixed and is the same for every instance.
        /// </summary>
        public string NomTable
        {
            get
            {
                return "Simple_CodeProfil_Valeurs";
            }
        }
    }
}
