/*
 * Renderer contract that prepares a SplitContainer and paints the splitter and the area behind it.
 */
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface ISplitContainerExRenderer : IRenderer
    {
        void InitSplitContainer(SplitContainer container);
        void DrawSplitterBackground(SplitContainerExRenderEventArgs e);
        void DrawSplitter(SplitContainerExRenderEventArgs e);
    }
}
