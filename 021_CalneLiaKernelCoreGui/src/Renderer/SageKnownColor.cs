namespace CalneLia.Kernel.Core.Gui.Renderer
{
    /// <summary>
    /// The named colours of the older Sage palette; numbered from 0 without gaps.
    /// </summary>
    public enum SageKnownColor
    {
        White,
        Black,
        Green,
        BrightGreen,
        LightGreen,
        DarkGray,
        MidGray,
        LightGray,
        Orange,
        LightOrange,
        Red,
        Blue
    }
}
