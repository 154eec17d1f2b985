namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// State of an expandable control; Collapsing and Expanding name the move under way.
    /// </summary>
    public enum ExpandState
    {
        Collapsed,
        Intermediate,
        Expanded,
        Collapsing,
        Expanding
    }
}
