namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>Keys of the cached pens of Office2007RendererEx.</summary>
    public enum Office2007RendererExPens
    {
        GroupBoxExBorder
    }

    /// <summary>Keys of the cached brushes of Office2007RendererEx.</summary>
    public enum Office2007RendererExBrushes
    {
        GroupBoxExBackground
    }
}
