using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.LanvaFen.Gui
{
    /// <summary>
    /// List view styled by the active IListViewRenderer.
    /// </summary>
    public class WListView : ListView
    {
    }
}
