/*
 * Renderer contract that prepares a GroupBoxExp and paints its background, border and header.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IGroupBoxExRenderer : IRenderer
    {
        void InitGroupBox(GroupBoxExp groupBox);
        void DrawGroupBoxExBackground(GroupBoxExRenderEventArgs e);
        void DrawGroupBoxExBorder(GroupBoxExRenderEventArgs e);
        void DrawGroupBoxExHeader(GroupBoxExRenderEventArgs e);
    }
}
