/*
 * Renderer contract that paints a gradient control's background and border.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IGradientRenderer : IRenderer
    {
        void DrawBackground(GradientRenderEventArgs e);
        void DrawBorder(GradientRenderEventArgs e);
    }
}
