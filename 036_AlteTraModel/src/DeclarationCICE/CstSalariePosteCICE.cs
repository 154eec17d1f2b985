namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes et méthodes prédéfinies concernant la classe <see cref="AlteTra.Model.DeclarationCICE.SalariePosteCICE" />
    /// </summary>
    public sealed class CstSalariePosteCICE : CstDeclarationCICE
    {
        /// <summary>
        /// Retourne le modèle de la classe SalariePosteCICE
        /// </summary>
        private static AlteTra.Model.DeclarationCICE.SalariePosteCICEModel EntiteModel
        {
            get
            {
                // This returns null when the package model is unavailable.
                if ((CstDeclarationCICE.PaquetModel != null))
                {
                    return CstDeclarationCICE.PaquetModel.SalariePosteCICEModel;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Spécifie le nom de l'entité SalariePosteCICE
        /// </summary>
        public static string InstanceName
        {
            get
            {
                // This is null when no model is loaded.
                return (((Valdera.Kernel.Meta.UbiDomain)(CstSalariePosteCICE.EntiteModel))?.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété IdSalariePoste
        /// </summary>
        public static string IdSalariePoste
        {
            get
            {
                return (CstSalariePosteCICE.EntiteModel?.IdSalariePosteProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété Exclu
        /// </summary>
        public static string Exclu
        {
            get
            {
                // This gives only the name of the Exclu field. It is null without a model.
                return (CstSalariePosteCICE.EntiteModel?.ExcluProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété NatureContratTravail
        /// </summary>
        public static string NatureContratTravail
        {
            get
            {
                return (CstSalariePosteCICE.EntiteModel?.NatureContratTravailProperty.Name);
            }
        }
        
        /// <summary>
        /// Spécifie le nom de la propriété IntituleContratTravail
        /// </summary>
        public static string IntituleContratTravail
        {
            get
            {
                return (CstSalariePosteCICE.EntiteModel?.IntituleContratTravailProperty.Name);
            }
        }
    }
}
