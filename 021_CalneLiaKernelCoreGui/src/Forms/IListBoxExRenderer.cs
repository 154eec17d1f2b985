/*
 * Renderer contract that prepares a ListBox and paints the control's background and border and
 * each item's background and content.
 */
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IListBoxExRenderer : IRenderer
    {
        void InitListBox(ListBox listBox);
        void DrawListBoxExBackground(ListBoxExRenderEventArgs e);
        void DrawListBoxExBorder(ListBoxExRenderEventArgs e);
        void DrawListBoxExItem(ListBoxExItemRenderEventArgs e);
        void DrawListBoxExItemBackground(ListBoxExItemRenderEventArgs e);
    }
}
