using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Not sealed; CstBulletinDonneeExterne and CstCaisseExterne derive from it and reuse its Code
    /// filter.
    /// </summary>
    public class CstDonneeExterne : CstLienPaieExterne
    {
        /// <summary>
        /// Retourne le modèle de l'entité DonneeExterne
        /// </summary>
        private static DonneeExterneModel _entiteModel
        {
            get
            {
                if (PaquetModel == null)
                {
                    return null;
                }
                return PaquetModel.DonneeExterneModel;
            }
        }

        /// <summary>
        /// Retourne le nom de la propriété Code de l'entité LienPaieExterne.DonneeExterne
        /// </summary>
        public static string Code
        {
            get
            {
                if (_entiteModel == null)
                {
                    return null;
                }
                return _entiteModel.CodeProperty.Name;
            }
        }

        /// <summary>
        /// Génère le script egale a code 
        /// </summary>
        /// <returns>Script AQL de comparaison</returns>
        public static string ScriptEgalCode(string code)
        {
            // Matches on the Code path; it is null when the package model is unavailable.
            return ScriptEgalString(Code, code);
        }

        /// <summary>
        /// A public constructor is declared although every member is static.
        /// </summary>
        public CstDonneeExterne()
        {
        }
    }
}
