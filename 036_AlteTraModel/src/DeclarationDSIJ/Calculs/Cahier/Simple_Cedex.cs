/*
 * Text field on Base_3286 whose overridden bounds allow lengths from 0 up to 0x26, that is 38
 * characters.
 */
using System;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Simple_Cedex : Base_3286
    {
        public Simple_Cedex()
        {
        }

        public Simple_Cedex(string nom, Donnee.TesteValeurDelegate testeValeur) : base(nom, testeValeur)
        {
        }

        protected override int LongueurMax
        {
            get
            {
                return 0x26;
            }
        }

        /// <summary>
        /// A minimum of zero admits an empty value.
        /// </summary>
        protected override int LongueurMin
        {
            get
            {
                return 0;
            }
        }
    }
}
