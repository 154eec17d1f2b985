namespace AlteTra.Desktop.Forms.Tools
{
    using AlteTra.Winforms.Controls;
    using System.Windows.Forms;

    /// <summary>
    /// Le PaieRadioButton possède des prépropriétés graphiques propres à Paie.
    /// </summary>
    internal class PaieRadioButton : UbiRadioButton
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public PaieRadioButton() : base()
        {
            this._designRadioButton();
        }

        /// <summary>
        /// Permet de donner un look Paie au RadioButton lors du chargement
        /// </summary>
        public override void Load()
        {
            base.Load();
            // The bound value is written to the data source as soon as the selection changes,
            // instead of waiting for validation.
            if (FieldBinding != null)
            {
                FieldBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            // The look is applied again after base.Load and the binding setup.
            this._designRadioButton();
        }
            
        /// <summary>
        /// Permet de donner un look Paie au RadioButton.
        /// </summary>
        private void _designRadioButton()
        {
            if (this.DesignMode)
            {
                return;
            }
                
            this.Font = PaieFontHelper.NewPaieFont_Label();
            this.ForeColor = CstColors.ForeColor_Label;
        }
    }
}
