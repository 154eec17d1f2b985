namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDADSU.EtablissementDADSU
    /// </summary>
    public sealed class CstEtablissementDADSU : CstDeclarationDADSU
    {
        #region Zone des propriétés

        /// <summary>
        /// Retourne le modèle de l'entité EtablissementDADSU
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.EtablissementDADSUModel _entiteModel
        {
            get
            {
                // Without the package model there is no entity model, so both names are null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.EtablissementDADSUModel;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité EtablissementDADSU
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
        /// Chemin de la propriété IdEtablissement de l'entité EtablissementDADSU
        /// </summary>
        internal static string IdEtablissement
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdEtablissementProperty.Name;
            }
        }
        #endregion
    }
}
