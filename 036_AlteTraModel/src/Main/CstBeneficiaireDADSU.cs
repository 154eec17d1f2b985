namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDADSU.BeneficiaireDADSU
    /// </summary>
    public class CstBeneficiaireDADSU : CstDeclarationDADSU
    {
        #region Zone des propriétés

        /// <summary>
        /// Retourne le modèle de l'entité BeneficiaireDADSU
        /// </summary>
        private static AlteTra.Model.DeclarationDADSU.BeneficiaireDADSUModel _entiteModel
        {
            get
            {
                // The package model is null when it could not be obtained, so TableName,
                // InstanceName and Code all become null.
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.BeneficiaireDADSUModel;
            }
        }
        /// <summary>
        /// Retourne le nom de la table de l'entité BeneficiaireDADSU
        /// </summary>
        public static string TableName
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.TableName;
            }
        }
        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité BeneficiaireDADSU
        /// </summary>
        public static string InstanceName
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
        /// Chemin de la propriété Code de l'entité BeneficiaireDADSU
        /// </summary>
        internal static string Code
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // Code is internal, so only this assembly builds scripts on the beneficiary code.
                return _entiteModel.CodeProperty.Name;
            }
        }
        #endregion
    }
}
