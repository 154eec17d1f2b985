/*
 * Renderer contract that prepares a SplitLabel and paints its background and content.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface ISplitLabelRenderer : IRenderer
    {
        void InitSplitLabel(SplitLabel label);
        void DrawSplitLabelBackground(SplitLabelRenderEventArgs e);
        void DrawSplitLabel(SplitLabelRenderEventArgs e);
    }
}
