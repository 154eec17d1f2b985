/*
 * A grid widget that adds a Properties table, an optional relative placement applied by ResizeIn,
 * and explicit IControl members that forward to the grid's own Control members. Every key press in
 * any grid overwrites the shared static key and time before the grid handles it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Grid widget; remembers the last key pressed in any grid and when, so windows can tell a held
    /// key from a new press.
    /// </summary>
    public class WGrid : GridExt, IWidgetControl
    {
        /// <summary>
        /// These fields are static and public, so all grids share one value and any code may read
        /// or reset it. MinValue and Keys.None mean that no key has been pressed yet.
        /// </summary>
        public static DateTime lastKeyDate = DateTime.MinValue;
        public static Keys lastKey = Keys.None;

        private WLocation location2;

        public WGrid()
        {
            Properties = new Hashtable();
        }

        public WGrid(Control parent)
            : this()
        {
            Parent = parent;
        }

        public WGrid(Control parent, string name)
            : this(parent)
        {
            Name = name;
        }

        public Hashtable Properties { get; private set; }

        /// <summary>
        /// The location is created on first read, so merely reading Location2 makes ResizeIn start
        /// placing the grid.
        /// </summary>
        public WLocation Location2
        {
            get
            {
                if (location2 == null)
                    location2 = new WLocation();
                return location2;
            }
            set { location2 = value; }
        }

        public virtual void ResizeIn(Rectangle rect)
        {
            // If no location was ever read or set, ResizeIn leaves the grid where it is.
            if (location2 != null)
            {
                RectangleF r = location2.PositionIn(rect);
                // The casts truncate, so an X of 10.7 becomes 10.
                Location = new Point((int)r.X, (int)r.Y);
                Width = (int)r.Width;
                Height = (int)r.Height;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The key and time are recorded before base.OnKeyDown, so KeyDown handlers already see
            // this press.
            lastKeyDate = DateTime.Now;
            lastKey = e.KeyCode;
            base.OnKeyDown(e);
        }

        int IControl.Width { get { return Width; } }
        int IControl.Height { get { return Height; } }
        bool IControl.Visible { get { return Visible; } set { Visible = value; } }
        Rectangle IControl.ClientRectangle { get { return ClientRectangle; } }
        Control.ControlCollection IControl.Controls { get { return Controls; } }
        void IControl.SuspendLayout() { SuspendLayout(); }
        void IControl.ResumeLayout() { ResumeLayout(); }
        void IControl.Invalidate() { Invalidate(); }
        void IControl.Invalidate(Rectangle rect) { Invalidate(rect); }
        bool IControl.Focus() { return Focus(); }
    }
}
