using System.Drawing;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Boîte de message indiquant que l'application est en cours de traitement.
    /// </summary>
    internal partial class PaieWaitingBox : BaseForm
    {
        private readonly Cursor _previousCursor;
        private readonly string _defaultMessage = "Patientez ...";

        /// <summary>
        /// Modification du message affiché.
        /// </summary>
        /// <param name="message">Message à afficher</param>
        public void SetMessage(string message)
        {
            // A null or empty message restores the default text instead of leaving the label
            // blank.
            if (string.IsNullOrEmpty(message))
                _lbAttendre.Text = _defaultMessage;
            else
                _lbAttendre.Text = message;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public PaieWaitingBox()
        {
            this.InitializeComponent();
            this.BackColor = CstColors.ForeColor_Label;
            _panelBordure.BackColor = Color.White;
            _lbAttendre.ForeColor = CstColors.ForeColor_Label;
            _pbWaiting.Image = CstImages.Waiting;

            this.StartPosition = FormStartPosition.CenterParent;
            // The cursor is captured before ShowProgress switches to the wait cursor and is
            // restored on close. It is the form's own cursor, so only the box shows the wait
            // cursor.
            _previousCursor = Cursor;
        }

        /// <summary>
        /// Affichage du message qui s'affiche au centre de l'appelant.
        /// </summary>
        /// <param name="owner">Fenêtre source</param>
        public void ShowProgress(IWin32Window owner)
        {
            Cursor = Cursors.WaitCursor;
            // Show is modeless, so the caller goes on with its work while the box stays visible
            // until it is closed.
            this.Show(owner);
        }

        /// <summary>
        /// Fermeture de la boîte de dialogue.
        /// </summary>
        /// <param name="sender">Objet à l'origine l'événement.</param>
        /// <param name="e">Information à propos de l'événement.</param>
        private void PaieWaitingBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            Cursor = _previousCursor;
            _pbWaiting.Image = null;
        }
    }
}
