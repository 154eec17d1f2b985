/*
 * Turns the base message dialog into a two-answer question by replacing its buttons and adding a
 * choice-specific rendering step after the base one.
 */
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Gui.Dialog
{
    /// <summary>
    /// Message dialog answered by Yes or No.
    /// </summary>
    public class ChoiceDialog : MessageDialog
    {
        public ChoiceDialog()
        {
        }

        public ChoiceDialog(string message)
            : base(message)
        {
        }

        protected override void AddButtons()
        {
            // Non is added first, so it sits rightmost in the right-to-left panel. Escape answers
            // No and Enter answers Yes.
            CancelButton = AddButton("Non", DialogResult.No);
            AcceptButton = AddButton("Oui", DialogResult.Yes);
        }

        protected override void InitRendering(IMessageDialogRenderer renderer)
        {
            base.InitRendering(renderer);
            if (renderer != null)
                renderer.InitChoiceDialog(this);
        }
    }
}
