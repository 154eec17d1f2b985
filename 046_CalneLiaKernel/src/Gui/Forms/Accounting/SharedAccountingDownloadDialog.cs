/*
 * Lets the user pick which accounting periods, attachments and archives to export and the zip file
 * to write, and exposes each choice as a property the caller sets before showing the dialog and
 * reads afterwards. On OK, the click handler runs child validation, which fires the period and
 * output-file handlers. If either rejects its input, the result stays None and OnFormClosing
 * cancels the close, so the dialog stays open with the error icons shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.Kernel.Gui.Forms.Accounting
{
    public partial class SharedAccountingDownloadDialog : BaseDialog
    {
        public SharedAccountingDownloadDialog()
        {
            this.InitializeComponent();
            // Replaces the designer text so the second sentence starts on its own line.
            wLabelComptaColl.Text =
                "Extraction des informations nécessaires à la maintenance de votre dossier." + Environment.NewLine +
                "Le fichier zip généré pourra être envoyé pour analyse.";
            this.NotificationButton.Hide();
            this.Button1.Text = "Annuler";
            this.Button1.DialogResult = DialogResult.Cancel;
            this.Button2.Text = "OK";
            this.Button2.DialogResult = DialogResult.OK;
            this.CancelButton = this.Button1;
            this.AcceptButton = this.Button2;
            // Focus may leave an invalid control; errors appear through the error provider, and OK
            // runs the full check.
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.DialogResult = DialogResult.None;
            this.Button2.Click += this.Ok_Click;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult has already set OK by the time Click fires, so this
            // resets it to None when any validating handler cancels.
            this.DialogResult = this.ValidateChildren() ? DialogResult.OK : DialogResult.None;
        }

        public bool IncludeAttachments
        {
            get => includeAttachmentsCheck.Checked;
            set => includeAttachmentsCheck.Checked = value;
        }

        public bool IncludeArchives
        {
            get => includeArchivesCheck.Checked;
            set => includeArchivesCheck.Checked = value;
        }

        public bool CurrentPeriodSelected
        {
            get => this.currentPeriodCheck.Checked;
            set => currentPeriodCheck.Checked = value;
        }

        public string CurrentPeriodText
        {
            get => this.currentPeriodCheck.Text;
            set => currentPeriodCheck.Text = value;
        }

        public bool PreviousPeriodSelected
        {
            get => this.previousPeriodCheck.Checked;
            set => previousPeriodCheck.Checked = value;
        }

        public string PreviousPeriodText
        {
            get => this.previousPeriodCheck.Text;
            set => previousPeriodCheck.Text = value;
        }

        public string OutputFile
        {
            get => this.searchFileTextBox.Text;
            set => searchFileTextBox.Text = value;
        }

        public string InitialDirectory
        {
            get => this.searchFileTextBox.InitialDirectory;
            set => this.searchFileTextBox.InitialDirectory = value;
        }

        /// <summary>
        /// Unchecks before hiding so a hidden box can never satisfy the at-least-one-period rule.
        /// </summary>
        public void HidePreviousPeriod()
        {
            previousPeriodCheck.Checked = false;
            previousPeriodCheck.Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Runs after the base handler so this cancel takes effect; None here means validation
            // failed.
            if(this.DialogResult == DialogResult.None) e.Cancel = true;
        }

        private void period_Validating(object sender, CancelEventArgs e)
        {
            // Both period boxes share this handler and get the same error, so the icon clears from
            // both as soon as either is checked.
            var error = this.CurrentPeriodSelected || this.PreviousPeriodSelected ? null :
                "Au moins une des périodes doit être sélectionnée";

            this.errorProviderEx1.SetError(this.currentPeriodCheck, error);
            this.errorProviderEx1.SetError(this.previousPeriodCheck, error);
            e.Cancel = !string.IsNullOrEmpty(error);
        }

        private void outputFile_Validating(object sender, CancelEventArgs e)
        {
            // The box is read-only, so an empty value means no file has been picked yet.
            var error = string.IsNullOrEmpty(OutputFile) ? "Un fichier de sortie doit être sélectionné" : null;
            this.errorProviderEx1.SetError(this.searchFileTextBox, error);
            e.Cancel = !string.IsNullOrEmpty(error);
        }
    }
}
