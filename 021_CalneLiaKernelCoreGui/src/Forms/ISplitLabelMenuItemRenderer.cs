/*
 * Renderer contract that prepares a SplitLabelMenuItem for its look.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface ISplitLabelMenuItemRenderer : IRenderer
    {
        void InitSplitLabelMenuItem(SplitLabelMenuItem label);
    }
}
