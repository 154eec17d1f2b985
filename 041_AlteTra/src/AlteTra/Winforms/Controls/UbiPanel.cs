using System.Windows.Forms;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// Panel spécifique Ubiquis
    /// </summary>
    public class UbiPanel : Panel
    {
        /// <summary>
        /// Recharge les controls dans le panel.
        /// </summary>
        /// <remarks>
        /// Reset les binding des controls liés aux binding sources des controls contenus dans ce panel 
        /// </remarks>
        public void ReloadControls()
        {
            // Reloads every Ubi control inside this panel, resetting the bindings linked to their
            // binding sources.
            UbiControlHelper.LoadControls(this);
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // The base handler runs first, so the control is already detached when it is cleared.
            base.OnControlRemoved(e);

            // Clears the removed control and its children so that they release their binding
            // links.
            UbiControlHelper.ClearControls(e.Control);
        }

    }
}
