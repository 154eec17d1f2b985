using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    /// <summary>
    /// Résumé de l'import : opens the record in FicheImport.
    /// </summary>
    internal class ResumeImport : ResumeControl
    {
        public ResumeImport()
        {
            Ecran = typeof(FicheImport);
        }
    }
}
