namespace AlteTra.Model.Main
{
    /// <summary>
    /// Exposes only the CodeSalarie property path of DADSUSalarie; it yields null when the package
    /// model is unavailable.
    /// </summary>
    public sealed class CstDADSUSalarie : CstDeclarationDADSU
    {
        /// <summary>
        /// Retourne le modèle de l'entité DADSUSalarie
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.DADSUSalarieModel _entiteModel
        {
            get
            {
                // Without the package model there is no entity model, so the property name is
                // null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DADSUSalarieModel;
            }
        }
        /// <summary>
        /// Chemin de la propriété CodeSalarie de l'entité DADSUSalarie
        /// </summary>
        public static string CodeSalarie
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.CodeSalarieProperty.Name;
            }
        }
    }
}
