/*
 * Renderer contract that prepares any ITabControl and paints the strip background and each tab.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface ITabControlRenderer : IRenderer
    {
        void InitTabControl(ITabControl tabControl);
        void DrawTabBackground(TabRenderEventArgs e);
        void DrawTabItemBackground(TabItemRenderEventArgs e);
        void DrawTabItem(TabItemRenderEventArgs e);
    }
}
