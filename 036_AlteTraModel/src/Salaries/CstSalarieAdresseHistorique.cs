using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante SalarieAdresseHistorique.
    /// </summary>
    public sealed class CstSalarieAdresseHistorique : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Récupération du modèle associé à SalarieAdresseHistorique.
        /// </summary>
        internal static SalarieAdresseHistoriqueModel EntiteModel => PaquetModel?.SalarieAdresseHistoriqueModel;

        /// <summary>
        /// Gets le nom de l'instance SalarieAdresseHistorique.
        /// </summary>
        public static string InstanceName {
            // EntiteModel is internal here, unlike the private accessor in CstSalarie, so other
            // types in this assembly can reach this model directly.
            get { return EntiteModel?.Name; }
        }

        /// <summary>
        /// Gets la propriété DateFinValidite de SalarieAdresseHistorique.
        /// </summary>
        public static string DateFinValidite {
            // This resolves to a property name of the address-history model, not to a date value.
            get { return EntiteModel?.DateFinValiditeProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété IdObjetPaie de SalarieAdresseHistorique.
        /// </summary>
        public static string IdObjetPaie {
            get { return EntiteModel?.IdObjetPaieProperty.Name; }
        }

        #endregion // Propriétés de la classe

    } // CstSalarieAdresseHistorique

} // AlteTra.Model.Salaries
