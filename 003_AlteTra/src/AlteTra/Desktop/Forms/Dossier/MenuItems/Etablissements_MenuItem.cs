/*
 * Menu entry opening ListeResumeEtablissements, with the Etablissements title and text from the
 * Dossier resources and no image set.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.MenuItems
{
    internal class Etablissements_MenuItem : PaieMenuItem
    {
        public Etablissements_MenuItem()
        {
            Titre = Dossier.MenuItem_Etablissements_Titre;
            Contenu = Dossier.MenuItem_Etablissements_Contenu;
            Ecran = typeof(AlteTra.Desktop.Forms.Dossier.Pages.ListeResumeEtablissements);
        }
    }
}
