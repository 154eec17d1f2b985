namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// The buttons a tab scroller shows.
    /// </summary>
    public enum TabPrimitiveType
    {
        LeftScroll,
        RightScroll,
        DropDown,
        Close
    }
}
