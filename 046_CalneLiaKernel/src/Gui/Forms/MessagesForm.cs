using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Forms
{
    /// <summary>
    /// Window of the help and server messages: a read-only text filling it, with a context menu
    /// its editor fills.
    /// </summary>
    public class MessagesForm : WWindow
    {
        public MessagesForm()
        {
            RichTextBoxContextMenu = new WContextMenu();
            RichTextBox = new WRichText { Dock = DockStyle.Fill, ReadOnly = true, ContextMenuStrip = RichTextBoxContextMenu };
            Controls.Add(RichTextBox);
        }

        public WRichText RichTextBox { get; private set; }

        public WContextMenu RichTextBoxContextMenu { get; private set; }
    }
}
