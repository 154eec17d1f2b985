using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A gradient control that also shows an image and a text.
    /// </summary>
    public interface IGradientLabelControl : IGradientControl
    {
        ContentAlignment ImageAlign { get; }
        string Text { get; }
        Image Image { get; }
        ContentAlignment TextAlign { get; }
        Font Font { get; }
        Color ForeColor { get; }
        Padding Padding { get; }
    }
}
