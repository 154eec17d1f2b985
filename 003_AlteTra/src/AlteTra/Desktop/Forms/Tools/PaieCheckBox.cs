/*
 * Check box that applies the payroll label font and label fore color at construction and again on
 * Load, except in design mode, and makes its field binding push to the data source on every
 * property change.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    ///     Represente la CheckBox standard de l'UI paie .
    ///     -> label associé à la CheckBox
    /// </summary>
    internal class PaieCheckBox : UbiCheckBox
    {
        public PaieCheckBox()
        {
            _designCheckBox();
        }
        public override void Load()
        {
            base.Load();
            // FieldBinding may be null when no field is bound; only the styling then runs.
            if (FieldBinding != null)
            {
                FieldBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            _designCheckBox();
        }
        private void _designCheckBox()
        {
            if (DesignMode)
                return;
            // Font
            Font = PaieFontHelper.NewPaieFont_Label();
            // ForeColor
            ForeColor = CstColors.ForeColor_Label;
            
        }
    }
}
