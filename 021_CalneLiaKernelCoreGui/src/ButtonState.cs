namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>
    /// The visual state of a ButtonEx.
    /// </summary>
    public enum ButtonState
    {
        Normal,
        Hover,
        Pressed,
        Disabled
    }
}
