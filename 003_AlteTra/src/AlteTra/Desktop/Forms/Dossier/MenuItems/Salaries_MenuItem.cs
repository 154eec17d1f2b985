/*
 * Menu entry opening ListeResumeSalaries, with the Salaries title and text from the Dossier
 * resources and no image set.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.MenuItems
{
    internal class Salaries_MenuItem : PaieMenuItem
    {
        public Salaries_MenuItem()
        {
            Titre = Dossier.MenuItem_Salaries_Titre;
            Contenu = Dossier.MenuItem_Salaries_Contenu;
            Ecran = typeof(AlteTra.Desktop.Forms.Dossier.Pages.ListeResumeSalaries);
        }
    }
}
