/*
 * A Janus-based input box that restyles itself with Paie fonts, colours and visual style through
 * _designTextBox, which runs on construction, on Load and whenever CustomStyle or Style is set. It
 * can be linked to a PaieCBListe, registering itself in that list's ListeTextBoxAssociees, or to
 * another PaieTextBox; either link makes it a disabled, borderless box placed 10 pixels right of
 * the linked control. It can draw a one-pixel border in BorderColor. Its mandatory-field message
 * comes from a Paie field descriptor when the bound property has one.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Model.Main.Binding;
using AlteTra.Winforms.Controls;
using Valdera.Winforms.Binding;
using EditBase = Janus.Windows.GridEX.EditControls.EditBase;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// La PaieTextBox possède des prépropriétés graphiques propres à Paie.
    /// </summary>
    internal class PaieTextBox : UbiTextBox
    {
        private PaieCBListe _cbAssocie;
        private PaieTextBox _tbAssocie;
        private PaieStyle   _customStyle;
        private FontStyle _style;
        /// <summary>
        /// Starts at CstColors.EmptyColor, the same value ShouldSerializeBorderColor and
        /// ResetBorderColor compare against.
        /// </summary>
        private Color _borderColor = CstColors.EmptyColor;
        private PaieGenericDataSourceFieldDescriptor _paieFieldDescriptor;

        /// <summary>
        /// Constructeur
        /// </summary>
        public PaieTextBox()
        {
            // Subscribing to the binding collection lets PaieDataBindingsHelper react whenever a
            // binding is added to or removed from this box.
            base.DataBindings.CollectionChanged += PaieDataBindingsHelper.CollectionChangedEvent;
            this.ContextMenuStrip = new ContextMenuStrip();
            this._designTextBox();
        }

        /// <summary>
        /// Permet de donner un look Paie à la TextBox lors du chargement.
        /// </summary>
        public override void Load()
        {
            // Styling runs after base.Load so the Paie look is applied last.
            base.Load();
            this._designTextBox();
        }

        /// <summary>
        /// PaieCBListe associé.
        /// </summary>
        [Category("Paie Configuration")]
        [Description("PaieCBListe associé.")]
        public PaieCBListe CbAssocie
        {
            get
            {
                return _cbAssocie;
            }

            set
            {
                _cbAssocie = value;
                // Skipped in design mode. Setting the same list twice adds this box twice, and
                // switching to null or another list leaves it in the previous list. The setter
                // does not restyle, so the linked layout only appears at the next _designTextBox
                // call.
                if (!this.DesignMode && _cbAssocie != null)
                {
                    _cbAssocie.ListeTextBoxAssociees.Add(this);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeCbAssocie()
        {
            return this.CbAssocie != null;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetCbAssocie()
        {
            this.CbAssocie = null;
        }

        /// <summary>
        /// PaieTextBox associé.
        /// </summary>
        [Category("Paie Configuration")]
        [Description("PaieTextBox associé.")]
        public PaieTextBox TbAssocie
        {
            get
            {
                return _tbAssocie;
            }

            set
            {
                _tbAssocie = value;
            }
        }

        /// <summary>
        /// Propriété à reprendre de la sélection de PaieCBListe.
        /// </summary>
        [Category("Paie Configuration")]
        [Description("Propriété à reprendre de la sélection de PaieCBListe.")]
        public string ProprieteAssociee
        {
            get; set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeProprieteAssociee()
        {
            return this.ProprieteAssociee != null;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetProprieteAssociee()
        {
            this.ProprieteAssociee = null;
        }

        /// <summary>
        /// Set la valeur "item" dans la propriété "ProprieteAssociee".
        /// </summary>
        /// <param name="item">Objet ayant été sélectionné.</param>
        internal void SetValue(object item)
        {
            // Passes the selected item to the two-argument SetValue with ProprieteAssociee as the
            // property name to copy from it.
            this.SetValue(item, this.ProprieteAssociee);
        }

        /// <summary>
        /// Style Paie à appliquer à la TextBox
        /// </summary>
        [Category("Paie Configuration")]
        [DefaultValue(PaieStyle.None)]
        [Description("Style Paie à appliquer à la TextBox.")]
        public PaieStyle CustomStyle
        {
            get
            {
                return _customStyle;
            }

            set
            {
                // There is no equality check, so assigning the same style still reapplies the
                // whole design.
                _customStyle = value;
                this._designTextBox();
            }
        }

        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }

            set
            {
                // Refresh only runs on a real change and forces an immediate repaint so OnPaint
                // draws the new border.
                if (_borderColor != value)
                {
                    _borderColor = value;
                    this.Refresh();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBorderColor()
        {
            return BorderColor != CstColors.EmptyColor;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBorderColor()
        {
            BorderColor = CstColors.EmptyColor;
        }

        public FontStyle Style
        {
            get
            {
                return _style;
            }

            set
            {
                // Unlike CustomStyle, the equality check means an unchanged value does not
                // restyle.
                if (_style != value)
                {
                    _style = value;
                    this._designTextBox();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeStyle()
        {
            return this.Style != FontStyle.Regular;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetStyle()
        {
            this.Style = FontStyle.Regular;
        }

        /// <summary>
        /// Permet de donner un look Paie à la TextBox.
        /// </summary>
        private void _designTextBox()
        {
            if (this.DesignMode)
            {
                return;
            }

            this.VisualStyle = CstDesign.StylePaieTextBox;
            this.Office2007CustomColor = CstColors.Paie_Office2007CustomColor;
            this.Office2007ColorScheme = Office2007ColorScheme.Custom;
            // The size is read before the font is replaced, because NewPaieFont_Input discards it.
            // For example, a box set to 12pt while DefaultFont is smaller gets the Paie font
            // resized back to 12pt.
            var fontSize = this.Font.Size;

            this.Font = PaieFontHelper.NewPaieFont_Input();
            if (fontSize != DefaultFont.Size)
            {
                this.Font = PaieFontHelper.FontResize(this.Font, fontSize);
            }

            // Applied after resizing, so a bold or italic style keeps the resized size.
            if (this.Style != FontStyle.Regular)
            {
                this.Font = new Font(this.Font, this.Style);
            }

            // Only RGB is compared, so any colour matching the default's RGB is treated as
            // uncustomised and replaced, while any other chosen colour is kept.
            if (this.ForeColor.R == DefaultForeColor.R
            && this.ForeColor.G == DefaultForeColor.G
            && this.ForeColor.B == DefaultForeColor.B)
            {
                this.ForeColor = CstColors.ForeColor_Input;
            }

            // None changes nothing here. No case resets ReadOnly, Multiline or Enabled, so going
            // from Label back to None leaves the box read-only.
            switch (this.CustomStyle)
            {
                case PaieStyle.Label:
                case PaieStyle.MultilineLabel:
                    // Both label styles give a read-only, borderless box with its parent's back
                    // colour, so it reads as a label.
                    this.BackColor = CstColors.GetParentBackColor(this);
                    this.ForeColor = CstColors.TextBoxForeColorLabel;
                    this.BorderStyle = Janus.Windows.GridEX.BorderStyle.NoBorder;
                    this.ReadOnly = true;
                    if (this.CustomStyle == PaieStyle.MultilineLabel)
                    {
                        this.Multiline = true;
                    }

                    break;
                // DisabledForeColor copies the current ForeColor, so a disabled ReadOnlyCell keeps
                // its normal text colour instead of greying out.
                case PaieStyle.Cell:
                case PaieStyle.ReadOnlyCell:
                    this.VisualStyle = VisualStyle.ThemedCustom;
                    this.Font = PaieFontHelper.FontResize(this.Font, CstDesign.FontSize_Cell);
                    this.BorderStyle = Janus.Windows.GridEX.BorderStyle.NoBorder;
                    this.DisabledBackColor = CstColors.TableauDisabledCellBackColor;
                    this.DisabledForeColor = this.ForeColor;
                    if (this.CustomStyle == PaieStyle.ReadOnlyCell)
                    {
                        this.Enabled = false;
                    }

                    this.Multiline = true;
                    break;
                // A borderless, read-only, multiline box in the parent's colours, with a vertical
                // scroll bar for long text.
                case PaieStyle.ReadOnlyMemo:
                    this.VisualStyle = VisualStyle.ThemedCustom;
                    this.BorderStyle = Janus.Windows.GridEX.BorderStyle.NoBorder;
                    this.BackColor = CstColors.GetParentBackColor(this);
                    this.DisabledBackColor = CstColors.GetParentBackColor(this);
                    this.DisabledForeColor = this.ForeColor;
                    this.ReadOnly = true;
                    this.Multiline = true;
                    this.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                    break;
            }

            // These checks run after the switch, so they override the style's settings. When
            // CbAssocie.Right is 200, Left becomes 210.
            if (this.CbAssocie != null)
            {
                this.VisualStyle = VisualStyle.ThemedCustom;
                this.BorderStyle = Janus.Windows.GridEX.BorderStyle.NoBorder;
                this.DisabledBackColor = CstColors.GetParentBackColor(this);
                this.DisabledForeColor = this.ForeColor;
                this.Enabled = false;
                this.Left = this.CbAssocie.Right + 10;
            }

            // When both links are set this block runs last, so TbAssocie decides the position.
            if (this.TbAssocie != null)
            {
                this.VisualStyle = VisualStyle.ThemedCustom;
                this.BorderStyle = Janus.Windows.GridEX.BorderStyle.NoBorder;
                this.DisabledBackColor = CstColors.GetParentBackColor(this);
                this.DisabledForeColor = this.ForeColor;
                this.Enabled = false;
                this.Left = this.TbAssocie.Right + 10;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The border is drawn over the base painting, and only when BorderColor is not
            // Color.Empty.
            if (BorderColor != Color.Empty)
            {
                using (Pen borderPen = new Pen(BorderColor, 1))
                {
                    // Width and height are reduced by one because DrawRectangle with a 1-pixel pen
                    // covers the right and bottom edges inclusively. For example, a 100x20 client
                    // area gives a 99x19 rectangle that stays visible.
                    Rectangle rect = new Rectangle(ClientRectangle.X, ClientRectangle.Y,
                        ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                    e.Graphics.DrawRectangle(borderPen, rect);
                }
            }
        }

        public override string MandatoryMessage()
        {
            // A Paie descriptor supplies the message when present; otherwise the base message is
            // used.
            if (PaieFieldDescriptor != null) return PaieFieldDescriptor.MandatoryMessage();

            return base.MandatoryMessage();
        }

        private PaieGenericDataSourceFieldDescriptor PaieFieldDescriptor
        {
            get
            {
                // The lookup is cached. When it returns null or a non-Paie descriptor, the field
                // stays null and the lookup repeats on each access.
                if (_paieFieldDescriptor == null)
                {
                    _paieFieldDescriptor = UbiBoundControlHelper.GetBoundPropertyFieldDescriptor(this) as PaieGenericDataSourceFieldDescriptor;
                }

                return _paieFieldDescriptor;
            }
        }
        
        /// <summary>
        /// Style des PaieTextBox
        /// </summary>
        public enum PaieStyle
        {
            /// <summary>Aucun style.</summary>
            None,

            /// <summary>Style d'un label.</summary>
            Label,

            /// <summary>Style d'un label multilignes.</summary>
            MultilineLabel,

            /// <summary>Style d'une cellule de grille utilisant une TextBox.</summary>
            Cell,

            /// <summary>Style d'une cellule de grille lecture seule utilisant une TextBox.</summary>
            ReadOnlyCell,

            /// <summary>Style d'un mémo en lecture seule.</summary>
            ReadOnlyMemo
        }
    }
}
