using System.Windows.Forms;

namespace Valdera.Winforms.Controls
{
    public class UbiPanel : Panel
    {
        /// <summary>
        /// Rechargement des contrôles inclues dans le UserControl courant.
        /// </summary>
        public void ReloadControls()
        {
            // Reloads every child control through the shared helper.
            UbiControlHelper.LoadControls(this);
        }

        #region OnControlRemoved

        /// <summary>
        /// Retire les contrôles enlevés du bindingSourceInContainer.
        /// </summary>
        /// <param name="e">Paramêtres de l'évènement.</param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // The base handler runs first, then the removed control is detached from the shared
            // binding layer.
            base.OnControlRemoved(e);

            UbiControlHelper.ClearControls(e.Control);
        }

        #endregion
    }
}
