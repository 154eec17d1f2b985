using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.DeclarationDSIJ.DSIJSubrogation
    /// </summary>
    public sealed class CstDSIJSubrogation : CstDeclarationDSIJ
    {
        /// <summary>
        /// Retourne le modèle de l'entité DSIJSubrogation
        /// </summary>
        private static DSIJSubrogationModel _entiteModel
        {
            // The model comes from the DSIJ package; a null package gives a null IdDSIJ path.
            get
            {
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DSIJSubrogationModel;
            }
        }

        /// <summary>
        /// Champ IdDSIJ de l'entité DSIJSubrogation
        /// </summary>
        public static string IdDSIJ
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                // This path is the link from a subrogation to its parent DSIJ.
                return _entiteModel.IdDSIJProperty.Name;
            }
        }
    }
}
