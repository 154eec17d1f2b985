/*
 * Rubrique list control: the designer binds rows to RubriqueBindingObject and loads the grid
 * layout, and the constructor sets the title and the FicheRubrique screen type.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    partial class ListeRubriques : ListeControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ListeRubriques()
        {
            InitializeComponent();
            
            Titre = Dossier.ListeRubriques_Titre;

            Ecran = typeof(FicheRubrique);
        }

    }
}
