/*
 * Horizontal scroll bar that takes part in the widget layout. It carries a property table and a
 * WLocation, both created when first read, and ResizeIn repositions it from that WLocation. The
 * IControl members forward to the matching Control members.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WHScrollBar : HScrollBar, IWidgetControl, IControl, IWidget
    {
        private Hashtable properties;
        private WLocation location2;

        
        /// <summary>
        /// The table is created on first access, so reading Properties never returns null.
        /// </summary>
        public Hashtable Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new Hashtable();
                }

                return properties;
            }
        }

        
        /// <summary>
        /// The getter creates a default WLocation on first read; the setter may store null.
        /// </summary>
        public WLocation Location2
        {
            get
            {
                if (location2 == null)
                {
                    location2 = new WLocation();
                }

                return location2;
            }

            set
            {
                location2 = value;
            }
        }

        
        public WHScrollBar()
        {
        }

        public WHScrollBar(Control parent) : this()
        {
            Parent = parent;
        }

        public WHScrollBar(Control parent, string name) : this(parent)
        {
            Name = name;
        }

        
        /// <summary>
        /// Does nothing while location2 is null, so a bar whose Location2 was never read or set
        /// keeps its current bounds. Otherwise the rectangle from PositionIn is truncated to whole
        /// pixels: an X of 10.7 becomes 10 and a Width of 99.9 becomes 99.
        /// </summary>
        public virtual void ResizeIn(Rectangle rect)
        {
            if (location2 != null)
            {
                RectangleF dest = location2.PositionIn(rect);
                Point p = new Point((int)dest.X, (int)dest.Y);
                Location = p;
                Width = (int)dest.Width;
                Height = (int)dest.Height;
            }
        }

        /// <summary>
        /// The explicit IControl members below forward to the inherited Control members of the same
        /// name.
        /// </summary>
        int IControl.Width
        {
            get { return Width; }
        }

        int IControl.Height
        {
            get { return Height; }
        }

        bool IControl.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        Rectangle IControl.ClientRectangle
        {
            get { return ClientRectangle; }
        }

        Control.ControlCollection IControl.Controls
        {
            get { return Controls; }
        }

        void IControl.SuspendLayout()
        {
            SuspendLayout();
        }

        void IControl.ResumeLayout()
        {
            ResumeLayout();
        }

        void IControl.Invalidate()
        {
            Invalidate();
        }

        void IControl.Invalidate(Rectangle rect)
        {
            Invalidate(rect);
        }

        bool IControl.Focus()
        {
            return Focus();
        }
    }
}
