using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Flat tool strip look used over remote desktop sessions, where gradients draw slowly.
    /// </summary>
    public class RemoteRenderer : ToolStripSystemRenderer
    {
    }
}
