/*
 * Builds the "about" page. The constructor composes the version line from the display version and
 * two settings, and loading the form turns that line bold. One button shows a message box with the
 * install directory and, when proxies are in use, the server. The other button opens the
 * legal-notices dialog modally.
 */
using System.Drawing;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Main;
using System.Windows.Forms;
using System.Text;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    internal partial class APropos : PaieFiche
    {
        #region Constructor

        private APropos() : this(null)
        {
        }

        public APropos(PaieForm owner) : base(TypeFiche.Fermer, owner)
        {
            InitializeComponent();

            // Title and Titre are both set here; the header text comes from these and not from the
            // designer's "APropos".
            Title = @"A propos ...";
            Titre = @"Déclarations sociales";

            // Each suffix is appended only if its condition holds. With an options label and COM
            // calls through proxies, the line reads "Version du logiciel : <version> - <options> -
            // Réseau".
            _tbVersionLogiciel.Text = "Version du logiciel : " + PaieVersion.CurrentVersionDSPourAffichage;
            if (!string.IsNullOrEmpty(PaieSettings.LibelleOptions))
            {
                _tbVersionLogiciel.Text += " - " + PaieSettings.LibelleOptions;
            }

            if (PaieSettings.AppelCOM && PaieDesktopManager.UseProxies)
            {
                _tbVersionLogiciel.Text += " - " + "Réseau";
            }
        }
        #endregion
        #region Event

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Bolding runs after base.OnLoad. It builds a new bold font from the control's current
            // font, which the designer sets to Tahoma 9.
            _tbVersionLogiciel.Font = new Font(_tbVersionLogiciel.Font, FontStyle.Bold);
        }

        #region About

        private void _btMore_Click(object sender, System.EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"Répertoire DS = {System.AppDomain.CurrentDomain.BaseDirectory}");
            // The server line is added only when proxies are in use, so a local install shows just
            // the directory line.
            if (PaieDesktopManager.UseProxies)
            {
                sb.AppendLine($"Serveur DS = {PaieDesktopManager.GetNomEtAdresseServeur()}");
            }
            PaieMessageBoxHelper.PaieMessageBox(this, sb.ToString());
        }

        #endregion
        #region Mentions légales
        private void _btMentionsLegales_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns, because a form shown
            // modally is not disposed when it closes.
            using (CopyrightComposants copyright = new CopyrightComposants(this))
            {
                copyright.ShowDialog();
            }
        }
        #endregion

        #endregion

    }
}
