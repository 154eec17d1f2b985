/*
 * Adds a text box to the base message dialog and swaps its buttons for OK and Annuler, pre-filling
 * the answer from the constructor.
 */
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Gui.Dialog
{
    /// <summary>
    /// Message dialog asking for a text answer, read from Answer after OK.
    /// </summary>
    public class RequestDialog : MessageDialog
    {
        private TextBox answerBox;

        public RequestDialog()
        {
        }

        public RequestDialog(string message, string defaultAnswer = "")
            : base(message)
        {
            // answerBox already exists here because the base constructor called AddButtons before
            // this body runs.
            Answer = defaultAnswer;
        }

        public string Answer
        {
            get { return answerBox.Text; }
            set { answerBox.Text = value; }
        }

        protected override void AddButtons()
        {
            answerBox = new TextBox { Dock = DockStyle.Bottom };
            Controls.Add(answerBox);
            CancelButton = AddButton("Annuler", DialogResult.Cancel);
            AcceptButton = AddButton("OK", DialogResult.OK);
        }

        protected override void InitRendering(IMessageDialogRenderer renderer)
        {
            // Base InitRendering is not called, so only InitRequestDialog reaches the renderer.
            if (renderer != null)
                renderer.InitRequestDialog(this);
        }
    }
}
