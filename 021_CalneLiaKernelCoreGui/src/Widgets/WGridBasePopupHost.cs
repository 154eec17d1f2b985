/*
 * Builds a drop-down that holds this control, so showing Popup shows the host. Setting
 * CurrentPopupControl stores it and then calls an overridable hook. PopupClientArea, Status and
 * FocusEnd are virtual members that subclasses override; here they return the host itself or do
 * nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Drop-down host of the grid popups (filters, editors): the popup control shown goes in
    /// PopupClientArea, and Popup is the drop-down holding the host.
    /// </summary>
    public class WGridBasePopupHost : UserControl
    {
        private WGridPopupControl currentPopupControl;

        public WGridBasePopupHost()
        {
            Popup = new ToolStripDropDown { Padding = Padding.Empty };
            // Padding and margin are emptied so the drop-down frames the host with no gap.
            Popup.Items.Add(new ToolStripControlHost(this) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false });
        }

        public ToolStripDropDown Popup { get; private set; }

        public WGridPopupControl CurrentPopupControl
        {
            get { return currentPopupControl; }
            set
            {
                // The field is set before the hook runs, so overrides see the new control. The
                // hook also runs when the same control is assigned again.
                currentPopupControl = value;
                OnCurrentPopupControlChanged();
            }
        }

        public virtual Control PopupClientArea
        {
            get { return this; }
        }

        protected virtual void OnCurrentPopupControlChanged()
        {
        }

        public virtual void Status(string text)
        {
        }

        public virtual void Status(string text, Color foreColor)
        {
        }

        public virtual void FocusEnd()
        {
        }
    }
}
