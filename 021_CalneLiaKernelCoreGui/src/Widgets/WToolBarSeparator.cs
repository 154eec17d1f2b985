/*
 * Separator item added by WToolBar.AddSeparator, carrying a Properties hashtable also stored in
 * Tag; AddSeparator checks for this type to avoid two separators in a row.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WToolBarSeparator : ToolStripSeparator, IWidgetComponent
    {
        public WToolBarSeparator()
        {
            Properties = new Hashtable();
            Tag = Properties;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties { get; private set; }
    }
}
