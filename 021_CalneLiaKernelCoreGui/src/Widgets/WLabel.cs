/*
 * Label used inside the widget layout. It extends LabelEx with a property table shared through
 * Tag, a WLocation created on first read, and ResizeIn to place itself in a given rectangle. The
 * IControl members forward to the inherited Control members.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WLabel : LabelEx, IWidgetControl, IControl, IWidget
    {
        private WLocation location2;

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the table is not
        /// written into designer code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties
        {
            get;
            private set;
        }

        /// <summary>
        /// Hidden from the designer like Properties; the getter creates a default WLocation on
        /// first read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Properties is created here and also stored in Tag, so code that reads Tag gets the same
        /// table. Text is aligned middle-left by default.
        /// </summary>
        public WLabel()
        {
            Properties = new Hashtable();
            Tag = Properties;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public WLabel(Control parent) : this()
        {
            Parent = parent;
        }

        public WLabel(Control parent, string name) : this(parent)
        {
            Name = name;
        }

        /// <summary>
        /// Acts only once location2 exists, either because it was set or because Location2 was
        /// read. The float rectangle from PositionIn is truncated, so an X of 4.9 becomes 4.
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
        /// The explicit IControl implementations forward to the inherited members.
        /// </summary>
        int IControl.Width
        {
            get
            {
                return Width;
            }
        }

        int IControl.Height
        {
            get
            {
                return Height;
            }
        }

        bool IControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }

        Rectangle IControl.ClientRectangle
        {
            get
            {
                return ClientRectangle;
            }
        }

        Control.ControlCollection IControl.Controls
        {
            get
            {
                return Controls;
            }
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
