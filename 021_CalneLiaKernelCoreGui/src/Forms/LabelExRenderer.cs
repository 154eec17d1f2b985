/*
 * Default ILabelExRenderer: centres the text of title and header labels, leaves plain and footer
 * labels unchanged, and paints a diagonal gradient from the window colour to the active caption
 * colour over the label bounds.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    public class LabelExRenderer : ILabelExRenderer {
        #region Implementation of IRenderer

        public void InitLabel(LabelEx label) { }

        public void InitTitleLabel(LabelEx label) {
            label.TextAlign = ContentAlignment.MiddleCenter;
        }

        public void InitHeaderLabel(LabelEx label) {
            label.TextAlign = ContentAlignment.MiddleCenter;
        }

        public void InitFooterLabel(LabelEx label) { }

        /// <summary>
        /// Runs the virtual default fill first, then raises RenderLabelExBackground so handlers
        /// paint over it with the same args.
        /// </summary>
        public void DrawLabelExBackground(LabelExRenderEventArgs e, LabelEx label) {
            OnRenderLabelExBackground(e);
            if(RenderLabelExBackground != null)
                RenderLabelExBackground(this, e);
        }

        #endregion

        #region ILabelExRenderer Members

        public event EventHandler<LabelExRenderEventArgs> RenderLabelExBackground;

        #endregion

        protected virtual void OnRenderLabelExBackground(LabelExRenderEventArgs e) {
            // ForwardDiagonal runs the gradient from the top-left to the bottom-right corner of
            // Bounds.
            using(Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, SystemColors.Window, SystemColors.ActiveCaption, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal)) {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
        }
    }
}
