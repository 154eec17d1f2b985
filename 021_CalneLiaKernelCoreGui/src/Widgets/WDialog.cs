using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Window shown as a dialog: centred on its parent, out of the task bar. showMode tells whether
    /// Open shows it modal.
    /// </summary>
    public class WDialog : WWindow
    {
        protected WindowShowMode showMode;

        public WDialog()
        {
            showMode = WindowShowMode.Dialog;
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public WindowShowMode ShowMode
        {
            get { return showMode; }
            set { showMode = value; }
        }

        public override void Open()
        {
            if (showMode == WindowShowMode.Dialog)
                OpenDialog();
            else
                base.Open();
        }
    }
}
