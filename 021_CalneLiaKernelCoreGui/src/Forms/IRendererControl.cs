namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A control drawn by a renderer; RendererManager hands it the shared renderer.
    /// </summary>
    public interface IRendererControl
    {
        IRenderer Renderer { get; set; }
        RenderType RenderType { get; set; }
    }
}
