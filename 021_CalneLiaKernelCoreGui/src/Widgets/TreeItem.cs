/*
 * Holds one node of a drawn tree: its label, image, tag, child list and draw state, plus two
 * rectangles. One rectangle is the node's own box and the other covers its whole visible subtree.
 * Layout code calls ComputeBounds, which measures the subtree through the renderer and places this
 * node's box. Expansion decides whether children count in that layout. Searches by point,
 * selection and tag walk the tree depth first, parent before children, and return the first match
 * or null.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class TreeItem
    {
        public TreeItem()
        {
            // The 26-pixel default height is never changed here, because ComputeMaxWidth rewrites
            // only the width, so every node keeps this height in layout; Items starts null.
            this.bounds = new Rectangle(0, 0, 100, 26);
            this.extendedBounds = Rectangle.Empty;
            this.Expanded = false;
            this.State = DrawItemState.Default;
        }

        public string Label { get; set; }
        public System.Drawing.Image Image { get; set; }

        /// <summary>
        /// May be null; every walk below checks for null and for an empty list.
        /// </summary>
        public List<TreeItem> Items { get; set; }

        public Rectangle Bounds
        {
            get
            {
                return this.bounds;
            }
        }

        public Rectangle ExtendedBounds
        {
            get
            {
                return this.extendedBounds;
            }
        }

        public bool Expanded { get; set; }

        public bool Collapsed
        {
            get
            {
                return !this.Expanded;
            }
        }

        public DrawItemState State { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// These are fields because Rectangle is a struct: Bounds and ExtendedBounds return copies,
        /// so width and position must be written here, not through the properties.
        /// </summary>
        private Rectangle bounds;
        private Rectangle extendedBounds;

        public bool IsSelected
        {
            get
            {
                // Selection is one bit of the DrawItemState flags; the setter adds or clears just
                // that bit and leaves the others, such as focus, as they are.
                return (this.State & DrawItemState.Selected) != 0;
            }
            set
            {
                if (value)
                    this.State = this.State | DrawItemState.Selected;
                else
                    this.State = this.State & (~DrawItemState.Selected);
            }
        }

        public void ResetBounds()
        {
            // Only the subtree rectangle is cleared; the node's own box keeps its last position
            // and size.
            this.extendedBounds = Rectangle.Empty;
        }

        public void ComputeBounds(int x, int y,
            int hSpacing, int vSpacing,
            IDiagramRenderer renderer,
            DiagramItemRenderStyle style)
        {
            // The node's own box is centred vertically within the subtree height: y 0, subtree
            // height 98 and box height 26 give Y = 0 + 49 - 13 = 36. Only this node's rectangles
            // are set, and child positions are left to the caller.
            int height = this.ComputeMaxHeight(vSpacing);
            int width = this.ComputeMaxWidth(hSpacing, renderer, style);

            this.bounds.X = x;
            this.bounds.Y = y + height / 2 - this.bounds.Height / 2;

            this.extendedBounds.X = x;
            this.extendedBounds.Y = y;
            this.extendedBounds.Width = width;
            this.extendedBounds.Height = height;
        }

        /// <summary>
        /// A collapsed node, or one with no children, reports only its own height. For
        /// example, three children of height 26 with spacing 10 give 78 + 20 = 98.
        /// </summary>
        public int ComputeMaxHeight(int spacing)
        {
            if (this.Items == null || this.Items.Count <= 0 || this.Collapsed)
                return this.Bounds.Height;
            else
                return this.Items.Sum(i => i.ComputeMaxHeight(spacing))
                    + (this.Items.Count - 1) * spacing;
        }

        public int ComputeMaxWidth(int spacing, IDiagramRenderer renderer, DiagramItemRenderStyle style)
        {
            // Measuring sets the box width of this node and, through the recursion, of every shown
            // descendant. A subtree's width is its own width plus spacing plus its widest child:
            // own 80, spacing 20 and children 60 and 90 give 190.
            this.bounds.Width = renderer.MeasureDiagramItem(this, style.TextFont, this.Bounds.Size, style.TextFormat).Width;
            if (this.Items == null || this.Items.Count <= 0 || this.Collapsed)
                return this.bounds.Width;
            else
                return this.bounds.Width + spacing + this.Items.Max(
                    i => i.ComputeMaxWidth(spacing, renderer, style));
        }

        public TreeItem GetItemAtPoint(Point pt)
        {
            // Children are searched even when this node is collapsed, so a hidden child whose box
            // still holds the point can be returned.
            if (this.Bounds.Contains(pt))
                return this;

            if (this.Items != null)
            {
                foreach (TreeItem item in this.Items)
                {
                    TreeItem found = item.GetItemAtPoint(pt);
                    if (found != null)
                        return found;
                }
            }

            return null;
        }

        public TreeItem GetSelectedItem()
        {
            if (this.IsSelected)
                return this;

            if (this.Items != null)
            {
                foreach (TreeItem item in this.Items)
                {
                    TreeItem found = item.GetSelectedItem();
                    if (found != null)
                        return found;
                }
            }

            return null;
        }

        public TreeItem GetItemWithTag(object tag)
        {
            // Tags are compared by reference, so a boxed value only matches the same boxed
            // instance.
            if (this.Tag == tag)
                return this;

            if (this.Items != null)
            {
                foreach (TreeItem item in this.Items)
                {
                    TreeItem found = item.GetItemWithTag(tag);
                    if (found != null)
                        return found;
                }
            }

            return null;
        }

        public void Expand()
        {
            this.Expanded = true;
        }

        public void Collapse()
        {
            this.Expanded = false;
        }

        public void Toggle()
        {
            this.Expanded = !this.Expanded;
        }

        public void ExpandAll()
        {
            this.Expanded = true;

            if (this.Items != null && this.Items.Count > 0)
                this.Items.ForEach(i => i.ExpandAll());
        }

        public void CollapseAll()
        {
            this.Expanded = false;

            if (this.Items != null && this.Items.Count > 0)
                this.Items.ForEach(i => i.CollapseAll());
        }

        public void UnSelectAll()
        {
            // Clears the selected bit in this node and in its whole subtree, collapsed or not.
            this.IsSelected = false;

            if (this.Items != null && this.Items.Count > 0)
                this.Items.ForEach(i => i.UnSelectAll());
        }
    }
}
