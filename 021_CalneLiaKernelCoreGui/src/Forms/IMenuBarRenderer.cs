/*
 * Renderer contract that prepares a MenuBar and handles its deactivation.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IMenuBarRenderer : IRenderer
    {
        void InitMenuBar(MenuBar menuBar);
        void DeactivateMenuBar(MenuBar menuBar);
    }
}
