using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// The control members a widget exposes to relative layout: its size, visibility, children,
    /// and ResizeIn, which places it inside a container rectangle.
    /// </summary>
    public interface IControl
    {
        int Width { get; }
        int Height { get; }
        bool Visible { get; set; }
        Rectangle ClientRectangle { get; }
        Control.ControlCollection Controls { get; }
        void SuspendLayout();
        void ResumeLayout();
        void Invalidate();
        void Invalidate(Rectangle rect);
        bool Focus();
        void ResizeIn(Rectangle rect);
    }
}
