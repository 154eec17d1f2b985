using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDSIJ.DSIJArret
    /// </summary>
    public sealed class CstDSIJArret : CstDeclarationDSIJ
    {
        /// <summary>
        /// Retourne le modèle de l'entité DSIJArret
        /// </summary>
        private static DSIJArretModel _entiteModel
        {
            // The model comes from the DSIJ package; a null package gives a null IdDSIJ path.
            get
            {
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DSIJArretModel;
            }
        }

        /// <summary>
        /// Champ IdDSIJ de l'entité DSIJArret
        /// </summary>
        public static string IdDSIJ
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // This path is the link from an arret to its parent DSIJ.
                return _entiteModel.IdDSIJProperty.Name;
            }
        }
    }
}
