using System.Diagnostics;
using System.IO;

namespace AlteTra.Desktop.Forms.Tools.Helpers
{
    /// <summary>
    /// Affiche une édition ou un fichier joint : il est écrit dans le dossier temporaire puis ouvert
    /// avec le programme associé à son extension.
    /// </summary>
    internal static class EditionHelper
    {
        public static void AfficherPDF(MemoryStream pdf, string titre)
        {
            Afficher(pdf.ToArray(), titre + ".pdf");
        }

        public static void Afficher(byte[] fichier, string nomFichier)
        {
            string chemin = Path.Combine(Path.GetTempPath(), Path.GetFileName(nomFichier));
            File.WriteAllBytes(chemin, fichier);
            Process.Start(chemin);
        }
    }
}
