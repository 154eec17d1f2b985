using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Represents a text and image portion of a WStatusBar.
    /// </summary>
    public class WStatusBarLabel : ToolStripStatusLabel, IWidgetComponent
    {
        public WStatusBarLabel()
        {
            Properties = new Hashtable();
            // The same Hashtable serves as both Properties and Tag; replacing Tag breaks that
            // link.
            this.Tag = Properties;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary> Gets or sets a HashTable object which object the associated control class. The Designer cannot serialize the values of the Hashtable object.</summary>
        public Hashtable Properties { get; private set; }


        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Replace tab for four spaces
                base.Text = value != null ? value.Replace("\t", "    ") : null;
                // The owning strip is refreshed so that the new text is laid out and drawn at
                // once; with no parent yet, only the text is stored.
                ToolStrip parent = GetCurrentParent();
                if (parent != null)
                {
                    parent.Refresh();
                }
            }
        }


    }
}
