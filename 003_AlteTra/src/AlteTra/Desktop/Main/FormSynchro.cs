using System.Windows.Forms;

namespace AlteTra.Desktop.Main
{
    /// <summary>
    /// Asks what to do when the declarations file and the payroll are out of sync: restore the
    /// declarations file, go back to payroll, or go on with the synchronisation. Closing the window
    /// means going back to payroll.
    /// </summary>
    internal class FormSynchro : Form
    {
        public enum EnumReponseSynchro
        {
            Synchro_RestaurationFichier,
            Synchro_RetourPaie,
            Synchro_Forcer
        }

        private readonly Label _lbMessage = new Label { Dock = DockStyle.Top, Height = 60 };
        private readonly RadioButton _rbRestauration = new RadioButton { Text = "Restaurer une sauvegarde des déclarations", Dock = DockStyle.Top };
        private readonly RadioButton _rbRetourPaie = new RadioButton { Text = "Retourner en paie", Dock = DockStyle.Top, Checked = true };
        private readonly RadioButton _rbForcer = new RadioButton { Text = "Continuer malgré tout", Dock = DockStyle.Top };

        public FormSynchro()
        {
            Text = "Synchronisation";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(460, 200);
            var btOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { btOk, _rbForcer, _rbRetourPaie, _rbRestauration, _lbMessage });
            AcceptButton = btOk;
        }

        public string Message
        {
            get { return _lbMessage.Text; }
            set { _lbMessage.Text = value; }
        }

        public EnumReponseSynchro ReponseSynchro
        {
            get
            {
                if (DialogResult != DialogResult.OK || _rbRetourPaie.Checked)
                    return EnumReponseSynchro.Synchro_RetourPaie;
                return _rbRestauration.Checked ? EnumReponseSynchro.Synchro_RestaurationFichier : EnumReponseSynchro.Synchro_Forcer;
            }
        }
    }
}
