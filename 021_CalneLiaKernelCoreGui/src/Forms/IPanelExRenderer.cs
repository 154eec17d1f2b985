/*
 * Renderer contract that paints the background of a PanelEx.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IPanelExRenderer : IRenderer
    {
        void DrawPanelExBackground(PanelExRenderEventArgs e);
    }
}
