namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes et méthodes prédéfinies concernant la classe <see cref="AlteTra.Model.DeclarationCICE.CalculCICE" />
    /// </summary>
    public sealed class CstCalculCICE : CstDeclarationCICE
    {
        /// <summary>
        /// Retourne le modèle de la classe CalculCICE
        /// </summary>
        public static AlteTra.Model.DeclarationCICE.CalculCICEModel EntiteModel
        {
            get
            {
                // This returns null instead of throwing when the package model is unavailable.
                // Callers must check for null.
                if ((CstDeclarationCICE.PaquetModel != null))
                {
                    return CstDeclarationCICE.PaquetModel.CalculCICEModel;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Spécifie le nom de l'entité CalculCICE
        /// </summary>
        public static string InstanceName
        {
            get
            {
                // The cast picks the UbiDomain name. The null-conditional operator gives null when
                // no model is loaded.
                return (((Valdera.Kernel.Meta.UbiDomain)(CstCalculCICE.EntiteModel))?.Name);
            }
        }
    }
}
