using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante SalariePieceJointe.
    /// </summary>
    public sealed class CstSalariePieceJointe : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Récupération du modèle associé à SalariePieceJointe.
        /// </summary>
        private static SalariePieceJointeModel EntiteModel => PaquetModel?.SalariePieceJointeModel;
        #endregion // Propriétés de la classe

    } // CstSalariePieceJointe

} // AlteTra.Model.Salaries
