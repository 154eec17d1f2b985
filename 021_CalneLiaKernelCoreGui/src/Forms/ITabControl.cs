using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// The tab control settings a renderer sets up.
    /// </summary>
    public interface ITabControl
    {
        bool HotTrack { get; set; }
        Size ItemSize { get; set; }
        Color BackColor { get; set; }
        Color TabPanelBackColor { get; set; }
        BorderStyle BorderStyle { get; set; }
    }
}
