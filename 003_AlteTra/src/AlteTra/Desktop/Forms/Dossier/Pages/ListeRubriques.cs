using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Properties;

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
            
            Titre = Resources.Dossier.ListeRubriques_Titre;

            // Detail form opened from this list; it must match the RubriqueBindingObject rows
            // bound in the designer.
            Ecran = typeof(FicheRubrique);
        }

    }
}
