#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    /// <summary>
    /// Represents a Windows Label control with a renderer.
    /// </summary>
    /// <example>The following example demonstrates the use of
    /// the LabelEx class, inheriting much of its code from the 
    /// System.Windows.Forms Label class, but making use of an
    /// extensible renderer.  
    /// <code>
    /// public class MyForm : Form {
    ///     public MyForm() {
    ///         LabelEx label = new LabelEx("A Label");
    ///         label.RenderType = CalneLia.Kernel.Core.Gui.Forms.RenderType.Manager;
    ///         TextBox textBox = new TextBox();
    ///         this.Controls.Add(label);
    ///         this.Controls.Add(textBox);
    ///     }
    /// 
    ///     public static void Main() {
    ///         var myForm = new MyForm();
    ///         myForm.ShowDialog();
    ///    }
    /// }
    /// </code>
    /// </example>
    public class LabelEx : Label, IRendererControl {
        private ILabelExRenderer renderer;
        private RenderType renderType;
        private bool isHeader;
        private bool isFooter;
        private bool isTitle;
        /// <summary>
        /// When false, OnForeColorChanged swallows the ForeColorChanged event; SetForeColor lowers
        /// it for one assignment.
        /// </summary>
        private bool raiseForeColorChanged = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelEx"/> class.
        /// </summary>
        public LabelEx() {
            isHeader = false;
            isFooter = false;
            RoundedCorner = RoundedCorner.None;
            // A null result is allowed: the label then paints like a plain Label, and no rounded
            // background is drawn.
            renderer = RendererManager.Renderer as ILabelExRenderer;
            if (renderer != null) {
                // Runs while the constructor is still executing, so the renderer sees default
                // property values only.
                renderer.InitLabel(this);
            }
        }

        /// <summary>
        /// Gets or sets the renderer object.
        /// </summary>
        /// <value>The renderer object.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRenderer Renderer {
            get {
                return renderer;
            }
            set {
                SetRenderer(value);
            }
        }

        /// <summary>
        /// Gets or sets type of rendering performed.
        /// </summary>
        /// <value>The type of rendering performed.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RenderType RenderType {
            get {
                return renderType;
            }
            set {
                SetRenderType(value);
            }
        }

        public bool IsTitle {
            get {
                return isTitle;
            }
            set {
                SetIsTitle(value);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the label is a header label.
        /// </summary>
        /// <value>Whether the label is a header label.</value>
        public bool IsHeader {
            get {
                return isHeader;
            }
            set {
                SetIsHeader(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the label is a footer label.
        /// </summary>
        /// <value>Whether the label is a footer label.</value>
        public bool IsFooter {
            get {
                return isFooter;
            }
            set {
                SetIsFooter(value);
            }
        }
        /// <summary>
        /// Gets or sets whether the pane will have rounded corners.
        /// </summary>
        /// <value>Whether the pane will have rounded corners.</value>
        public RoundedCorner RoundedCorner {
            // Used only when IsHeader or IsFooter is set and a renderer is present; otherwise it
            // has no effect.
            get; set;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="T:System.Windows.Forms.Control"></see>.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to
        /// release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) {
            // The manager entry is removed after base disposal, so the manager can still hold this
            // control while the base class tears it down.
            base.Dispose(disposing);
            // Also removes an entry added by RenderType or by the title, header and footer
            // setters; a missing entry is ignored.
            RendererManager.Controls.RemoveIfPresent(this);
        }

        /// <summary>
        /// Paints the label.
        /// </summary>
        /// <param name="e">The PaintEventArgs that contains information about the control.</param>
        protected override void OnPaintBackground(PaintEventArgs e) {
            // The base background is painted first so the rounded shape drawn by the renderer lies
            // on top of it.
            base.OnPaintBackground(e);
            if (isHeader || isFooter) {
                // Corners need both a renderer and a shape; a label without a renderer keeps the
                // plain background.
                if (renderer != null && RoundedCorner != RoundedCorner.None) {
                    // first paint the parent back in the area covered by our
                    // rounded corners
                    PaintTransparentBackground(e.Graphics, this.ClientRectangle);
                    var args = new LabelExRenderEventArgs(e.Graphics, this.ClientRectangle);
                    args.RoundedCorner = RoundedCorner;
                    // The label is passed through an "as" cast, so the renderer receives null if
                    // this object is not a WLabel.
                    renderer.DrawLabelExBackground(args, this as WLabel);
                }
            }
        }

        /// <summary>
        /// Suppressing the event stops ForeColor set through SetForeColor from reaching handlers or
        /// child controls.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e) {
            if(raiseForeColorChanged)
                base.OnForeColorChanged(e);
        }

        // This function will paint the LabelEx control's parent in the rectangle
        // that the LabelEx control covers.  We need this so that we can paint
        // rounded corners on the LabelEx control.
        protected void PaintTransparentBackground(Graphics g, Rectangle clipRect) {
            // is there a parent? if not, we'll just paint the window's color
            // as the background of this control
            if (this.Parent != null) {
                // convert clip rect into paren'ts space
                clipRect.Offset(this.Location);
                // The rectangle is in the parent's coordinates; for example, a label at (10,20)
                // with a 100x30 client area asks the parent to paint (10,20,100,30).
                PaintEventArgs e = new PaintEventArgs(g, clipRect);
                GraphicsState state = g.Save();
                try {
                    // The shift undoes the offset so the parent's drawing at (10,20) lands at this
                    // label's origin.
                    g.TranslateTransform(-this.Location.X, -this.Location.Y);
                    this.InvokePaintBackground(this.Parent, e);
                    // Both the background and the foreground of the parent are drawn, so parent
                    // content under the corners stays visible.
                    this.InvokePaint(this.Parent, e);
                }
                finally {
                    // Restores the caller's transform, even if parent painting throws, before the
                    // renderer draws.
                    g.Restore(state);
                    // Only changes the local copy of the struct; the caller's rectangle is
                    // unaffected either way.
                    clipRect.Offset(-this.Location.X, -this.Location.Y);
                }
            }
            else {
                // With no parent, the corner area falls back to the system control color.
                g.FillRectangle(SystemBrushes.Control, clipRect);
            }
        }

        private void SetRenderer(IRenderer renderer) {
            // A renderer that does not implement ILabelExRenderer leaves this label with no
            // renderer, which turns off rounded painting.
            this.renderer = renderer as ILabelExRenderer;
            Invalidate();
        }

        private void SetRenderType(RenderType renderType) {
            // Setting the same value again does nothing, so the manager list is not touched twice.
            if(this.renderType != renderType) {
                this.renderType = renderType;
                if(this.renderType == RenderType.Manager) {
                    RendererManager.Controls.AddIfAbsent(this);
                }
                else {
                    RendererManager.Controls.RemoveIfPresent(this);
                }
            }
        }

        /// <summary>
        /// The title, header and footer setters share one renderer field, so clearing any one flag
        /// drops the renderer even while another flag is still set.
        /// </summary>
        private void SetIsTitle(bool isTitle) {
            this.isTitle = isTitle;
            if(this.isTitle) {
                if(renderer == null) {
                    // Registers with the manager even if the cast gives null, so the label can
                    // still be listed without a renderer.
                    renderer = RendererManager.Renderer as ILabelExRenderer;
                    RendererManager.Controls.AddIfAbsent(this);
                }
                if(renderer != null)
                    renderer.InitTitleLabel(this);
            }
            else if(renderer != null) {
                RendererManager.Controls.RemoveIfPresent(this);
                // Clears a renderer set through the Renderer property as well, not only one taken
                // from the manager.
                renderer = null;
            }
        }

        private void SetIsHeader(bool isCaption) {
            this.isHeader = isCaption;
            if(this.isHeader) {
                if(renderer == null) {
                    renderer = RendererManager.Renderer as ILabelExRenderer;
                    RendererManager.Controls.AddIfAbsent(this);
                }
                if(renderer != null)
                    renderer.InitHeaderLabel(this);
            }
            else if(renderer != null) {
                RendererManager.Controls.RemoveIfPresent(this);
                renderer = null;
            }
        }

        private void SetIsFooter(bool isFooter) {
            this.isFooter = isFooter;
            if(this.isFooter) {
                if(renderer == null) {
                    renderer = RendererManager.Renderer as ILabelExRenderer;
                    RendererManager.Controls.AddIfAbsent(this);
                }
                if(renderer != null)
                    renderer.InitFooterLabel(this);
            }
            else if(renderer != null) {
                RendererManager.Controls.RemoveIfPresent(this);
                renderer = null;
            }
        }
        /// <summary>
        /// The previous flag is restored rather than set to true, so nested calls keep suppression
        /// until the outer call ends.
        /// </summary>
        public void SetForeColor(System.Drawing.Color color) {
            bool previousRaise = raiseForeColorChanged;
            raiseForeColorChanged = false;
            this.ForeColor = color; 
            raiseForeColorChanged = previousRaise;
        }
        public void BeBold() {
            // Builds a new Font each call; the font it replaces is not disposed here.
            this.Font = new Font(this.Font, FontStyle.Bold);
        }
    }  // class LabelEx
} // namespace Forms
