/*
 * Group box that joins relative layout. It keeps a Hashtable of named properties, which is also
 * stored in Tag, and a WLocation rule that ResizeIn turns into its bounds inside a container
 * rectangle.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Group box, with the property bag and relative positioning of the other widgets.
    /// </summary>
    public class WGroup : GroupBox, IWidgetControl
    {
        private WLocation location2;

        public WGroup()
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
                // Created on first read. Reading Location2 alone makes later ResizeIn calls apply
                // the default rule, which fills the whole container.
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
                // The casts truncate, so a rule giving 12.7 by 30.9 yields width 12 and height 30.
                RectangleF rect2 = location2.PositionIn(rect);
                Location = new Point((int)rect2.X, (int)rect2.Y);
                Width = (int)rect2.Width;
                Height = (int)rect2.Height;
            }
        }
    }
}
