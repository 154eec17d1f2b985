using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries {
    /// <summary>
    /// Classe constante AssociationSalariePosteOrganisme.
    /// </summary>
    public sealed class CstAssociationSalariePosteOrganisme : CstSalaries {
        #region Propriétés de la classe
        /// <summary>
        /// Récupération du modèle associé à AssociationSalariePosteOrganisme.
        /// </summary>
        private static AssociationSalariePosteOrganismeModel EntiteModel => PaquetModel?.AssociationSalariePosteOrganismeModel;

        /// <summary>
        /// Gets le nom de l'instance AssociationSalariePosteOrganisme.
        /// </summary>
        public static string InstanceName {
            // Every member of this class returns null while PaquetModel or its entity model is not
            // yet available, so callers must allow for a null name.
            get { return EntiteModel?.Name; }
        }

        /// <summary>
        /// Gets la propriété IdSalariePoste de AssociationSalariePosteOrganisme.
        /// </summary>
        public static string IdSalariePoste {
            // Only the model is null-guarded; if the model exists, the property object is assumed
            // to be non-null.
            get { return EntiteModel?.IdSalariePosteProperty.Name; }
        }

        /// <summary>
        /// Gets la propriété IdOrganisme de AssociationSalariePosteOrganisme.
        /// </summary>
        public static string IdOrganisme {
            get { return EntiteModel?.IdOrganismeProperty.Name; }
        }
        #endregion // Propriétés de la classe

    } // CstAssociationSalariePosteOrganisme

} // AlteTra.Model.Salaries
