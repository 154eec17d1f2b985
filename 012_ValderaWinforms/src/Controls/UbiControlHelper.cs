using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Drawing.Design;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.CalendarCombo;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Domains.Validators;
using Valdera.Winforms.Binding;

namespace Valdera.Winforms.Controls
{
    /// <summary>
    /// Méthodes utilisées par les UbiControls
    /// </summary>
    public static class UbiControlHelper
    {
        /// <summary>
        /// Null when the control is not on a form, or when that form is not a UbiForm.
        /// </summary>
        internal static UbiForm GetParentForm(IUbiControl ubiControl)
        {
            Form f = ((Control)ubiControl).FindForm();
            if (f is UbiForm)
            {
                return (UbiForm)f;
            }
            return null;
        }
        /// <summary>
        /// Chargement standard des contrôles basés sur IUbiControl.
        /// </summary>
        /// <param name="ubiControl"></param>
        internal static void Load(IUbiControl ubiControl)
        {
            // No load in design mode
            if (ubiControl.UbiDesignMode)
            {
                // Runtime setup is skipped in the designer. Callers such as Load still raise
                // AfterLoad afterwards.
                return;
            }
            // Every IUbiControl passed here must be a Control, or this cast throws
            // InvalidCastException.
            Control control = (Control)ubiControl;
            // Default status for Enable and CausesValidation
            UbiUIRulesHelper.SetControlEnabledStatus(control);
            UbiUIRulesHelper.SetControlCausesValidationStatus(control);
            // Specific control status
            UbiUIRulesHelper.SetControlSpecificStatus(control);
            // Enum datasource
            UbiBindingSourceHelper.SetEnumDataSource(control);
            // Add validators to form
            UbiValidatorsHelper.AddControlValidation(control);
            // Tool tip
            UbiToolTipHelper.SetControlToolTip(control);
            // Mandatory
            UbiStyleHelper.SetMandatoryStyle(control);
        }
        /// <summary>
        /// Mandatory initialisation method (callable at any time as soon as a control has been initialised through InitializeComponent methods).
        /// </summary>
        /// <param name="control"></param>
        private static void _initControl(Control control)
        {
            // Both checks run independently, so a control that is both an IUbiControl and a
            // UbiUserControl gets both Init calls.
            IUbiControl ubiControl = control as IUbiControl;
            if (ubiControl != null)
            {
                ubiControl.Init();
            }
            UbiUserControl uubiControl = control as UbiUserControl;
            if (uubiControl != null)
            {
                uubiControl.Init();
            }
        }

        /// <summary>
        /// Step 1 of form and user controls initialisation (to be called by the form).
        /// </summary>
        public static void InitControls(Control control)
        {
            // Depth-first, parent before children. This must run before LoadControls because the
            // binding Format and Parse handlers are attached in Init.
            _initControl(control);
            foreach (Control ctrl in control.Controls)
            {
                InitControls(ctrl);
            }
        }

        /// <summary>
        /// Mandatory load method (callable as soon as Form.OnLoad has been called).
        /// </summary>
        /// <param name="control"></param>
        private static void _loadControl(Control control)
        {
            IUbiControl ubiControl = control as IUbiControl;
            if (ubiControl != null)
            {
                // Hidden controls other than UbiButton skip Load, so this pass applies no rules,
                // validators or styles to them.
                if (control.Visible || control is UbiButton) // Visible or... we need to do fewer checks!
                {
                    ubiControl.Load();
                }
            }
            UbiUserControl uubiControl = control as UbiUserControl;
            if (uubiControl != null)
            {
                uubiControl.LoadControls();
            }
        }

        /// <summary>
        /// Step 2 of form and user controls initialisation (to be called by the form in its Load event).
        /// </summary>
        internal static void LoadControls(Control control)
        {
            // Depth-first, parent before children, and intended for the form's Load event once
            // InitControls has run.
            _loadControl(control);
            foreach (Control ctrl in control.Controls)
            {
                LoadControls(ctrl);
            }
        }

        private static void _clearControl(Control control)
        {
            IUbiControl ubiControl = control as IUbiControl;
            if (ubiControl != null)
            {
                UbiValidatorsHelper.RemoveValidators(ubiControl);
            }
        }
        /// <summary>
        /// Removes all control validation (to be run after clearing a validation in ValidateField or movic form validation to another).
        /// </summary>
        public static void ClearControls(Control control)
        {
            // Walks the whole tree and removes validators from every IUbiControl found.
            _clearControl(control);
            foreach (Control ctrl in control.Controls)
            {
                ClearControls(ctrl);
            }
        }
    }
}
