namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem
{
    /// <summary>
    /// The named colours of the design palette; numbered from 0 without gaps, as
    /// DesignSystemKnownColorTable expects.
    /// </summary>
    public enum DesignSystemKnownColor
    {
        White,
        BrilliantGreen,
        Jade,
        Navy,
        Teal,
        Cherry,
        Terra,
        Amber,
        Gray,
        Fushia,
        Black
    }
}
