namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDADSU.SalarieDADSU
    /// </summary>
    public sealed class CstSalarieDADSU : CstDeclarationDADSU
    {
        #region Zone des propriétés

        /// <summary>
        /// Retourne le modèle de l'entité SalarieDADSU
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.SalarieDADSUModel _entiteModel
        {
            get
            {
                // Without the package model there is no entity model, so both names are null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.SalarieDADSUModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité SalarieDADSU
        /// </summary>
        internal static string InstanceName
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.Name;
            }
        }
        /// <summary>
        /// Chemin de la propriété IdSalarie de l'entité SalarieDADSU
        /// </summary>
        internal static string IdSalarie
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdSalarieProperty.Name;
            }
        }
        #endregion
    }
}
