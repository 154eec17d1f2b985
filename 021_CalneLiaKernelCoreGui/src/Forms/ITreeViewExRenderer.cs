/*
 * Renderer contract that prepares a TreeViewEx for its look.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface ITreeViewExRenderer : IRenderer
    {
        void InitTreeView(TreeViewEx treeView);
    }
}
