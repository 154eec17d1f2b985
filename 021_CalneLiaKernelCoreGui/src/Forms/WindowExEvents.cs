/*
 * Property bags handed to a window renderer: one describes the drawing state of a single caption
 * button, the other the whole window frame, including an array of those button records.
 */
using System.Drawing;
using System.Windows.Forms;


namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class WindowExtCaptionButonRenderEventArgs : RenderEventArgs
    {

        public WindowExtCaptionButonRenderEventArgs(Graphics graphics, Rectangle rectangle)
            : base(graphics, rectangle)
        {
        }

        public bool Pressed { get; set; }

        public bool Hovered { get; set; }

        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Holds the Windows hit-test code that identifies which caption button this is, such as
        /// close, maximize or minimize.
        /// </summary>
        public int HitTest { get; set; }
    }

    public class WindowExtRenderEventArgs : RenderEventArgs
    {
        public WindowExtRenderEventArgs(Graphics graphics, Rectangle rectangle)
            : base(graphics, rectangle)
        {
        }

        public Form Form { get; set; }

        public WindowExtCaptionButonRenderEventArgs[] CaptionButtons { get; set; }

        public Size Borders { get; set; }

        public Size IconSize { get; set; }

        public int CaptionHeight { get; set; }

        public bool Active { get; set; }

        public bool HasMenu { get; set; }

        public bool IsSmallCaption { get; set; }

        public string Text { get; set; }
    }
}
