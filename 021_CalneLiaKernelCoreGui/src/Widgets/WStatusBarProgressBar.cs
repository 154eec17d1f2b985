using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>Represents a Windows progress bar control that is displayed on WStatusBar object.</summary>
    public class WStatusBarProgressBar : ToolStripProgressBar, IWidgetComponent
    {
        /// <summary>Initializes a new instance of the WStatusBarProgressBar class.</summary>
        public WStatusBarProgressBar()
        {
            Properties = new Hashtable();
            // The same Hashtable serves as both Properties and Tag, as in the other status bar
            // items.
            this.Tag = Properties;
            // The bar starts hidden; the hosted ProgressBar must be set visible before any
            // progress is shown.
            this.ProgressBar.Visible = false;
        }

        /// <summary>Gets or sets a HashTable object which object the associated control class. The Designer cannot serialize the values of the Hashtable object.</summary>
        public Hashtable Properties { get; private set; }

    }

}
