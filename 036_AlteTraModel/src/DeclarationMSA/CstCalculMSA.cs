using AlteTra.Model.Main;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// Constantes Calcul MSA
    /// </summary>
    public sealed class CstCalculMSA : CstDeclarationMSA
    {
        #region Constantes Métier
        /// <summary>
        /// Constantes Métier
        /// </summary>
        public static CalculMSAModel EntiteModel
        {
            // Null when the package model cannot be reached, because PaquetModel swallows that
            // failure.
            get { return PaquetModel?.CalculMSAModel; }
        }

        #endregion
    }
}
