namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Where a control takes its renderer from. Manager (also named Global and Versanovsky) follows
    /// RendererManager.Renderer.
    /// </summary>
    public enum RenderType
    {
        Manager = 0,
        Global = Manager,
        Versanovsky = Manager,
        Local = 1,
        Legacy = Local,
        Square = 2
    }
}
