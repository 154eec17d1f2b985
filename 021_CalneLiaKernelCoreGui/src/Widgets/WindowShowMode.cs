namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// How a window is shown: modeless, or as a modal dialog.
    /// </summary>
    public enum WindowShowMode
    {
        Normal,
        Dialog
    }
}
