namespace AlteTra.Desktop.Forms.Tools
{
    using AlteTra.Winforms.Controls;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Le PaieLabel possède des prépropriétés graphiques propres à Paie.
    /// </summary>
    internal class PaieLabel : UbiLabel
    {
        /// <summary>
        /// Apart from None, Label, Titre and SousTitre, a value here gets only the base look set at
        /// the top of _designLabel.
        /// </summary>
        private PaieStyle _customStyle;
        /// <summary>
        /// Constructeur
        /// </summary>
        public PaieLabel()
        {
            // In the constructor CustomStyle is still None, so only the base Paie font and colour
            // apply; the CustomStyle setter applies the style again when one is set.
            this._designLabel();
        }
        
        [Category("Paie Configuration")]
        [DefaultValue(PaieStyle.None)]
        [Description("Style Paie à appliquer au label.")]
        public PaieStyle CustomStyle
        {
            get
            {
                return _customStyle;
            }

            set
            {
                _customStyle = value;
                this._designLabel();
            }
        }
        
        /// <summary>
        /// Permet de donner un look Paie au label.
        /// </summary>
        private void _designLabel()
        {
            // In the forms designer nothing is applied, so the designer shows and keeps the
            // label's own font and colour.
            if (this.DesignMode)
            {
                return;
            }

            // The base font and colour are set before the switch, so moving back to None drops the
            // bold font and title colour of an earlier style.
            this.ForeColor = CstColors.ForeColor_Label;
            this.Font = PaieFontHelper.NewPaieFont_Label();
            switch (this.CustomStyle)
            {
                case PaieStyle.Label:
                    this.ForeColor = CstColors.LabelColor;
                    break;
                case PaieStyle.Titre:
                    this.ForeColor = CstColors.TitreColor;
                    // Titre and SousTitre currently produce the same look: title colour and bold
                    // Paie label font.
                    this.Font = new Font(this.Font, FontStyle.Bold);
                    break;
                case PaieStyle.SousTitre:
                    this.ForeColor = CstColors.TitreColor;
                    this.Font = new Font(this.Font, FontStyle.Bold);
                    break;
            }
        }

        /// <summary>
        /// Style du label.
        /// </summary>
        public enum PaieStyle
        {
            /// <summary>Aucun style.</summary>
            None,

            /// <summary>Style d'un label simple.</summary>
            Label,

            /// <summary>Style d'un label de titre.</summary>
            Titre,

            /// <summary>Style d'un label de sous-titre.</summary>
            SousTitre
        }
    }
}
