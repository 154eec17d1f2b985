/*
 * Supplies the default IListBoxExRenderer painting. Each public Draw method runs its protected
 * virtual On method first and then raises the matching event. Subclasses can therefore replace the
 * default drawing, and event handlers paint over it using the same args.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    public class ListBoxExRenderer : IListBoxExRenderer {
        #region Implementation of IListBoxExRenderer

        public event EventHandler<ListBoxExRenderEventArgs> RenderListBoxExBackground;
        public event EventHandler<ListBoxExRenderEventArgs> RenderListBoxExBorder;
        public event EventHandler<ListBoxExItemRenderEventArgs> RenderListBoxExItem;
        public event EventHandler<ListBoxExItemRenderEventArgs> RenderListBoxExItemBackground;

        public void InitListBox(ListBox listBox) {
            // A fixed item height suits the OwnerDrawFixed mode that ListBoxEx sets.
            listBox.ItemHeight = 16;
        }

        public void DrawListBoxExBackground(ListBoxExRenderEventArgs e) {
            OnRenderListBoxExBackground(e);
            if(RenderListBoxExBackground != null)
                RenderListBoxExBackground(this, e);
        }

        protected virtual void OnRenderListBoxExBackground(ListBoxExRenderEventArgs e) {
            // Diagonal gradient from the window colour at the top-left to the menu bar colour at
            // the bottom-right of ClipRectangle.
            using(Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.ClipRectangle, SystemColors.Window, SystemColors.MenuBar, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal)) {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        public void DrawListBoxExBorder(ListBoxExRenderEventArgs e) {
            OnRenderListBoxExBorder(e);
            if(RenderListBoxExBorder != null)
                RenderListBoxExBorder(this, e);

        }

        /// <summary>
        /// Draws nothing by default; a border comes only from an override or a
        /// RenderListBoxExBorder handler.
        /// </summary>
        protected virtual void OnRenderListBoxExBorder(ListBoxExRenderEventArgs e) {
        }

        /// <summary>
        /// RenderItem on the args calls DrawListBoxExItemBackground before this, so the text pass
        /// paints over that background.
        /// </summary>
        public void DrawListBoxExItem(ListBoxExItemRenderEventArgs e) {

            OnRenderListBoxExItem(e);
            if(RenderListBoxExItem != null)
                RenderListBoxExItem(this, e);
        }

        protected virtual void OnRenderListBoxExItem(ListBoxExItemRenderEventArgs e) {

            // Index -1, passed when the list is empty, draws nothing. Otherwise states are checked
            // in order: hot tracked wins over selected, and a plain item uses TextColor unless it
            // is Color.Empty, in which case ControlText is used.
            if(e.Index == -1)
                return;
            if(e.HotTracked) {
                e.Graphics.FillRectangle(new SolidBrush(System.Drawing.Color.Red), e.ClipRectangle);
                e.Graphics.DrawString(e.Text, e.TextFont, new SolidBrush(System.Drawing.SystemColors.ActiveCaptionText), e.ClipRectangle);
            }
            else if(e.Selected) {
                e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.ClipRectangle);
                e.Graphics.DrawString(e.Text, e.TextFont, new SolidBrush(SystemColors.HighlightText), e.ClipRectangle);
            }

            else
                e.Graphics.DrawString(e.Text, e.TextFont, new SolidBrush(e.TextColor != System.Drawing.Color.Empty ? e.TextColor : SystemColors.ControlText), e.ClipRectangle);
        }

        public void DrawListBoxExItemBackground(ListBoxExItemRenderEventArgs e) {

            OnRenderListBoxExItemBackground(e);
            if(RenderListBoxExItemBackground != null)
                RenderListBoxExItemBackground(this, e);
        }

        protected virtual void OnRenderListBoxExItemBackground(ListBoxExItemRenderEventArgs e) {

            // Fills only hot-tracked or selected rows, with hot tracking again taking precedence;
            // other rows are left as they are.
            if(e.Index == -1)
                return;
            if(e.HotTracked) {
                e.Graphics.FillRectangle(new SolidBrush(SystemColors.HotTrack), e.ClipRectangle);
            }
            else if(e.Selected) {
                e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), e.ClipRectangle);
            }
        }

        #endregion
    }
}
