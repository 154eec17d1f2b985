/*
 * Extends ListBox as an owner-drawn, fixed-height list whose painting goes through an
 * IListBoxExRenderer taken from RendererManager, with which the control registers itself on
 * construction and deregisters on Dispose. Each DrawItem pass builds a
 * ListBoxExItemRenderEventArgs from the control's own state, raises RenderItem, and falls back to
 * the renderer unless a handler marks it handled. Mouse handlers keep two indices, -1 meaning
 * none: HotTrackedItemIndex follows left-button presses and drags, and RolledOverItemIndex follows
 * the pointer with no button held. LastSelectedIndex mirrors SelectedIndex, and any change to
 * these indices invalidates only the old and new item rectangles.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.InteropServices;
using CalneLia.Kernel.Core.Gui.Widgets;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    /// <summary>
    /// Extends the ListBox control to provide hot tracking functionality and a renderer.
    /// </summary>
    /// <example>The following example demonstrates the use of
    /// the ListBoxEx class, inheriting much of its code from the 
    /// System.Windows.Forms ListBox class, but making use of an
    /// extensible renderer.  
    /// <code>
    /// public class MyForm : Form {
    ///     public MyForm() {
    ///         var listBoxEx = new ListBoxEx { HotTrack = true, HotTrackItem = true };
    ///         listBoxEx.Location = new System.Drawing.Point(0, 80);
    ///         listBoxEx.Size = new System.Drawing.Size(App.Width, App.Height - 80);
    ///         this.Controls.Add(listBoxEx);    
    ///     }
    /// 
    ///     public static void Main() {
    ///         var myForm = new MyForm();
    ///         myForm.ShowDialog();
    ///    }
    /// }
    /// </code>
    /// </example>
    public class ListBoxEx : ListBox, IRendererControl {
        /// <summary>
        /// Renderer used for every item pass; becomes null when Renderer is assigned an object that
        /// does not implement IListBoxExRenderer.
        /// </summary>
        private IListBoxExRenderer renderer;
        /// <summary>
        /// Records whether the control sits in RendererManager.Controls; starts as Manager because
        /// the constructor registers the control directly.
        /// </summary>
        private RenderType renderType;

        /// <summary>
        /// Item under the left button during a press or drag, or -1; CreateItemRenderEventArgs
        /// compares against it to set HotTracked.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(-1)]
        public int HotTrackedItemIndex {
            get; protected set;
        } = -1;

        /// <summary>
        /// Copied from SelectedIndex on each selection change; item painting reads selection from
        /// here rather than from the DrawItem state flags.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(-1)]
        public int LastSelectedIndex {
            get; private set;
        } = -1;

        /// <summary>
        /// Item under the pointer while no button is held, or -1; OnMouseLeave resets it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(-1)]
        public int RolledOverItemIndex {
            get; private set;
        } = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="ListBoxEx"/> class.
        /// </summary>
        public ListBoxEx() {
            // ResizeRedraw repaints the whole control on resize rather than only the newly exposed
            // area.
            SetStyle(ControlStyles.ResizeRedraw, true);

            HotTrack = false;
            HotTrackItem = false;
            // OwnerDrawFixed makes the ListBox raise DrawItem for each visible item, which routes
            // all item painting through OnDrawItem; SelectionMode.One keeps the single
            // SelectedIndex that LastSelectedIndex mirrors.
            DrawMode = DrawMode.OwnerDrawFixed;
            SelectionMode = SelectionMode.One;

            renderer = RendererManager.Renderer as IListBoxExRenderer;
            // The field is set directly and the control added by hand; a later RenderType =
            // Manager then does nothing, because SetRenderType acts only on a change.
            renderType = RenderType.Manager;
            RendererManager.Controls.Add(this);
            // InitListBox lets the renderer set list properties; ListBoxExRenderer fixes
            // ItemHeight at 16 here.
            renderer.InitListBox(this);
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
        /// Gets or sets type of renderering performed.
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

        /// <summary>
        /// When true, the first left-button drag movement sets mouseOver; OnMouseLeave clears it
        /// again.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HotTrack {
            // enables HotTracking
            get; set;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HotTrackItem {
            // enables HotTracking of an item under mouse
            get; set;
        }

        /// <summary>
        /// Set by OnMouseMove on a left-button drag when HotTrack is on, and cleared by
        /// OnMouseLeave.
        /// </summary>
        private bool mouseOver = false;

        #region Paint
        /// <summary>
        /// Raised for each item after the base DrawItem event; a handler that sets Handled
        /// suppresses the renderer's default drawing of that item.
        /// </summary>
        public event EventHandler<ListBoxExItemRenderEventArgs> RenderItem;

        private void WmEraseBkgnd(ref Message m) {

            IntPtr paramWParam = m.WParam;
            if(paramWParam == IntPtr.Zero) {
                m.Result = IntPtr.Zero;
            }
            else {
                Graphics g = Graphics.FromHdcInternal(paramWParam);
                g.PageUnit = GraphicsUnit.Pixel;
                RECT winRect = new RECT();
                User32.GetClientRect(this.Handle, ref winRect);
                PaintEventArgs e = new PaintEventArgs(g, Rectangle.FromLTRB(winRect.Left, winRect.Top, winRect.Right, winRect.Bottom));
                PaintBackground(e);
                m.Result = (System.IntPtr)1;
            }
        }


        private void PaintBackground(PaintEventArgs e) {

            ListBoxExRenderEventArgs args = new ListBoxExRenderEventArgs(e.Graphics, this.DisplayRectangle);
            args.HotTracked = mouseOver;
            renderer.DrawListBoxExBackground(args);
            renderer.DrawListBoxExBorder(args);
        }

        /// <summary>
        /// Releases all resources used by this <see cref="T:System.Windows.Forms.Control"></see>.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to
        /// release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) {
            // Drops the control from RendererManager.Controls once base disposal has run.
            base.Dispose(disposing);
            RendererManager.Controls.RemoveIfPresent(this);
        }

        protected override void OnPaint([SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not called externally, internally parameters are valid.")] PaintEventArgs e) {
            // Painting is skipped after disposal; otherwise antialiasing is set on the Graphics
            // before the base class paints.
            if(!IsDisposed) {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                base.OnPaint(e);
            }
        }

        protected override void OnDrawItem([SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not called externally, internally parameters are valid.")] DrawItemEventArgs e) {
            // Order matters: the base raises the public DrawItem event, then a fresh args object
            // goes to RenderItem handlers, and only if none set Handled does args.RenderItem draw
            // the background and then the text through the renderer.
            base.OnDrawItem(e);
            ListBoxExItemRenderEventArgs args = CreateItemRenderEventArgs(e);
            OnRenderItem(args);
            if(!args.Handled)
                args.RenderItem();
        }

        protected virtual void OnRenderItem(ListBoxExItemRenderEventArgs e) {

            if(RenderItem != null)
                RenderItem(this, e);
        }
        #endregion

        protected override void OnMouseDown([SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not using external values!")] MouseEventArgs e) {
            base.OnMouseDown(e);
            // The check follows the base call because a MouseDown handler run by the base may have
            // disposed the control.
            if(IsDisposed)
                return;
            // Set HotTrackedItemIndex
            int index = this.IndexFromPoint(e.X, e.Y);
            // Only a left press on a different index changes hot tracking; IndexFromPoint gives -1
            // below the last item, which clears the hot item. Example: with item 1 hot, clicking
            // item 3 invalidates 1, stores 3 and invalidates 3.
            if(e.Button == MouseButtons.Left && index != HotTrackedItemIndex) {
                if(HotTrackedItemIndex != -1)
                    InvalidateItem(HotTrackedItemIndex);
                HotTrackedItemIndex = index;
                InvalidateItem(HotTrackedItemIndex);
            }

        }

        protected override void OnMouseMove([SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not using external values!")] MouseEventArgs e) {
            base.OnMouseMove(e);

            // Set HotTrackedItemIndex
            if(e.Button == MouseButtons.Left) {
                // During a left-button drag, the first move with HotTrack on sets mouseOver and
                // newMouseOver; on that move the index is updated but neither the old nor the new
                // item is invalidated.
                bool newMouseOver = false;
                if(this.HotTrack && mouseOver == false) {
                    mouseOver = true;
                    newMouseOver = true;
                }

                int index = this.IndexFromPoint(e.X, e.Y);
                // Example: on a later drag move from item 2 to item 4, item 2 is invalidated, 4
                // stored, then item 4 invalidated; dragging below the last item stores -1 and
                // invalidates only the old row.
                if(index != this.HotTrackedItemIndex) {
                    if(this.HotTrackedItemIndex != -1 && !newMouseOver) {
                        // Repaint previously tracked item
                        InvalidateItem(HotTrackedItemIndex);
                    }
                    HotTrackedItemIndex = index;
                    if(HotTrackedItemIndex != -1 && newMouseOver == false) {
                        // Repaint newly tracked item
                        InvalidateItem(HotTrackedItemIndex);
                    }
                }
            }
            else if(e.Button == MouseButtons.None) {
                // Set RolledOverItemIndex
                bool repaint = false;
                // With no button held, a change of row under the pointer invalidates the previous
                // rolled-over row, if any, and then the new one; moving within the same row does
                // nothing.
                int index = this.IndexFromPoint(e.X, e.Y);
                if(index != this.RolledOverItemIndex) {
                    repaint = true;

                    if(this.RolledOverItemIndex != -1) {
                        if(repaint) {
                            // Repaint previously rolled over item
                            InvalidateItem(this.RolledOverItemIndex);
                        }
                    }
                    this.RolledOverItemIndex = index;
                    if(this.RolledOverItemIndex != -1) {
                        if(repaint)
                            // Repaint newly rolled over item
                            InvalidateItem(this.RolledOverItemIndex);
                    }
                }
            }
        }

        protected override void OnMouseLeave([SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not using external values!")] System.EventArgs e) {
            base.OnMouseLeave(e);
            this.mouseOver = false;
            if(this.RolledOverItemIndex != -1) {
                // The old index is kept in a local so its row can still be invalidated after
                // RolledOverItemIndex is reset to -1.
                int index = RolledOverItemIndex;
                RolledOverItemIndex = -1;
                InvalidateItem(index);
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e) {
            // Update selected index
            UpdateSelectedItemIndex();
            base.OnSelectedIndexChanged(e);
        }

        #region Helper functions
        /// <summary>
        /// True only for 0 through Items.Count - 1; with 5 items, both -1 and 5 are out of range.
        /// </summary>
        internal bool IsInRange(int index) {
            if(index < 0 || index >= this.Items.Count)
                return false;
            return true;
        }

        internal void InvalidateItem(int index) {
            // Skips calls made before the handle exists and indices outside the item list, so
            // callers may pass -1 freely; only rows at least partly inside the client area are
            // invalidated.
            if(!IsHandleCreated || !IsInRange(index))
                return;
            // Determine bounds
            Rectangle bounds = GetItemRectangle(index);
            if(ClientRectangle.IntersectsWith(bounds))
                // Repaint item
                Invalidate(bounds);
        }

        internal DrawItemState GetItemState(int index) {
            DrawItemState state = DrawItemState.None;
            // mark item as selected
            if(this.SelectedIndices.Contains(index))
                state |= DrawItemState.Selected;
            // mark item as focused
            if(Focused)
                state |= DrawItemState.Focus;
            return state;
        }
        #endregion

        private ListBoxExItemRenderEventArgs CreateItemRenderEventArgs(DrawItemEventArgs e) {
            // Builds item args from the control's own state rather than e.State: Selected compares
            // with LastSelectedIndex, and HotTracked and RolledOver compare with the tracked
            // indices.
            ListBoxExItemRenderEventArgs args = new ListBoxExItemRenderEventArgs(e.Graphics, e.Bounds, renderer);
            args.ListBox = this;
            args.Index = e.Index;
            // Index can be -1 when the list has no items; Text and Item then stay null, and
            // ListBoxExRenderer returns early for index -1.
            if(e.Index >= 0 && e.Index < this.Items.Count) {
                args.Text = GetItemText(Items[e.Index]);
                args.Item = Items[e.Index];
            }
            args.TextFont = e.Font;
            // A fixed text colour is used instead of e.ForeColor, so the renderer's ControlText
            // fallback for an empty colour does not apply here; BackColor is left Empty.
            args.TextColor = System.Drawing.Color.FromArgb(48, 72, 110);
            args.BackColor = System.Drawing.Color.Empty;
            args.Selected = e.Index == LastSelectedIndex;
            args.HotTracked = e.Index == HotTrackedItemIndex;
            args.RolledOver = e.Index == RolledOverItemIndex;
            return args;
        }

        private void EnsureRendererNotNull() {
            if(renderer == null)
                renderer = new ListBoxExRenderer();
        }

        private void SetRenderer(IRenderer renderer) {
            // The as-cast leaves renderer null for an object that does not implement
            // IListBoxExRenderer; Invalidate repaints with the new one.
            this.renderer = renderer as IListBoxExRenderer;
            Invalidate();
        }

        private void SetRenderType(RenderType renderType) {
            // Acts only on a change: Manager adds the control to RendererManager.Controls, and any
            // other value removes it.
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

        protected void UpdateSelectedItemIndex() {
            // The old and new selected rows are invalidated by index, then the whole control; when
            // SelectedIndex is -1 after clearing, only the old row is targeted before the full
            // invalidate.
            if(LastSelectedIndex != -1)
                InvalidateItem(LastSelectedIndex);

            LastSelectedIndex = SelectedIndex;
            if(LastSelectedIndex != -1)
                InvalidateItem(LastSelectedIndex);

            Invalidate();
        }

    } //  class ListBoxEx
} // namespace Forms
