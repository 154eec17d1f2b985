/*
 * Lays out a window template with a title strip above a main area that holds the content and
 * action panels. The constructor builds the controls, then styles the title through
 * `_designTitre`, which `ShowHeader` calls again whenever its value changes. Setting `Titre`
 * changes the label text and resizes it to the title panel's width.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Template de fenêtre
    /// </summary>
    internal partial class PaieFenetre : PaieForm
    {
        /// <summary>
        /// Titre de la fenêtre
        /// </summary>
        [Category("Paie Configuration"), DefaultValue("")]
        [Description("Titre de la fenêtre.")]
        public string Titre
        {
            get { return _lbTitre.Text; }
            set
            {
                _lbTitre.Text = value;
                // Resizes the label on each title change, as well as on panel resize, so its width
                // tracks the title panel.
                _setTitreWidth();
            }
        }
        
        /// <summary>
        /// Affiche le titre de la fenêtre
        /// </summary>
        [Category("Paie Configuration"), DefaultValue(true)]
        [Description("Afficher le titre de la fenêtre.")]
        public bool ShowHeader
        {
            get { return _showHeader; }
            set
            {
                // Only redesigns on a real change, since hiding the header shrinks the form's
                // Height by 55 on every call.
                if (_showHeader != value)
                {
                    _showHeader = value;
                    _designTitre();
                }
            }
        }

        /// <summary>
        /// Not serialized if checked
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeShowHeader()
        {
            // Serialized only when false, the value that differs from the default of true.
            return !ShowHeader;
        }
        /// <summary>
        /// Reset property with default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetShowHeader()
        {
            ShowHeader = true;
        }


        private bool _showHeader = true;

        /// <summary>
        /// Chains to the public constructor with a null owner.
        /// </summary>
        private PaieFenetre()
            : this(null)
        { }

        /// <summary>
        /// Constructeur standard
        /// </summary>
        public PaieFenetre(PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because `_designTitre` uses `_pnTitre`, `_lbTitre`
            // and `_pnMain`, which are created there.
            _designTitre();


            _pnMain.GradientStartColor = CstColors.FondFenetre_GradientStartColor;
            _pnMain.GradientEndColor = CstColors.FondFenetre_GradientEndColor;
            _pnMain.GradientMode = LinearGradientMode.Vertical;

            PnActions.BackColor = CstDesign.StyleDLS ? System.Drawing.Color.White : System.Drawing.Color.Transparent;
            // Replaces the designer height of 100 with 50.
            PnActions.Height = 50;
            PnContenu.BackColor = CstDesign.StyleDLS ? System.Drawing.Color.White : System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Fixe la largeur du titre
        /// </summary>
        private void _setTitreWidth()
        {
            // Keeps 200 pixels free on the right. For example, a 674-pixel panel gives a 474-pixel
            // label.
            _lbTitre.Width = _pnTitre.Width - 200;
        }

        // Resize du titre
        private void _pnTitre_Resize(object sender, EventArgs e)
        {
            _setTitreWidth();
        }

        /// <summary>
        /// Affiche / masque le titre, le type de fond, etc... => Ne change pas la déscription
        /// </summary>
        private void _designTitre()
        {
            if (ShowHeader)
            {
                _pnTitre.Height = 60;
                // The Baboo brand gets a vertical gradient from grey to white. Other brands get a
                // flat colour with an image aligned top-right.
                if (AlteTra.Desktop.Main.PaieSettings.Marque == AlteTra.Orchestra.Model.Administration.TypeMarque.Baboo)
                {
                    // Gradient Vertical barre grisée
                    _pnTitre.GradientStartColor = CstColors.TitreFenetreSimple_BackColor;
                    _pnTitre.GradientEndColor = System.Drawing.Color.White;
                    _pnTitre.GradientMode = LinearGradientMode.Vertical;
                }
                else
                {
                    // Image en haut à droite de la meme couleur que la barre grisée
                    _pnTitre.BackColor = CstColors.TitreFenetreSimple_BackColor;
                    _pnTitre.BkgImage = CstImages.Bkg_TitreFenetre;
                    _pnTitre.BkgImageAlignment = System.Drawing.ContentAlignment.TopRight;

                    // PE SB PMEiéme
                    if (AlteTra.Desktop.Main.PaieSettings.EstMarqueOptions_PMEi7
                        || AlteTra.Desktop.Main.PaieSettings.EstMarqueOptions_PE)
                    {
                        // Adds a 3-pixel gap above the main area for these brand options. The
                        // hidden-header branch resets it to zero.
                        _pnMain.Padding = new Padding(0, 3, 0, 0);
                    }
                }
                // Keeps the label width matched to the panel when the window is resized.
                _pnTitre.Resize += _pnTitre_Resize;
                _lbTitre.AutoSize = false;
                _lbTitre.CustomStyle = PaieLabelNew.PaieStyle.Custom;
                // The label spans the full header height, so MiddleLeft centres the text
                // vertically.
                _lbTitre.Height = _pnTitre.Height;
                _lbTitre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                _lbTitre.Font = PaieFontHelper.NewPaieFont_TitreFenetre();
                _lbTitre.ForeColor = CstColors.TitreFenetre_ForeColor;
                _lbTitre.BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                _pnTitre.Height = 5;
                // Shrinks the window by the height the header loses, so the main area keeps its
                // size.
                Height = Height - 55;
                _pnTitre.GradientStartColor = System.Drawing.Color.Empty;
                _pnTitre.BkgImage = null;
                // The 5-pixel strip takes the main panel's gradient start colour, so it blends
                // with the area below.
                _pnTitre.BackColor = _pnMain.GradientStartColor;
                _pnMain.Padding = new Padding(0, 0, 0, 0);
            }
        }
    }
}
