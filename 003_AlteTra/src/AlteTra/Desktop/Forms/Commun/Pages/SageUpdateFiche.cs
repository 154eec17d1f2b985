/*
 * Shows a modal offer to update to a given version, either by installing it or by downloading its
 * setup file. The constructor sets the message, the button labels and which controls are visible
 * from the two flags. Each button carries a DialogResult, and its Click handler may record a
 * setting first: "later" postpones the offer by one day, and "cancel" with the box checked stops
 * offers for this version. In download mode, "install" first asks for a save path. After an OK
 * result the caller can read that path from the two properties.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.SageUpdate;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    internal partial class SageUpdateFiche : PaieFicheModale
    {
        private readonly string _version;
        private readonly string _fileName;
        private readonly bool _telechargement;

        private SageUpdateFiche() : this(null, null, null, false, false, null)
        {
        }

        public SageUpdateFiche(string version, string description, string fileName, bool telechargement, bool accesMenu, PaieForm owner)
            : base(PaieFiche.TypeFiche.Aucun, owner)
        {
            InitializeComponent();

            _version = version;
            _telechargement = telechargement;
            // Forces a ".exe" extension on the proposed save name, so "setup.zip" becomes
            // "setup.exe". A null name stays null.
            _fileName = Path.ChangeExtension(fileName, "exe");
            Titre = "Sage DS AutoUpdate";
            Title = "Déclarations Sociales";

            // The "\r\n" splits the prompt over two lines. The verb follows the download flag.
            _lbMiseAJour.Text = $"Une mise à jour de Déclarations Sociales est disponible : version {version}.\r\nSouhaitez-vous {(_telechargement ? "la télécharger" : "l'installer")} ?";

            // With 1 pixel of bottom padding in the border color and the inner panel painted in
            // the container color, only a 1-pixel line shows under the header. This replaces the
            // designer's 3 pixels.
            _pnMiseAJoutOuter.BackColor = CstColors.BordureZonesConteneur;
            _pnMiseAJoutOuter.Padding = new Padding(0, 0, 0, 1);
            _pnMiseAJourInner.BackColor = PnFicheContainer.BackColor;

            _tbDescription.Text = description;
            _tbDescription.ScrollBars = ScrollBars.Both;
            _tbDescription.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            _tbDescription.Multiline = true;
            _tbDescription.ReadOnly = true;

            // Setting the form's DialogResult closes the modal dialog. Later and Cancel both give
            // Cancel, so the caller tells them apart only through the settings their handlers
            // write.
            _btPlusTard.DialogResult = DialogResult.Cancel;
            _btInstaller.DialogResult = DialogResult.OK;
            if (_telechargement)
            {
                _btInstaller.Text = "Télécharger";
            }
            else
            {
                _btInstaller.Text = "Installer";
            }
            _btQuitter.DialogResult = DialogResult.Cancel;
            _btInstaller.Select();
            // When opened from the menu, the checkbox and the Later button are hidden and only two
            // buttons are laid out.
            if (accesMenu)
            {
                _ckNePlusProposer.Visible = false;
                _btPlusTard.Visible = false;
                AlignRight(PnActions, new[] { _btQuitter, _btInstaller }, PaieButton.PaieStyle.Classic);
            }
            else
                AlignRight(PnActions, new[] { _btQuitter, _btInstaller, _btPlusTard }, PaieButton.PaieStyle.Classic);

        }

        private void _btPlusTard_Click(object sender, EventArgs e)
        {
            // Clicking at 10:00 stores 10:00 the next day as this version's auto-update date.
            DateTime date = DateTime.Now;
            date = date.AddDays(1);
            UpdateSettings.Instance.SetAutoUpdateDate(_version, date);
        }

        /// <summary>
        /// Both properties are set only after a confirmed save dialog in download mode; otherwise
        /// they stay null.
        /// </summary>
        public string RepertoireTelechargement { get; private set; }
        public string NomFichierTelechargement { get; private set; }

        private void _btInstaller_Click(object sender, EventArgs e)
        {
            // In install mode nothing runs here, and the OK result alone closes the form.
            if (_telechargement)
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.FileName = _fileName;
                    saveFileDialog.Filter = "Fichier Setup|*.exe";
                    // If the save dialog is not confirmed, DialogResult goes back to None, which
                    // keeps this form open.
                    if (HelperFileDialog.SaveFileShowDialog(saveFileDialog, this) == DialogResult.OK)
                    {
                        RepertoireTelechargement = Path.GetDirectoryName(saveFileDialog.FileName);
                        NomFichierTelechargement = Path.GetFileName(saveFileDialog.FileName);
                    }
                    else
                        DialogResult = DialogResult.None;
                }
            }
        }

        private void _btQuitter_Click(object sender, EventArgs e)
        {
            // The "don't ask again" choice is saved only through this button. While the box is
            // checked, the other two buttons are disabled.
            if (_ckNePlusProposer.Checked)
            {
                UpdateSettings.Instance.SetAutoUpdateDontAsk(_version, true);
            }
        }

        private void _ckNePlusProposer_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box disables Later and Install and relabels Cancel as "Fermer".
            // Unchecking it restores all three.
            if (_ckNePlusProposer.Checked)
            {
                _btPlusTard.Enabled = false;
                _btInstaller.Enabled = false;
                _btQuitter.Text = "Fermer";
            }
            else
            {
                _btPlusTard.Enabled = true;
                _btInstaller.Enabled = true;
                _btQuitter.Text = "Annuler";
            }
        }
    }
}
