using AlteTra.Model.LienPaieExterne;
namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.LienPaieExterne.CaisseExterne
    /// </summary>
    public class CstCaisseExterne : CstDonneeExterne
    {
        /// <summary>
        /// Retourne le modèle de l'entité CaisseExterne
        /// </summary>
        private static CaisseExterneModel _entiteModel
        {
            // Hides the base _entiteModel and resolves to CaisseExterneModel; the inherited Code
            // still reads from the DonneeExterne model.
            get
            {
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.CaisseExterneModel;
            }
        }

        /// <summary>
        /// Retourne le nom de l'instance du modèle de l'entité LienPaieExterne.CaisseExterne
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
    }
}
