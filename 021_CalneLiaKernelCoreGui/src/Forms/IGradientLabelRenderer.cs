/*
 * Gradient renderer contract that also paints a gradient label.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IGradientLabelRenderer : IGradientRenderer
    {
        void DrawLabel(GradientLabelRenderEventArgs e);
    }
}
