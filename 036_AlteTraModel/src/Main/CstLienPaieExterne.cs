/*
 * Exposes the LienPaieExterne package model to derived constant classes.
 */
using AlteTra.Model.LienPaieExterne;
namespace AlteTra.Model.Main
{
    public class CstLienPaieExterne : CstClasse
    {
        /// <summary>
        /// Retourne le manager du paquet LienPaieExterne
        /// </summary>
        protected static LienPaieExterneManagerModel PaquetModel
        {
            get
            {
                // Failures become null, so CstDonneeExterne getters return null rather than
                // throwing.
                try { return PaieModel.Instance.LienPaieExterneModel; }
                catch { return null; }
            }
        }
    }
}
