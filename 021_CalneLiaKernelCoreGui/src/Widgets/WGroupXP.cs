using System.Collections;
using System.ComponentModel;
using System.Drawing;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Expandable (and optionally checkable) group box, with the property bag and relative
    /// positioning of the other widgets.
    /// </summary>
    public class WGroupXP : GroupBoxExp, IWidgetControl
    {
        private WLocation location2;

        public WGroupXP()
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
        /// The states the header cycles through; besides the lists of states of the group box,
        /// DontExpand keeps the group open, Expandable lets it close, ExpandAll gives it every
        /// state.
        /// </summary>
        public new ExpandStates ExpandStates
        {
            get { return base.ExpandStates; }
            set
            {
                switch (value)
                {
                    case ExpandStates.DontExpand:
                        base.ExpandStates = ExpandStates.Expanded;
                        break;
                    case ExpandStates.Expandable:
                        base.ExpandStates = ExpandStates.Collapsed_Expanded;
                        break;
                    case ExpandStates.ExpandAll:
                        base.ExpandStates = ExpandStates.Collapsed_Intermediate_Expanded;
                        break;
                    default:
                        base.ExpandStates = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Opens or closes the group.
        /// </summary>
        public void SetExpanded(bool expanded)
        {
            SetState(expanded ? ExpandState.Expanded : ExpandState.Collapsed);
        }

        public void SetChecked(bool isChecked)
        {
            Checked = isChecked;
        }
    }
}
