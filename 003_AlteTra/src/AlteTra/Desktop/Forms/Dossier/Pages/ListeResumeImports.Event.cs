/*
 * Sets up the imports list-and-summary page. The constructor builds the controls first, then sets
 * the title, the descriptive text and the logo from the Dossier resources.
 */
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
	partial class ListeResumeImports : global::AlteTra.Desktop.Forms.Tools.ListeResumeForm
	{
		private ListeResumeImports() : this(null) { }

		public ListeResumeImports(PaieForm owner) : base(owner)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			//inititalisation
			//
			Titre = Dossier.ListeResume_Imports_Titre;
			// The text resource is a format string, and its placeholder receives
			// PaieSettings.NomPaieMajuscules.
			Texte = string.Format(Dossier.ListeResume_Imports_Texte, PaieSettings.NomPaieMajuscules);
			Image = Dossier.ListeResume_Imports_Logo;
		}
	}
}
