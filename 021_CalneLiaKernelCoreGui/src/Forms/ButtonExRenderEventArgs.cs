/*
 * Carries one paint request for a ButtonEx to an IButtonExRenderer. The constructor copies the
 * button's bounds, type, image, text layout, alignment, font and text once, while state, focus and
 * keyboard cues come from the caller; every setter is private, so a renderer sees a fixed snapshot
 * of the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// What a renderer needs to paint a ButtonEx.
    /// </summary>
    public class ButtonExRenderEventArgs : EventArgs
    {
        /// <summary>
        /// The button must not be null, since its properties are read at once; later changes to the
        /// button are not seen by this object.
        /// </summary>
        public ButtonExRenderEventArgs(Graphics graphics, ButtonEx button, ButtonState state, bool focused, bool showKeyboardCues)
        {
            Graphics = graphics;
            ClientRectangle = button.ClientRectangle;
            Type = button.ButtonType;
            State = state;
            Focused = focused;
            Image = button.Image;
            TextImageRelation = button.TextImageRelation;
            TextAlign = button.TextAlign;
            ShowKeyboardCues = showKeyboardCues;
            TextFont = button.Font;
            Text = button.Text;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle ClientRectangle { get; private set; }
        public ButtonType Type { get; private set; }
        public ButtonState State { get; private set; }
        public bool Focused { get; private set; }
        public Image Image { get; private set; }
        public TextImageRelation TextImageRelation { get; private set; }
        public ContentAlignment TextAlign { get; private set; }
        public bool ShowKeyboardCues { get; private set; }
        public Font TextFont { get; private set; }
        public string Text { get; private set; }
    }
}
