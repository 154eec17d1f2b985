using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Split container, with the property bag and relative positioning of the other widgets; it raises SplitterMoved only when RaiseSplitterMovedEvent is set.
    /// </summary>
    public class WSplitContainer : SplitContainer, IWidgetControl
    {
        private WLocation location2;

        public WSplitContainer()
        {
            Properties = new Hashtable();
            Tag = Properties;
            base.SplitterMoved += OnBaseSplitterMoved;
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

        /// <summary>
        /// Whether the moves of the splitter are told through SplitterMoved.
        /// </summary>
        [DefaultValue(false)]
        public bool RaiseSplitterMovedEvent { get; set; }

        private SplitterEventHandler splitterMoved;

        /// <summary>
        /// Told of the moves of the splitter while RaiseSplitterMovedEvent is set.
        /// </summary>
        public new event SplitterEventHandler SplitterMoved
        {
            add { splitterMoved += value; }
            remove { splitterMoved -= value; }
        }

        private void OnBaseSplitterMoved(object sender, SplitterEventArgs e)
        {
            if (RaiseSplitterMovedEvent)
                splitterMoved?.Invoke(this, e);
        }

        /// <summary>
        /// Moves the splitter there when both panels keep their minimum size; leaves it otherwise.
        /// </summary>
        public void SetSplitterDistance(int distance)
        {
            int size = Orientation == Orientation.Vertical ? ClientSize.Width : ClientSize.Height;
            if (distance >= Panel1MinSize && distance <= size - Panel2MinSize - SplitterWidth)
                SplitterDistance = distance;
        }
    }
}
