/*
 * Renderer contract that prepares a ButtonEx and paints its background and content.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IButtonExRenderer : IRenderer
    {
        void InitButton(ButtonEx button);
        void DrawButtonExBackground(ButtonExRenderEventArgs e);
        void DrawButtonEx(ButtonExRenderEventArgs e);
    }
}
