/*
 * ToolStripButton created by WToolBar.AddButton, carrying a Properties hashtable that is also
 * stored in Tag so code holding only the item can reach it.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WToolBarButton : ToolStripButton, IWidgetComponent
    {
        public WToolBarButton()
        {
            Properties = new Hashtable();
            Tag = Properties;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties { get; private set; }
    }
}
