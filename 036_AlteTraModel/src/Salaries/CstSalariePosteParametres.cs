using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante SalariePosteParametres.
    /// </summary>
    public sealed class CstSalariePosteParametres : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Récupération du modèle associé à SalariePosteParametres.
        /// </summary>
        private static SalariePosteParametresModel EntiteModel => PaquetModel?.SalariePosteParametresModel;

        /// <summary>
        /// Gets le nom de l'instance SalariePosteParametres.
        /// </summary>
        public static string InstanceName {
            // This returns null until PaquetModel is loaded.
            get { return EntiteModel?.Name; }
        }

        /// <summary>
        /// Gets la propriété IdSalariePoste de SalariePosteParametres.
        /// </summary>
        internal static string IdSalariePoste {
            // This member is internal, unlike its neighbours, so it is only reachable from inside
            // this assembly.
            get { return EntiteModel?.IdSalariePosteProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété ModePaiementStocke de SalariePosteParametres.
        /// </summary>
        public static string ModePaiementStocke => EntiteModel?.ModePaiementStockeProperty.Name;

        /// <summary>
        /// Gets la propriété IdConventionCollectiveStockee de SalariePosteParametres.
        /// </summary>
        public static string IdConventionCollectiveStockee => EntiteModel?.IdConventionCollectivePrincipaleStockeeProperty.Name;

        /// <summary>
        /// Gets la propriété EcheanceExigibiliteDSN de SalariePosteParametres.
        /// </summary>
        public static string EcheanceExigibiliteDSN => EntiteModel?.EcheanceExigibiliteDSNProperty.Name;
        #endregion // Propriétés de la classe

        #region Méthodes de la classe
        /// <summary>
        /// Scripteur sur la propriété IdConventionCollectiveStockee avec comparaison sur égalité de la classe <code>SalariePosteParametres</code>.
        /// </summary>
        /// <param name="id">Valeur à comparer.</param>
        /// <returns>Le script d'égalité écrit.</returns>
        public static string ScriptEgalIdConventionCollectiveStockee(Guid id) {
            // The public name IdConventionCollectiveStockee maps to the model's
            // IdConventionCollectivePrincipaleStockeeProperty, so the comparison is on the
            // principal stored convention.
            return CstClasse.ScriptEgalGuid(IdConventionCollectiveStockee, id);
        }

        #endregion // Méthodes de la classe

    } // CstSalariePosteParametres

} // AlteTra.Model.Salaries
