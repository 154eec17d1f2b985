/*
 * Renderer contract that styles wait, message, choice and request dialogs and supplies the image
 * for a MessageBoxIcon, asked for at 32 pixels unless a size is given.
 */
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Dialog;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IMessageDialogRenderer : IRenderer
    {
        void InitWaitDialog(WaitDialog dialog);
        void InitMessageDialog(MessageDialog dialog);
        void InitChoiceDialog(ChoiceDialog dialog);
        void InitRequestDialog(RequestDialog dialog);
        Image GetMessageBoxIconImage(MessageBoxIcon icon, int expectedSize = 32);
    }
}
