namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Where a grid popup opens relative to its cell.
    /// </summary>
    public enum HPopupAlignment
    {
        Top,
        Bottom
    }

    public enum VPopupAlignment
    {
        Left,
        Right
    }
}
