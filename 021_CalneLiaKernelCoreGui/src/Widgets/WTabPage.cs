/*
 * Tab page used by WTab that carries a Properties hashtable, also reachable through Tag, and is
 * kept from taking focus by turning off the Selectable style. On disposal, after the base class
 * has released the page, it lays out once more, then clears and drops the bag and Tag.
 */
using System.Collections;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WTabPage : TabPage, IWidgetComponent
    {
        public WTabPage()
        {
            Properties = new Hashtable();
            Tag = Properties;

            BorderStyle = BorderStyle.None;
            SetStyle(ControlStyles.Selectable, false);
        }

        public WTabPage(Control parent)
            : this()
        {
            Parent = parent;
        }

        public WTabPage(Control parent, string name)
            : this(parent)
        {
            Name = name;
        }

        public Hashtable Properties { get; private set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                PerformLayout();

                if (Properties != null)
                {
                    Properties.Clear();
                    Properties = null;
                }

                Tag = null;
            }
        }

        public void AddControl(Control c)
        {
            Controls.Add(c);
        }
    }
}
