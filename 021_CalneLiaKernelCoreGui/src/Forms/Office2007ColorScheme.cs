namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// The Office 2007 palettes.
    /// </summary>
    public enum Office2007ColorScheme
    {
        Blue,
        Silver,
        Black
    }
}
