/*
 * Shows a popup control next to a grid cell and passes the popup host's closing and closed events
 * on to that control. Show builds one WGridPopupEventArgs and lets the control cancel in Init. If
 * not cancelled, it places and opens the host's Popup and keeps the args in current. The two event
 * handlers read current, so only a popup opened through Show gets Closing, ClosingCompleted,
 * Closed and ClosedCompleted, in that order.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Opens a popup control under (or over) a grid cell in a popup host and relays the popup
    /// events to the control.
    /// </summary>
    public class WGridPopupManager
    {
        /// <summary>
        /// The args of the open popup, or null. Set only after Init accepts the show, and cleared
        /// when the popup closes.
        /// </summary>
        private WGridPopupEventArgs current;

        public WGridPopupManager(DataGridView grid, WGridBasePopupHost popupHost)
        {
            Grid = grid;
            PopupHost = popupHost;
            // The handlers ignore these events while current is null, so closes of popups not
            // opened by Show pass untouched.
            PopupHost.Popup.Closing += Popup_Closing;
            PopupHost.Popup.Closed += Popup_Closed;
        }

        public DataGridView Grid { get; private set; }

        public WGridBasePopupHost PopupHost { get; private set; }

        /// <summary>
        /// Shows the control for the cell unless a PopupInitializing handler cancels; returns
        /// whether it opened.
        /// </summary>
        public bool Show(WGridPopupControl control, DataGridViewCell cell)
        {
            var e = new WGridPopupEventArgs(cell) { PopupControl = control };
            // Init may set e.Cancel. Returning here, before current or the host is touched, leaves
            // any popup already open as it was.
            control.Init(this, PopupHost, e);
            if (e.Cancel)
                return false;

            current = e;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            PopupHost.CurrentPopupControl = control;

            Rectangle cellRect = Grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
            // Coordinates are in the grid's client space, which Popup.Show(Grid, ...) takes.
            // Example: a cell from x 100 to 180 and a host 200 wide. Right puts the popup's left
            // edge at 100; any other alignment lines its right edge up with the cell's, x = 180 -
            // 200 = -20.
            int x = control.VFilterAlignment == VPopupAlignment.Right ? cellRect.Left : cellRect.Right - PopupHost.Width;
            // Example: a cell with top 40 and bottom 60 and a host 150 high. Bottom gives y = 60,
            // just below the cell; any other value gives y = 40 - 150 = -110, so the popup ends at
            // the cell's top.
            int y = control.HFilterAlignment == HPopupAlignment.Bottom ? cellRect.Bottom : cellRect.Top - PopupHost.Height;
            control.Active = true;
            PopupHost.Popup.Show(Grid, new Point(x, y));
            control.Opened(e);
            return true;
        }

        public void Close()
        {
            PopupHost.Popup.Close();
        }

        private void Popup_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (current == null) return;
            // Reset so that a refusal from an earlier closing attempt does not carry into this
            // one. The control must set Cancel again to keep the popup open.
            current.Cancel = false;
            current.PopupControl.Closing(current);
            e.Cancel = current.Cancel;
            if (!e.Cancel)
                current.PopupControl.ClosingCompleted(current);
        }

        private void Popup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (current == null) return;
            // current is cleared before the control's callbacks run. A Closed raised again
            // meanwhile then returns early, and a Show called from a callback keeps its new args.
            WGridPopupEventArgs args = current;
            current = null;
            args.PopupControl.Active = false;
            args.PopupControl.Closed(args);
            args.PopupControl.ClosedCompleted(args);
        }
    }
}
