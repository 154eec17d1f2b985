using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Check box column of WGrid.
    /// </summary>
    public class WGridCheckBoxColumn : DataGridViewCheckBoxColumn
    {
    }
}
