/*
 * List/summary form for bulletins: the designer part docks a ListeBulletins grid in the first
 * split panel and a ResumeBulletin summary in the second, both typed on BulletinBindingObject. The
 * private parameterless constructor passes a null owner to the public one.
 */
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using System;
using AlteTra.Desktop.Main;


namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    /// <summary>
    /// Représente la vue liste/fiche Bulletin
    /// </summary>
    internal partial class ListeResumeBulletins : ListeResumeForm
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        private ListeResumeBulletins()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="owner"></param>
        public ListeResumeBulletins(PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            // The title resource is a format string; its placeholder receives the lower-case pay
            // name from PaieSettings.
            Titre = String.Format(Dossier.ListeResume_Bulletins_Titre, PaieSettings.NomPaieMinuscules);
            Texte = Dossier.ListeResume_Bulletins_Texte;
            Image = Dossier.ListeResume_Bulletins_Logo;
        }
    }
}
