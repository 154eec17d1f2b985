/*
 * Tracks mouse hover and left-button press to derive a State, and repaints on each change so a
 * renderer can draw that state. The renderer is taken from RendererManager at construction. With
 * one, the button also enters RendererManager.Controls; RenderType later adds it to or removes it
 * from that list, and Dispose always removes it. OnPaint hands all drawing, background first, to
 * the renderer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Button painted by the active IButtonExRenderer, with a role (ButtonType) and a tracked
    /// state; without such a renderer it paints as a plain Button.
    /// </summary>
    public class ButtonEx : Button, IRendererControl
    {
        private IButtonExRenderer renderer;
        private RenderType renderType;
        private ButtonType buttonType;
        private bool hover;
        private bool pressed;

        public ButtonEx()
        {
            // Only a renderer implementing IButtonExRenderer is kept; otherwise the button is not
            // registered and paints as a standard Button.
            renderer = RendererManager.Renderer as IButtonExRenderer;
            if (renderer != null)
            {
                RendererManager.Controls.Add(this);
                renderer.InitButton(this);
            }
        }

        [DefaultValue(ButtonType.Normal)]
        public ButtonType ButtonType
        {
            get { return buttonType; }
            set
            {
                buttonType = value;
                // Repaints so the renderer draws the new role at once.
                Invalidate();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderer Renderer
        {
            get { return renderer; }
            set
            {
                // A renderer that is not an IButtonExRenderer becomes null, which switches the
                // button back to standard painting.
                renderer = value as IButtonExRenderer;
                Invalidate();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RenderType RenderType
        {
            get { return renderType; }
            set
            {
                // Setting the same value again does nothing; only Manager keeps the button in
                // RendererManager.Controls.
                if (renderType == value) return;
                renderType = value;
                if (renderType == RenderType.Manager)
                    RendererManager.Controls.AddIfAbsent(this);
                else RendererManager.Controls.RemoveIfPresent(this);
            }
        }

        /// <summary>
        /// Disabled wins over pressed, pressed over hover.
        /// </summary>
        [Browsable(false)]
        public ButtonState State
        {
            get
            {
                if (!Enabled) return ButtonState.Disabled;
                if (pressed) return ButtonState.Pressed;
                if (hover) return ButtonState.Hover;
                return ButtonState.Normal;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button sets pressed; a right click leaves the state unchanged.
            if (mevent.Button == MouseButtons.Left)
            {
                pressed = true;
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Cleared on release of any mouse button.
            pressed = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (renderer == null)
            {
                base.OnPaint(pevent);
                return;
            }
            // The focus cue is drawn only when the button has focus and the system shows focus
            // cues. Skipping base.OnPaint means the standard Button drawing does not run.
            var e = new ButtonExRenderEventArgs(pevent.Graphics, this, State, Focused && ShowFocusCues, ShowKeyboardCues);
            renderer.DrawButtonExBackground(e);
            renderer.DrawButtonEx(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Runs for every button, registered or not, before base disposal.
            RendererManager.Controls.RemoveIfPresent(this);
            base.Dispose(disposing);
        }
    }
}
