using System.Collections.Generic;
using System.Windows.Forms;

using Sage.Common.Tools;

using Valdera.Kernel.DataBinding;
using Valdera.Winforms;
using Valdera.Winforms.Binding;
using Valdera.Winforms.Controls;

namespace AlteTra.Winforms.Controls
{
    /// <summary>
    /// Composant Usercontrol Ubiquis.
    /// </summary>
    public class UbiUserControl : UserControl, IBindingSourceContainer
    {
        /// <summary>
        /// Binding sources owned by this user control.
        /// </summary>
        List<UbiBindingSource> IBindingSourceContainer.BindingSourcesList
        {
            get;
        } = new List<UbiBindingSource>();

        #region Iinitializing

        /// <summary>
        /// Hook for derived controls; empty by default.
        /// </summary>
        public virtual void Init()
        {

        }

        public virtual void LoadControls()
        {
        }
        #endregion

        /// <summary>
        /// Reloads all controls
        /// </summary>
        /// <remarks>
        /// Resets bindings on all controls linked to binding sources used by controls 
        /// contained in this usercontrol 
        /// </remarks>
        public void ReloadControls()
        {
            // Reloads every Ubi control inside this user control, resetting the bindings linked to
            // their binding sources.
            UbiControlHelper.LoadControls(this);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // The base handler runs first, then the removed control is cleared so that it releases
            // its binding links.
            base.OnControlRemoved(e);

            UbiControlHelper.ClearControls(e.Control);
        }
    }
}
