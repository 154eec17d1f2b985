namespace AlteTra.Model.DeclarationCICE
{
    /// <summary>
    /// Constantes et méthodes prédéfinies concernant la classe <see cref="AlteTra.Model.DeclarationCICE.CICE" />
    /// </summary>
    public sealed class CstCICE : CstDeclarationCICE
    {
        /// <summary>
        /// Retourne le modèle de la classe CICE
        /// </summary>
        public static AlteTra.Model.DeclarationCICE.CICEModel EntiteModel
        {
            get
            {
                // When the package model is missing this gives null, so callers have to handle
                // that case.
                if ((CstDeclarationCICE.PaquetModel != null))
                {
                    return CstDeclarationCICE.PaquetModel.CICEModel;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
