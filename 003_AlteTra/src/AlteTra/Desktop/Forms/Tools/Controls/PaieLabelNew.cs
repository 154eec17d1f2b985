namespace AlteTra.Desktop.Forms.Tools.Controls
{
    using AlteTra.Winforms.Controls;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Label of the newer forms. CustomStyle gives it the Paie look of a plain label, of a grid
    /// header cell, of a heading or of a collapsible panel title; None and Custom keep the font and
    /// colour that the form sets.
    /// </summary>
    internal class PaieLabelNew : UbiLabel
    {
        private PaieStyle _customStyle;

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
        /// The designer writes Font and ForeColor after CustomStyle, so the values it keeps win
        /// over the style's.
        /// </summary>
        private void _designLabel()
        {
            if (this.DesignMode)
            {
                return;
            }

            switch (this.CustomStyle)
            {
                case PaieStyle.Label:
                    this.ForeColor = CstColors.ForeColor_Label;
                    this.Font = PaieFontHelper.NewPaieFont_Label();
                    break;
                case PaieStyle.CellEntete:
                    this.ForeColor = CstColors.TableauEnteteForeColor;
                    this.Font = PaieFontHelper.NewPaieFont_Label(FontStyle.Bold);
                    break;
                case PaieStyle.TitreEntete:
                    this.ForeColor = CstColors.PaieCollapsiblePanel_Titre_ForeColor;
                    this.Font = PaieFontHelper.NewPaieFont_TitreFenetre();
                    break;
                case PaieStyle.LikeCollapsiblePanelTitle:
                    this.ForeColor = CstColors.PaieCollapsiblePanel_Titre_ForeColor;
                    this.Font = PaieFontHelper.NewPaieFont_TitreCollapsiblePanel();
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

            /// <summary>Style d'une cellule d'en-tête de tableau.</summary>
            CellEntete,

            /// <summary>Style d'un titre d'en-tête.</summary>
            TitreEntete,

            /// <summary>Style du titre d'un panneau repliable.</summary>
            LikeCollapsiblePanelTitle,

            /// <summary>Style propre au formulaire.</summary>
            Custom
        }
    }
}
