using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante SalarieHistorique.
    /// </summary>
    public sealed class CstSalarieHistorique : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Récupération du modèle associé à SalarieHistorique.
        /// </summary>
        internal static SalarieHistoriqueModel EntiteModel => PaquetModel?.SalarieHistoriqueModel;

        /// <summary>
        /// Gets le nom de l'instance SalarieHistorique.
        /// </summary>
        public static string InstanceName {
            // This returns null until PaquetModel is loaded, in the same way as the other constant
            // classes.
            get { return EntiteModel?.Name; }
        }

        /// <summary>
        /// Gets la propriété IdObjetPaie de SalarieHistorique.
        /// </summary>
        public static string IdObjetPaie {
            // IdObjetPaie identifies the business object that a history row belongs to; it is the
            // join key used when filtering an entity's history.
            get { return EntiteModel?.IdObjetPaieProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété DateFinValidite de SalarieHistorique.
        /// </summary>
        public static string DateFinValidite {
            get { return EntiteModel?.DateFinValiditeProperty.Name; }
        }
        #endregion // Propriétés de la classe

    } // CstSalarieHistorique

} // AlteTra.Model.Salaries
