/*
 * Base for dossier-package constants. Any exception thrown while reading the model singleton's
 * dossier package yields null.
 */
using AlteTra.Model.Dossier;

namespace AlteTra.Model.Main
{
    public class CstDossier : CstClasse
    {
        protected static DossierManagerModel PaquetModel { get { try { return global::AlteTra.Model.PaieModel.Instance.DossierModel; } catch { return null; } } }
    }
}
