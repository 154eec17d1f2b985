using System;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    public delegate void VScrollEventHandler(object sender, VScrollEventArgs e);

    /// <summary>
    /// Asks the handler for the context menu to show; null shows none.
    /// </summary>
    public delegate ContextMenuStrip ComputeContextMenuEventHandler(object sender, EventArgs e);

    public delegate void WGridPopupEventHandler(object sender, WGridPopupEventArgs e);
}
