/*
 * A wizard page identified by name that also names the page after it.
 */
using Janus.Windows.UI.Dock;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    public interface IPaieNamedWizardPage : IPaieWizardPage
    {
        string PageName { get; }

        string NextPageName { get; }
    }
}
