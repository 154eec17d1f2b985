/*
 * TableLayoutPanel with the property bag and Location2 placement shared by the other widgets:
 * Properties is also stored in Tag, and ResizeIn moves and sizes the panel from Location2 once
 * that rule exists. Both members are hidden from the property grid and from designer
 * serialization.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WTablePanel : TableLayoutPanel, IWidgetControl
    {
        /// <summary>
        /// Null until Location2 is first read or set; ResizeIn does nothing while it is null.
        /// </summary>
        private WLocation location2;

        public WTablePanel()
        {
            Properties = new Hashtable();
            Tag = Properties;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
            if (location2 != null)
            {
                // PositionIn maps the given outer rectangle to this panel's bounds; the int casts
                // truncate fractions, so a width of 99.6 becomes 99.
                RectangleF rect2 = location2.PositionIn(rect);
                Point location = new Point((int)rect2.X, (int)rect2.Y);

                Location = location;
                Width = (int)rect2.Width;
                Height = (int)rect2.Height;
            }
        }

        #region IControl Members

        /// <summary>
        /// Explicit IControl members that forward to the inherited Control members unchanged.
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

        #endregion
    }
}
