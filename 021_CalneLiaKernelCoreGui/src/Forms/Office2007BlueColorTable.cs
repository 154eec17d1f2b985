namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// The blue Office 2007 palette, the default of Office2007RendererEx.
    /// </summary>
    public class Office2007BlueColorTable : Office2007ColorTable
    {
        public Office2007BlueColorTable()
            : base(Office2007ColorScheme.Blue)
        {
        }
    }
}
