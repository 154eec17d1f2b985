/*
 * Renderer contract that prepares a StatusBarEx for its look.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IStatusBarExRenderer : IRenderer
    {
        void InitStatusBar(StatusBarEx statusBar);
    }
}
