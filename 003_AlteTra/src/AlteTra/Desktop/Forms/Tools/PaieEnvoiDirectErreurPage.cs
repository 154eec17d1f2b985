/*
 * Modal warning page that shows an error message in a read-only memo under the fixed heading
 * "Attention !". The brand picks the buttons: Classic_Entreprise gets OK/Cancel, and every other
 * brand gets a single Close button. For that brand, OnLoad renames OK to "Télécharger", and
 * confirming the dialog opens the download page before it closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using PaieForm = AlteTra.Desktop.Forms.Tools.Controls.PaieForm;
using TypeMarque = AlteTra.Orchestra.Model.Administration.TypeMarque;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Fiche modale commune d'affichage
    /// </summary>
    internal partial class PaieEnvoiDirectErreurPage: PaieFicheModale
    {
        /// <summary>
        /// Passed to Process.Start, so the system's default handler opens it.
        /// </summary>
        private const string _urlTelechargeCielDirectDeclaration = "https://www.vendor.example/redirect.aspx?codet=telechargement-directDeclaration";

        // Constructeur réservé au concepteur.
        private PaieEnvoiDirectErreurPage() : this(null, null, null) {}

        /// <summary>
        /// Constructeur de classe.
        /// </summary>
        public PaieEnvoiDirectErreurPage(PaieForm owner) : this(null, null, owner) { }

        /// <summary>
        /// Constructeur de classe.
        /// </summary>
        public PaieEnvoiDirectErreurPage(string titre, string message, PaieForm owner) : base(PaieSettings.Marque == TypeMarque.Classic_Entreprise ? PaieFicheModale.TypeFiche.OKAnnuler : PaieFicheModale.TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            // Titre and Title are two separate base properties: the caller's title, which may be
            // null, and the fixed warning heading set below.
            Titre = titre;
            _tbErreurs.Text = message;
            Title = "Attention !";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set after base.OnLoad, so any caption the base load step gives the OK button is
            // replaced.
            BtOK.Text = "Télécharger";
        }

        // Ouvre la page de téléchargement lorsque l'utilisateur valide la fenêtre.
        protected override bool SpecificAllowClose()
        {
            // Closing with Cancel, or with the Close button of other brands, opens nothing. The
            // method returns true in every case, so it never blocks the close.
            if (PaieSettings.Marque == TypeMarque.Classic_Entreprise && DialogResult == DialogResult.OK)
            {
                Process.Start(_urlTelechargeCielDirectDeclaration);
            }
            return true;
        }
    }
}
