/*
 * Shows a centred message in a 320 by 80 window with no control box. When a renderer is present it
 * is applied last in the constructor, and the public Set methods cover font, message colours and
 * background.
 */
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Dialog
{
    /// <summary>
    /// Small borderless window showing a message while work goes on; the caller closes it.
    /// </summary>
    public class WaitDialog : Form
    {
        private readonly Label messageLabel;

        public WaitDialog()
        {
            messageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(messageLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);

            // Rendering runs after the label exists so the renderer can style it. Without an
            // IMessageDialogRenderer the form keeps its default look.
            IMessageDialogRenderer renderer = RendererManager.Renderer as IMessageDialogRenderer;
            if (renderer != null)
                renderer.InitWaitDialog(this);
        }

        public void SetMessage(string message)
        {
            messageLabel.Text = message;
        }

        public void SetFont(Font font)
        {
            Font = font;
            messageLabel.Font = font;
        }

        public void SetMessageColors(Color backColor, Color foreColor)
        {
            messageLabel.BackColor = backColor;
            messageLabel.ForeColor = foreColor;
        }

        /// <summary>
        /// Only the form is coloured; the label keeps the colours given by SetMessageColors.
        /// </summary>
        public void SetBackColor(Color backColor)
        {
            BackColor = backColor;
        }
    }
}
