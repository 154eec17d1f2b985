/*
 * Renderer contract that prepares a GroupPanel and paints its background, footer and header.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IGroupPanelRenderer : IRenderer
    {
        void InitGroupPanel(GroupPanel panel);
        void DrawGroupPanelBackground(GroupPanelRenderEventArgs e);
        void DrawGroupPanelFooter(GroupPanelRenderEventArgs e);
        void DrawGroupPanelHeader(GroupPanelRenderEventArgs e);
    }
}
