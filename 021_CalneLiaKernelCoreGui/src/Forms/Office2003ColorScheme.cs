namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// The Office 2003 palettes.
    /// </summary>
    public enum Office2003ColorScheme
    {
        Standard,
        Blue,
        Olive,
        Silver
    }
}
