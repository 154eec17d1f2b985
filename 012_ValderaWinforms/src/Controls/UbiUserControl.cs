using System.Collections.Generic;
using System.Windows.Forms;
using Valdera.Winforms.Binding;

namespace Valdera.Winforms.Controls
{
    /// <summary>
    /// Composant utilisateur personnalisé pour les winforms.
    /// </summary>
    public class UbiUserControl : UserControl, IBindingSourceContainer
    {
        #region BindingSourcesList

        /// <summary>
        /// Représente la liste des objets BindingSource contenant des objets lié.
        /// </summary>
        /// <remarks>
        /// Implicite Membre de l'interface IBindingSourceContainer (IBSC).
        /// </remarks>
        private List<UbiBindingSource> _bindingSourcesList = new List<UbiBindingSource>();

        /// <summary>
        /// Représente la liste des objets BindingSource contenant des objets lié.
        /// </summary>
        /// <remarks>
        /// Implicite Membre de l'interface IBindingSourceContainer (IBSC).
        /// </remarks>
        List<UbiBindingSource> IBindingSourceContainer.BindingSourcesList
        {
            // The same list instance is returned each time, so callers that add or remove entries
            // change this container's state directly.
            get { return _bindingSourcesList; }
        }

        #endregion

        #region Méthodes de chargement et de rechargement des contrôles inclues
        /// <summary>
        /// Initialisation des contrôles inclus au Form courant.
        /// </summary>
        public virtual void Init()
        {
        }
        
        /// <summary>
        /// Chargements initiaux des contrôles inclus au UserControl courant.
        /// </summary>
        public virtual void LoadControls()
        {
        }

        /// <summary>
        /// Rechargement des contrôles inclues dans le UserControl courant.
        /// </summary>
        public void ReloadControls()
        {
            // Unlike LoadControls, which does nothing unless overridden, this always reloads
            // through the shared helper.
            UbiControlHelper.LoadControls(this);
        }
        #endregion

        #region OnControlRemoved
        
        /// <summary>
        /// Retire les contrôles enlevés du bindingSourceInContainer.
        /// </summary>
        /// <param name="e">Paramêtres de l'évènement.</param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);

            // The removed control is detached from the binding layer after the base handler has
            // run.
            UbiControlHelper.ClearControls(e.Control);
        }

        #endregion
    }
}
