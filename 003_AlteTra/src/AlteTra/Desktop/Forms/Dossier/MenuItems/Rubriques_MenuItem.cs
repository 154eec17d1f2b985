/*
 * Menu entry opening ListeResumeRubriques, with the Rubriques title and text from the Dossier
 * resources and no image set.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.MenuItems
{
    internal class Rubriques_MenuItem : PaieMenuItem
    {
        public Rubriques_MenuItem()
        {
            Titre = Dossier.MenuItem_Rubriques_Titre;
            Contenu = Dossier.MenuItem_Rubriques_Contenu;
            Ecran = typeof(AlteTra.Desktop.Forms.Dossier.Pages.ListeResumeRubriques);
        }
    }
}
