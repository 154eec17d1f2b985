/*
 * Makes a label that doubles as a drop-down list. Painting goes to an ISplitLabelRenderer, which
 * also reports where the drop-down area lies. A mouse press opens a SplitLabelContextMenu built
 * from a list of strings. SetList stores that list and builds the menu, and choosing an item
 * writes it into Text and raises SelectedIndexChanged. When the menu closes or an item is clicked,
 * it is detached from ContextMenuStrip and parked in discardedMenu until the next discard or
 * disposal. The next press rebuilds it from the stored list. Mouse movement tracks hovering over
 * the drop-down rectangle and repaints only that area when the state changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class SplitLabel : Label, IWDropDownList, IRendererControl
    {
        /// <summary>
        /// Null when the shared renderer is not an ISplitLabelRenderer; painting then falls back to
        /// the plain Label.
        /// </summary>
        private ISplitLabelRenderer renderer = RendererManager.Renderer as ISplitLabelRenderer;
        private RenderType          renderType;

        // Variables
        private Rectangle           dropDownRectangle;
        /// <summary>
        /// True while the pointer is inside the last reported drop-down rectangle; passed to the
        /// renderer as MouseOver.
        /// </summary>
        private bool                dropDownOver;
        private bool                isSplitMenuVisible;
        /// <summary>
        /// Strings for the menu, with null meaning no list. CreateContextMenuStrip casts each
        /// element to String, so a non-string entry throws InvalidCastException.
        /// </summary>
        private ArrayList            dataSource;
        /// <summary>
        /// The last menu taken off ContextMenuStrip, disposed when the next menu is parked here or
        /// when the label is disposed.
        /// </summary>
        private ContextMenuStrip     discardedMenu;

        /// <summary>
        /// Raised on every SelectedItem assignment, including one that repeats the current value.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        public SplitLabel()
        {
            // The split part shows by default, even before any list is set.
            this.ShowSplit = true;
            this.isSplitMenuVisible = false;

            if (this.renderer != null)
            {
                // Assigned through the property, so SetRenderType runs its add-or-remove logic for
                // the manager list.
                this.RenderType = RenderType.Manager;
                RendererManager.Controls.Add(this);

                this.renderer.InitSplitLabel(this);
            }
        }

        #region IRendererControl implementation
        public IRenderer Renderer
        {
            get { return renderer; }
            set { this.SetRenderer(value); }
        }

        public RenderType RenderType
        {
            get { return renderType; }
            set { this.SetRenderType(value); }
        }
        #endregion

        public bool ShowSplit { get; set; }

        public RoundedCorner RoundedCorner { get; set; }


        private void SetRenderer(IRenderer renderer)
        {
            // A renderer of the wrong kind sets the field to null, and from then on the label
            // paints as a plain Label.
            this.renderer = renderer as ISplitLabelRenderer;
            this.Invalidate();
        }

        private void SetRenderType(RenderType renderType)
        {
            if (this.renderType == renderType)
            {
                return;
            }

            this.renderType = renderType;
            if(this.renderType == RenderType.Manager)
            {
                RendererManager.Controls.AddIfAbsent(this);
            }
            else
            {
                RendererManager.Controls.RemoveIfPresent(this);
            }
        }

        /// <summary>
        /// Fakes transparency by having the parent paint into this control's Graphics, shifted by
        /// minus Location so the parent's pixels line up; without a parent, it fills the area with
        /// the system control colour.
        /// </summary>
        protected void PaintTransparentBackground(Graphics g, Rectangle clipRect)
        {
            if (this.Parent != null)
            {
                clipRect.Offset(this.Location);
                PaintEventArgs pEvent = new PaintEventArgs(g, clipRect);
                GraphicsState state = g.Save();

                try
                {
                    g.TranslateTransform(-this.Location.X, -this.Location.Y);
                    this.InvokePaintBackground(this.Parent, pEvent);

                    this.InvokePaint(this.Parent, pEvent);
                }
                finally
                {
                    g.Restore(state);
                    clipRect.Offset(-this.Location.X, -this.Location.Y);
                }
            }
            else
            {
                g.FillRectangle(SystemBrushes.Control, clipRect);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The parked menu is disposed only on the disposing path; removal from the manager
            // list below runs on both paths.
            if (disposing)
            {
                this.discardedMenu?.Dispose();
                this.discardedMenu = null;
            }

            RendererManager.Controls.RemoveIfPresent(this);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // The parent's pixels and the rounded background are drawn only when there is a
            // renderer and a corner style other than None; otherwise only the base background is
            // painted.
            if (this.renderer != null && this.RoundedCorner != RoundedCorner.None)
            {
                PaintTransparentBackground(e.Graphics, this.ClientRectangle);
                // Only RoundedCorner is filled for this call; the other fields keep their
                // defaults.
                using (SplitLabelRenderEventArgs ev = new SplitLabelRenderEventArgs(e.Graphics, this.ClientRectangle))
                {
                 ev.RoundedCorner = this.RoundedCorner;

                 this.renderer.DrawSplitLabelBackground(ev);
                }
            }
        }

        /// <summary>
        /// With a renderer, all drawing, including the text, is done by the renderer and the base
        /// Label painting is skipped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (this.renderer != null)
            {
                using (SplitLabelRenderEventArgs ev = new SplitLabelRenderEventArgs(pevent.Graphics, this.ClientRectangle))
                {
                    ev.ShowSplit = this.ShowSplit;
                    ev.Text = this.Text;
                    ev.ForeColor = this.ForeColor;
                    ev.Font = this.Font;
                    ev.Padding = this.Padding;
                    ev.TextAlign = this.TextAlign;
                    ev.RoundedCorner = this.RoundedCorner;
                    ev.Enabled = this.Enabled;
                    // Reflects hovering over the drop-down part only, not the whole label.
                    ev.MouseOver = this.dropDownOver;

                    // Render the button
                    this.renderer.DrawSplitLabel(ev);

                    // Used in OnMouseMove and OnMouseLeave
                    dropDownRectangle = ev.DropDownRectangle; 
                }
            }
            else
            {
                base.OnPaint(pevent);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Any button pressed anywhere on the label opens the menu.
            ShowContextMenuStrip();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // The hand cursor covers the whole label, not just the drop-down part.
            this.Cursor = Cursors.Hand;

            bool originalState = this.dropDownOver;
            // Before the first renderer paint the rectangle is Rectangle.Empty, whose Contains is
            // always false, so dropDownOver stays false.
            this.dropDownOver = this.dropDownRectangle.Contains(this.PointToClient(Control.MousePosition));

            // Repaints only when the hover state actually flips, and only the drop-down area.
            if (this.dropDownOver != originalState)
            {
                this.Invalidate(this.dropDownRectangle);
            }
        }

        protected override void OnMouseLeave(EventArgs e)       
        {
            base.OnMouseLeave(e);

            this.Cursor = Cursors.Default;

            bool originalState = this.dropDownOver;
            this.dropDownOver = false;

            // Repaints only if the pointer was over the drop-down part before leaving.
            if (this.dropDownOver != originalState)
            {
                this.Invalidate(this.dropDownRectangle);
            }
        }

        private void ShowContextMenuStrip()
        {
            // Rebuilds the menu lazily after a close has cleared ContextMenuStrip, but only when a
            // list exists.
            if (this.ContextMenuStrip == null && dataSource != null)
            {
                this.CreateContextMenuStrip();
            }
            
            // The menu's top edge is placed at the label's height, just below the label in client
            // coordinates.
            if (this.ContextMenuStrip != null)
            {
                (this.ContextMenuStrip as SplitLabelContextMenu).ToggleMenu(this.Right - this.Width, this.Height);
            }
        }

        /// <summary>
        /// A non-null list shows the split part and rebuilds the menu at once; null hides the split
        /// part and leaves any existing menu in place.
        /// </summary>
        public void SetList(ArrayList dataSource)
        {
            this.dataSource = dataSource;

            if (this.dataSource != null)
            {
                this.ShowSplit = true;
                this.CreateContextMenuStrip();
            }
            else
            {
                this.ShowSplit = false;
            }
        }

        private void CreateContextMenuStrip()
        {
            // Handlers are unhooked before the old menu is disposed so it can no longer call back
            // into the label.
            if (this.ContextMenuStrip != null)
            {
                this.ContextMenuStrip.Closing -= new ToolStripDropDownClosingEventHandler(ContextMenuStrip_Closing);
                this.ContextMenuStrip.Opening -= new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
                this.ContextMenuStrip.ItemClicked -= new ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
                this.ContextMenuStrip.Dispose();
            }

            // The width is fixed to the label's current width; ToggleMenu resets it on every show.
            this.ContextMenuStrip = new SplitLabelContextMenu(this.Width, this);
            this.ContextMenuStrip.Closing += new ToolStripDropDownClosingEventHandler(ContextMenuStrip_Closing);
            this.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
            this.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
            
            // Each string becomes one item whose displayed text is padded, while its ObjectName
            // keeps the bare string.
            foreach (String item in dataSource)
            {
                ToolStripMenuItem menuItem = new SplitLabelMenuItem(item, this.Width);
                menuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                this.ContextMenuStrip.Items.Add(menuItem);
            }
        }

        /// <summary>
        /// Goes through SelectedItem, so Text is updated and SelectedIndexChanged is raised.
        /// </summary>
        public virtual void SetSelectedItem(object item)
        {
            this.SelectedItem = item;
        }

        /// <summary>
        /// Backed by Text. The setter uses "as String", so any non-string value writes null into
        /// Text.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value as String;
                this.OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(this, e);
            }
        }

        void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Selects the item whose ObjectName equals the current Text, comparing against bare
            // names so the padding added to item text does not prevent a match.
            if (this.SelectedItem != null)
            {
                foreach (SplitLabelMenuItem item in this.ContextMenuStrip.Items)
                {
                    if (this.SelectedItem.Equals(item.ObjectName))
                    {
                        item.Select();
                    }
                }
            }
        }

        /// <summary>
        /// A close for any reason detaches the menu: it unhooks the handlers, disposes the
        /// previously parked menu, parks this one and clears ContextMenuStrip so the next press
        /// rebuilds it.
        /// </summary>
        void ContextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Closing event
            if (this.ContextMenuStrip != null)
            {
                this.ContextMenuStrip.Closing -= new ToolStripDropDownClosingEventHandler(ContextMenuStrip_Closing);
                this.ContextMenuStrip.Opening -= new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
                this.ContextMenuStrip.ItemClicked -= new ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
                this.discardedMenu?.Dispose();
                this.discardedMenu = this.ContextMenuStrip;
                this.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Takes the item's ObjectName rather than its padded Text. It closes the menu and only
        /// then updates the selection, which raises SelectedIndexChanged.
        /// </summary>
        void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Get the selected text
            String selectedText = (e.ClickedItem as SplitLabelMenuItem).ObjectName;

            // Close the context menu
            this.ContextMenuStrip?.Close();

            // Update the selected value
            this.SelectedItem = selectedText;

            // Closing event
            if (this.ContextMenuStrip != null)
            {
                // If Close has already run the Closing handler, ContextMenuStrip is null and this
                // block is skipped; otherwise it detaches and parks the menu in the same way.
                this.ContextMenuStrip.Closing -= new ToolStripDropDownClosingEventHandler(ContextMenuStrip_Closing);
                this.ContextMenuStrip.Opening -= new System.ComponentModel.CancelEventHandler(ContextMenuStrip_Opening);
                this.ContextMenuStrip.ItemClicked -= new ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
                this.discardedMenu?.Dispose();
                this.discardedMenu = this.ContextMenuStrip;
                this.ContextMenuStrip = null;
            }
        }

        #region IWDropDownList Members

        /// <summary>
        /// These explicit IWDropDownList members forward to the Control implementations of Name,
        /// Enabled, Show and Hide.
        /// </summary>
        string IWDropDownList.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        bool IWDropDownList.Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        void IWDropDownList.Show()
        {
            base.Show();
        }

        void IWDropDownList.Hide()
        {
            base.Hide();
        }
        #endregion
    }
}
