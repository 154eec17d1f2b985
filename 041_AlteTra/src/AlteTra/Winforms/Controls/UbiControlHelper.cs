using System.Windows.Forms;
using Valdera.Winforms.Binding;

namespace AlteTra.Winforms.Controls
{
    // Helper des controles héritant du controle abstrait (IUbiControl)
    // 
    //  - On fait une factorisation à deux niveau afin de s'occuper de la
    //    composition parent\enfant.
    public static class UbiControlHelper
    {
        #region specific methods

        /// <summary>
        /// Null while the control is not on a form, or when its form is not a UbiForm.
        /// </summary>
        internal static UbiForm GetParentForm(IUbiControl ubiControl)
        {
            return ((Control)ubiControl).FindForm() as UbiForm;
        }

        #endregion

        #region Shared methods (with friendly access (appel via le form))

        // Load = charge le controle au moment du load du form parent
        internal static void Load(IUbiControl ubiControl)
        {
            // Si on n'est pas en mode conception
            if (ubiControl.UbiDesignMode)
                return;

            // On s'assure que les controles masqués ne soient pas activés
            var control = (Control)ubiControl;
            // This runs only for controls that passed the visibility filter in _loadControl.
            UbiUIRulesHelper.SetControlEnabledStatus(control);

            // Si l'attribut ValidateOnChange est utilisé, il faut analyser son contenu pour définir 
            // le comportement à avoir si le control est en erreur.
            UbiUIRulesHelper.SetControlCausesValidationStatus(control);

            // Chargement des rules pour le control courant
            UbiUIRulesHelper.SetControlSpecificStatus(control);

            UbiBindingSourceHelper.SetEnumDataSource(control);

            // Implementation des validateurs pour le control courant (et initialization)
            UbiValidatorsHelper.AddControlValidation(control);

            // Positionnement des ressources de style (style pour les champs obligatoires...)
            UbiStyleHelper.SetMandatoryStyle(control);
        }

        // Lancement de l'initialisation des controles sur le form
        private static void _initControl(Control control)
        {
            (control as IUbiControl)?.Init();
            (control as UbiUserControl)?.Init();
        }

        /// <summary>
        /// Parent before children over the whole tree. A control that is both an IUbiControl and a
        /// UbiUserControl gets both Init calls.
        /// </summary>
        public static void InitControls(Control control)
        {
            _initControl(control);

            foreach (Control inner in control.Controls)
            {
                InitControls(inner);
            }
        }


        // Lancement du load des controles sur le form
        private static void _loadControl(Control control)
        {
            // Hidden controls are skipped, except buttons. User controls load their content
            // whatever their visibility, and LoadControls still visits children of hidden parents.
            var ubiControl = control as IUbiControl;
            // Il faut que l'objet soit visible
            if (ubiControl != null && (control.Visible || control is UbiButton))
                // On charge les "rules", les "validators", etc..
                ubiControl.Load();
            (control as UbiUserControl)?.LoadControls();
        }

        internal static void LoadControls(Control control)
        {
            _loadControl(control);

            foreach (Control inner in control.Controls)
            {
                LoadControls(inner);
            }
        }


        // clear des validators sur les controles concernés
        private static void _clearControl(Control control)
        {
            // Validators are removed for every IUbiControl in the tree, visible or not.
            var ubiControl = control as IUbiControl;
            if (ubiControl != null)
                UbiValidatorsHelper.RemoveValidators(ubiControl);
        }

        public static void ClearControls(Control control)
        {
            _clearControl(control);

            foreach (Control inner in control.Controls)
            {
                ClearControls(inner);
            }
        }
        #endregion
    }
}
