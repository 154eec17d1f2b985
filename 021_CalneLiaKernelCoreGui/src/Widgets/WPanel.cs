using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Panel drawn by the renderer of the application, with the property bag and relative
    /// positioning of the other widgets.
    /// </summary>
    public class WPanel : PanelEx, IWidgetControl
    {
        private WLocation location2;

        public WPanel()
        {
            Properties = new Hashtable();
            Tag = Properties;
        }

        /// <summary>
        /// A panel added to the controls of its parent.
        /// </summary>
        public WPanel(Control parent)
            : this()
        {
            parent.Controls.Add(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties { get; private set; }

        /// <summary>
        /// Whether the tool tips of the child widgets are shown.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowToolTip { get; set; } = true;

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

        /// <summary>
        /// Does nothing while location2 is unset; coordinates are truncated, not rounded.
        /// </summary>
        public virtual void ResizeIn(Rectangle rect)
        {
            if (location2 != null)
            {
                RectangleF rect2 = location2.PositionIn(rect);
                Location = new Point((int)rect2.X, (int)rect2.Y);
                Width = (int)rect2.Width;
                Height = (int)rect2.Height;
            }
        }
    }
}
