/*
 * List/summary form for establishments: the designer part docks a ListeEtablissements grid in the
 * first split panel and a ResumeEtablissement summary in the second, both typed on
 * EtablissementBindingObject. The private parameterless constructor passes a null owner to the
 * public one.
 */
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;


namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    /// <summary>
    /// Représente la vue liste/fiche Etablissement
    /// </summary>
    internal partial class ListeResumeEtablissements : ListeResumeForm
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        private ListeResumeEtablissements()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="owner"></param>
        public ListeResumeEtablissements(PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            // Unlike the bulletin and rubrique views, none of these resource strings is formatted
            // with the pay name.
            Titre = Dossier.ListeResume_Etablissements_Titre;
            Texte = Dossier.ListeResume_Etablissements_Texte;
            Image = Dossier.ListeResume_Etablissements_Logo;
        }
    }
}
