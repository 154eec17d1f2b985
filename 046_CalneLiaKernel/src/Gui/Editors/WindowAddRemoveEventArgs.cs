using System;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>
    /// Arguments of the peck messages that add or remove a window.
    /// </summary>
    public class WindowAddRemoveEventArgs : EventArgs
    {
    }
}
