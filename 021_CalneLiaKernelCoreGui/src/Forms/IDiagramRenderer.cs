/*
 * Renderer contract for diagrams: paints background, items and lines, and measures the size an
 * item needs for given text settings.
 */
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IDiagramRenderer : IRenderer
    {
        void DrawDiagramBackground(DiagramRenderEventArgs e);
        void DrawDiagramItem(DiagramItemRenderEventArgs e);
        void DrawDiagramLine(DiagramLineRenderEventArgs e);
        Size MeasureDiagramItem(TreeItem item, Font textFont, Size size, TextFormatFlags format);
    }
}
