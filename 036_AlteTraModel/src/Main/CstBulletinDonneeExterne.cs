using AlteTra.Model.LienPaieExterne;
using System;
namespace AlteTra.Model.Main
{
    /// <summary>
    /// Constantes de AlteTra.Model.LienPaieExterne.BulletinDonneeExterne
    /// </summary>
    public class CstBulletinDonneeExterne : CstDonneeExterne
    {
        /// <summary>
        /// Retourne le modèle de l'entité BulletinDonneeExterne
        /// </summary>
        private static BulletinDonneeExterneModel _entiteModel
        {
            // This _entiteModel hides the base class one; it resolves to
            // BulletinDonneeExterneModel, not DonneeExterneModel.
            get
            {
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.BulletinDonneeExterneModel;
            }
        }

        /// <summary>
        /// Retourne le nom de la propriété IdBulletin de l'entité LienPaieExterne.BulletinDonneeExterne
        /// </summary>
        private static string _idBulletin
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.IdBulletinProperty.Name;
            }
        }

        /// <summary>
        /// Génère le script egale a idBulletin
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalIdBulletin(Guid idBulletin)
        {
            // Matches external data attached to one payslip.
            return ScriptEgalGuid(_idBulletin, idBulletin);
        }
    }
}
