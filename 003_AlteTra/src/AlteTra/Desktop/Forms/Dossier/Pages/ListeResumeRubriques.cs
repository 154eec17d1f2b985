/*
 * List/summary form for rubriques: the designer part docks a ListeRubriques grid in the first
 * split panel and a ResumeRubrique summary in the second, both typed on RubriqueBindingObject. The
 * private parameterless constructor passes a null owner to the public one.
 */
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;


namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    /// <summary>
    /// Représente la vue liste/fiche Rubrique
    /// </summary>
    internal partial class ListeResumeRubriques : ListeResumeForm
    {

        /// <summary>
        /// Constructeur
        /// </summary>
        private ListeResumeRubriques()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="owner"></param>
        public ListeResumeRubriques(PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            Titre = Dossier.ListeResume_Rubriques_Titre;
            // Here the text, not the title, is a format string filled with the lower-case pay
            // name.
            Texte = string.Format(Dossier.ListeResume_Rubriques_Texte, PaieSettings.NomPaieMinuscules);
            Image = Dossier.ListeResume_Rubriques_Logo;
        }
    }
}
