/*
 * Establishment list control: the designer binds rows to EtablissementBindingObject and loads the
 * grid layout, and the constructor sets the title and the FicheEtablissement screen type.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    partial class ListeEtablissements : ListeControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ListeEtablissements()
        {
            InitializeComponent();

            Titre = Dossier.ListeEtablissements_Titre;
            
            Ecran = typeof(FicheEtablissement);
        }

    }
}
