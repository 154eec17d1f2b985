/*
 * A date combo styled for the payroll screens. The constructor sets the button captions, a 1900 to
 * 2100 date range and a binding hook, then applies the shared look. One private routine applies
 * every setting together. It runs from the constructor, from Load and whenever CustomStyle,
 * PickerStyle or Style changes. PickerStyle switches between plain dates and month-and-year entry
 * with spin buttons. CustomStyle chooses a borderless cell look or a read-only label look. OnPaint
 * adds an optional one-pixel border in BorderColor.
 */
using Janus.Windows.CalendarCombo;
using AlteTra.Winforms.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    class PaieCBDate : UbiJanusCalendarCombo
    {
        #region Constructeurs

        public PaieCBDate()
        {
            // A shared static handler watches this control's binding list. Dispose detaches it
            // with a new delegate, which matches because delegates built from the same static
            // method compare equal.
            this.DataBindings.CollectionChanged += new CollectionChangeEventHandler(PaieDataBindingsHelper.CollectionChangedEvent);
            //On traduit les boutons
            this.TodayButtonText = "Aujourd'hui";
            this.NullButtonText = "Aucune";

            //On applique la date minimale et maximale
            this.MinDate = new DateTime(1900, 1, 1);
            this.MaxDate = new DateTime(2100, 12, 31);

            // Load applies the design a second time, after the base class has loaded.
            _designCBDate();
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Chargement de la CBDate
        /// </summary>
        public override void Load()
        {
            base.Load();
            _designCBDate();
        }
        #endregion

        #region Propriétés et styles
        /// <summary>
        /// Matches the 84 × 22 size that the design routine sets on each run.
        /// </summary>
        protected override Size DefaultSize { get { return new Size(84, 22); } }

        private PaieStyle _customStyle = PaieStyle.None;
        /// <summary>
        /// La prorpiété utilisée dans le binding de la TextBox
        /// </summary>
        [Category("Paie Configuration")]
        [Description("Style Paie à appliquer à la TextBox.")]
        [DefaultValue(PaieStyle.None)]
        public PaieStyle CustomStyle
        {
            get { return this._customStyle; }
            // Unlike the other style setters, this one reapplies the design even when the value is
            // unchanged.
            set
            {
                this._customStyle = value;
                _designCBDate();
            }
        }

        /// <summary>
        /// With None the look set earlier in the design routine stays as it is. Cell removes the
        /// border and resizes the font to the cell size. Label is borderless and read-only, on the
        /// parent's background.
        /// </summary>
        public enum PaieStyle
        {
            None,
            Cell,
            Label
        };


        private PaiePickerStyle _pickerStyle = PaiePickerStyle.Date;
        /// <summary>
        /// La prorpiété utilisée dans le binding de la TextBox
        /// </summary>
        [Category("Paie Configuration")]
        [Description("Type de saisie.")]
        [DefaultValue(PaiePickerStyle.Date)]
        public PaiePickerStyle PickerStyle
        {
            get
            {
                return this._pickerStyle;
            }
            set
            {
                if (this._pickerStyle != value)
                {
                    this._pickerStyle = value;
                    _designCBDate();
                }
            }

        }

        /// <summary>
        /// The designer writes PickerStyle only when it differs from Date.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializePickerStyle()
        {
            return this._pickerStyle != PaiePickerStyle.Date;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetPickerStyle()
        {
            this._pickerStyle = PaiePickerStyle.Date;
        }

        public enum PaiePickerStyle
        {
            Date,
            MoisAnnee
        }

        /// <summary>
        /// Starts at CstColors.EmptyColor. OnPaint draws the border only when the colour is not
        /// Color.Empty.
        /// </summary>
        private Color _borderColor = CstColors.EmptyColor;
        [Category("Paie Configuration")]
        [Description("Couleur de la bordure.")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                if (_borderColor != value)
                {
                    _borderColor = value;
                    // Refresh repaints at once, so OnPaint draws the new border without waiting.
                    Refresh();
                }
            }
        }

        /// <summary>
        /// The designer writes the colour only when it differs from CstColors.EmptyColor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBorderColor()
        {
            return (BorderColor != CstColors.EmptyColor);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBorderColor()
        {
            // Going through the property instead of the field repaints the control when the colour
            // actually changes.
            BorderColor = CstColors.EmptyColor;
        }

        private FontStyle _style = FontStyle.Regular;
        /// <summary>
        /// Style de la font
        /// </summary>
        [Category("Paie Configuration")]
        [Description("Style de la font.")]
        [DefaultValue(FontStyle.Regular)]
        public FontStyle Style
        {
            get { return this._style; }
            set
            {
                if (this._style != value)
                {
                    this._style = value;
                    _designCBDate();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeStyle()
        {
            return this._style != FontStyle.Regular;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetStyle()
        {
            // Going through the setter reruns the design routine, so the font loses the extra
            // style.
            this.Style = FontStyle.Regular;
        }
        #endregion

        #region Méthodes de stylage

        /// <summary>
        /// Applique le style Paie et le designe visuel à la CBDate
        /// </summary>
        private void _designCBDate()
        {
            // In the designer nothing is restyled, so the size, colours and fonts chosen there
            // stay visible.
            if (DesignMode)
            {
                return;
            }
            this.VisualStyle = CstDesign.StylePaieCBDate;
            this.Office2007CustomColor = CstColors.Paie_Office2007CustomColor;
            this.Office2007ColorScheme = Office2007ColorScheme.Custom;

            // Each run resets the size to 84 × 22, overwriting any other width or height.
            // MoisAnnee later widens it to 110.
            this.Width = 84;
            this.Height = 22;

            // Only red, green and blue are compared, so alpha is ignored. A fore colour equal to
            // the default in those three parts counts as unset and is replaced by the input
            // colour.
            if (this.ForeColor.R == DefaultForeColor.R &&
                this.ForeColor.G == DefaultForeColor.G &&
                this.ForeColor.B == DefaultForeColor.B)
            {
                this.ForeColor = CstColors.ForeColor_Input;
            }
            #region Gestion du gras et italique et souligné
            // The style is layered on the current font before the Cell branch resizes that font.
            if (this.Style != FontStyle.Regular)
            {
                this.Font = new Font(this.Font, this.Style);
            }
            #endregion
            switch (CustomStyle)
            {
                case PaieStyle.Cell:
                    this.Font = PaieFontHelper.FontResize(this.Font, CstDesign.FontSize_Cell);
                    this.BorderStyle = Janus.Windows.CalendarCombo.BorderStyle.None;
                    break;
                case PaieStyle.Label:
                    // The label look hides the drop-down button and sets ReadOnly, so the date is
                    // shown but can't be edited.
                    this.BackColor = CstColors.GetParentBackColor(this);
                    this.ForeColor = CstColors.TextBoxForeColorLabel;
                    this.BorderStyle = Janus.Windows.CalendarCombo.BorderStyle.None;
                    this.ShowDropDown = false;
                    this.ReadOnly = true;
                    break;
            }

            #region Gestion du style spécifique
            // This runs after the CustomStyle switch, so its ShowDropDown = false and 110-pixel
            // width override earlier settings. The "MMMM yyyy" format shows the full month name
            // followed by the four-digit year.
            if (this.PickerStyle == PaiePickerStyle.MoisAnnee)
            {
                this.CustomFormat = "MMMM yyyy";
                this.DateFormat = DateFormat.Custom;
                this.ShowDropDown = false;
                this.ShowUpDown = true;
                this.Width = 110;
            }
            #endregion
        }
        #endregion

        #region Dessin de la bordure
        
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is drawn after the base paint so it lies on top of it.
            if (this.BorderColor != Color.Empty)
            {
                using (Pen penBorder = new Pen(this.BorderColor, 1))
                {
                    // Width - 1 and Height - 1 keep the right and bottom edges of a 1-pixel pen
                    // inside the control.
                    Rectangle border = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                    e.Graphics.DrawRectangle(penBorder, border);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the binding handler added in the constructor before the base class disposes.
            this.DataBindings.CollectionChanged -= new CollectionChangeEventHandler(PaieDataBindingsHelper.CollectionChangedEvent);
            
            base.Dispose(disposing);
        }
        #endregion
    }
}
