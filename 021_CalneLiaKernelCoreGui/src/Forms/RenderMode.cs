namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// How a gradient control fills its background.
    /// </summary>
    public enum RenderMode
    {
        None,
        Gradient,
        Glass
    }
}
