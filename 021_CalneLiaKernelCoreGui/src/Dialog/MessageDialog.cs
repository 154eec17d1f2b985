/*
 * Builds a fixed dialog from three docked parts: the image at the left, the message filling the
 * middle and a button row at the bottom. Subclasses then add buttons and the active renderer
 * styles the dialog. AddButtons and InitRendering are virtual calls made from the constructor, so
 * overrides run before any derived constructor body. The Set methods let a renderer apply fonts
 * and colours.
 */
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Gui.Dialog
{
    /// <summary>
    /// Dialog showing a message beside an image, closed by its buttons; the active renderer styles
    /// it when it implements IMessageDialogRenderer.
    /// </summary>
    public class MessageDialog : Form
    {
        protected readonly PictureBox imageBox;
        protected readonly Label messageLabel;
        protected readonly FlowLayoutPanel buttonPanel;

        public MessageDialog()
            : this(string.Empty)
        {
        }

        public MessageDialog(string message)
        {
            imageBox = new PictureBox { Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage };
            messageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Text = message };
            buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            Controls.Add(messageLabel);
            Controls.Add(imageBox);
            // Added last, the button panel docks first and spans the full width at the bottom; the
            // image then takes the left of the remaining area.
            Controls.Add(buttonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 140);
            // Buttons exist before InitRendering runs, so the renderer receives the finished
            // dialog.
            AddButtons();
            InitRendering(RendererManager.Renderer as IMessageDialogRenderer);
        }

        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        public Image Image
        {
            get { return imageBox.Image; }
            set { imageBox.Image = value; }
        }

        /// <summary>
        /// The default is a single OK button triggered by Enter; no CancelButton is set.
        /// </summary>
        protected virtual void AddButtons()
        {
            AcceptButton = AddButton("OK", DialogResult.OK);
        }

        protected virtual void InitRendering(IMessageDialogRenderer renderer)
        {
            if (renderer != null)
                renderer.InitMessageDialog(this);
        }

        /// <summary>
        /// With right-to-left flow, each new button appears to the left of the earlier ones. Its
        /// DialogResult closes a modal dialog with that result.
        /// </summary>
        protected Button AddButton(string text, DialogResult result)
        {
            var button = new Button { Text = text, DialogResult = result };
            buttonPanel.Controls.Add(button);
            return button;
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
        /// Sets the button panel too, but not the message label, whose colours come from
        /// SetMessageColors.
        /// </summary>
        public void SetBackColor(Color backColor)
        {
            BackColor = backColor;
            buttonPanel.BackColor = backColor;
        }
    }
}
