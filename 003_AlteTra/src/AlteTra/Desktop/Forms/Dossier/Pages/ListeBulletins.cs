/*
 * Bulletin list control: the designer binds rows to BulletinBindingObject and loads the grid
 * layout, and the constructor sets the title and the FicheBulletin screen type.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    partial class ListeBulletins : ListeControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ListeBulletins()
        {
            InitializeComponent();

            Titre = Dossier.ListeBulletins_Titre;
            
            Ecran = typeof(FicheBulletin);
        }

    }
}
