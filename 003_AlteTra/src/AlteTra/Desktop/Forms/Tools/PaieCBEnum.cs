/*
 * A drop-down-list combo with auto-complete that selects through its data source, styled for the
 * payroll screens. The private design routine runs from the constructor and again from Load.
 * Outside the designer, it sets the shared visual style and replaces a default fore colour with
 * the input colour. It also installs a fresh input font on every run.
 */
using Janus.Windows.EditControls;
using Janus.Windows.UI;
using AlteTra.Winforms.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    class PaieCBEnum : UbiJanusUIComboBox
    {
        #region Constructeurs
        public PaieCBEnum()
        {
            this.AutoComplete = true;
            this.ComboStyle = ComboStyle.DropDownList;
            this.SelectInDataSource = true;

            _designCBEnum();
        }
        #endregion
        #region Méthodes

        public override void Load()
        {
            base.Load();

            if (this.FieldBinding != null)
            {
                // The bound property is written as soon as the selection changes, instead of on
                // validation.
                this.FieldBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            _designCBEnum();
        }
        #endregion
        #region Design de la CBEnum
        /// <summary>
        /// Applique le style Paie à la CBEnum
        /// </summary>
        private void _designCBEnum()
        {
            if (DesignMode)
            {
                return;
            }

            this.VisualStyle = CstDesign.StylePaieCBEnum;
            this.Office2007CustomColor = CstColors.Paie_Office2007CustomColor;
            this.Office2007ColorScheme = Office2007ColorScheme.Custom;

            #region Gestion des couleurs
            if (this.ForeColor.R == DefaultForeColor.R &&
                this.ForeColor.G == DefaultForeColor.G &&
                this.ForeColor.B == DefaultForeColor.B)
            {
                this.ForeColor = CstColors.ForeColor_Input;
            }
            #endregion

            this.Font = PaieFontHelper.NewPaieFont_Input();
        }
        #endregion
    }
}
