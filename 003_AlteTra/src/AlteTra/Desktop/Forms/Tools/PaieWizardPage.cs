/*
 * Tab page tagged with a string key that PaieWizard uses to find its content.
 */
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    internal class PaieWizardPage : TabPage
    {
        public PaieWizardPage(string key)
        {
            Key = key;
        }

        public string Key
        {
            get;
            private set;
        }
    }
}
