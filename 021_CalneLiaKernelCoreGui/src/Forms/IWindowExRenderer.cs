/*
 * Renderer contract that styles a Form, paints its skinned frame and sets its region for a given
 * size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public interface IWindowExRenderer : IRenderer
    {
        void InitWindow(Form form);
        void DrawWindowExt(WindowExtRenderEventArgs paintData);
        void OnSetWindowRegion(Form form, Size size);
    }
}
