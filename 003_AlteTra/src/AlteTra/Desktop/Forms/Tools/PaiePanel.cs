/*
 * A Windows Forms panel that lays itself out from a style value: each time the style is set, one
 * switch sets the background, padding, height and docking, and adds child controls. The title
 * label and the picture box are created on first use and then reused, and the hover and click
 * handlers work off the colours saved on hover. For the progress styles, handlers are attached to
 * the panel and to every child present at that moment. Hovering saves the current colours and
 * cursor, and leaving the panel restores them. When Edge is above zero, painting clips the panel
 * to a rounded shape and draws a 3-pixel border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Représente un panel Paie customisé.
    /// </summary>
    internal class PaiePanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Style pouvant être appliqué au panel.
        /// </summary>
        public enum PaieStyle
        {
            /// <summary>
            /// None is not matched by any case in _designPanel, so it falls to the default branch
            /// and gives a transparent background.
            /// </summary>
            None,
            Control,
            Help,
            Labels,
            MenuPage,
            Titre,
            SousTitre,
            PageFiche,
            TitrePageFiche,
            /// <summary>
            /// Only the three AvancementNiveau Un, Deux and Trois values react to Selected. Only Un
            /// and Deux get hover and click handlers.
            /// </summary>
            AvancementNiveauUn,
            AvancementNiveauUnInterligne,
            AvancementNiveauDeux,
            AvancementNiveauDeuxConteneur,
            AvancementNiveauTrois,
            OuvrirFermer
        }

        /// <summary>
        /// Id du panel personnalisé
        /// </summary>
        public Guid Id { get; set; } = Guid.Empty;
        /// <summary>
        /// Style appliqué sur le panel
        /// </summary>
        private PaieStyle _customStyle;
        /// <summary>
        /// Label de titre.
        /// </summary>
        private PaieLabel _lbTitre;
        /// <summary>
        /// Titre du panel.
        /// </summary>
        private string _titre;
        /// <summary>
        /// Picture box de l'image.
        /// </summary>
        private PictureBox _pbImage;
        /// <summary>
        /// Image du panel.
        /// </summary>
        private Image _image;
        /// <summary>
        /// Panel intérieur si nécessaire.
        /// </summary>
        private PaiePanel _innerPanel;
        /// <summary>
        /// Couleur de bordure
        /// </summary>
        public Color BorderColor { get; set; } = System.Drawing.Color.Transparent;
        /// <summary>
        /// Indique si le panel/bouton est sélectionné.
        /// </summary>
        private bool _selected;
        /// <summary>
        /// Panel à ouvrir ou fermer (affecté seulement si CustomStyle = OuvrirFermer).
        /// </summary>
        private PaiePanel _panelAOuvrirFermer;
        /// <summary>
        /// Couleur précédente.
        /// </summary>
        private Color _previousBackColor = System.Drawing.Color.Transparent;
        /// <summary>
        /// Couleur intérieur précédente.
        /// </summary>
        private Color _previousInnerBackColor = System.Drawing.Color.Transparent;
        /// <summary>
        /// Curseur précédent.
        /// </summary>
        private Cursor _previousCursor;
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public PaiePanel() : base()
        {
            // _customStyle still holds its default value None here, so the layout takes the
            // default branch and only makes the background transparent.
            _designPanel();
        }
        /// <summary>
        /// Constructeur avec un style en paramètre.
        /// </summary>
        /// <param name="customStyle"></param>
        public PaiePanel(PaieStyle customStyle)
        {
            // The style must be stored before _designPanel runs, because the switch reads it
            // through CustomStyle.
            _customStyle = customStyle;

            _designPanel();
        }
        #endregion

        #region Intellisense
        /// <summary>Obtient ou définit le CustomStyle.</summary>
        /// <returns>Le CustomStyle.</returns>
        [Category("Paie Configuration"), DefaultValue(PaieStyle.None), Description("Style Paie à appliquer au panel.")]
        public PaieStyle CustomStyle
        {
            get
            {
                return _customStyle;
            }
            set
            {
                // Each assignment reapplies the layout at once for the new value. A branch does
                // not undo padding, height or controls that an earlier style set.
                _customStyle = value;
                _designPanel();
            }
        }
        /// <summary>Obtient ou définit le Titre.</summary>
        /// <returns>Le titre.</returns>
        [Category("Paie Configuration"), DefaultValue(""), Description("Titre affiché lorsque le style titre est activé.")]
        public string Titre
        {
            get
            {
                return _titre;
            }
            set
            {
                // The value is stored first because _setTitre reads it back through Titre.
                _titre = value;
                _setTitre();
            }
        }
        /// <summary>
        /// The label is created only on the first call, and its style and offsets are chosen from
        /// the panel style at that moment. Later calls only update the text, so the panel style
        /// must be set before Titre is first assigned. Otherwise the label keeps a plain setup when
        /// the style changes later.
        /// </summary>
        private void _setTitre()
        {
            if (_lbTitre == null)
            {
                _lbTitre = new PaieLabel();
                // These checks are independent, but a panel has one style, so at most one matches.
                // Styles with no match, such as Help or None, leave the label style at its
                // default.
                if (this.CustomStyle == PaieStyle.TitrePageFiche)
                {
                    _lbTitre.CustomStyle = PaieLabel.PaieStyle.Titre;
                }
                if (this.CustomStyle == PaieStyle.Titre)
                {
                    _lbTitre.CustomStyle = PaieLabel.PaieStyle.Titre;
                    // The Top and Left offsets only place the label while it is not docked. The
                    // progress styles and TitrePageFiche later dock it to Fill in _designPanel,
                    // which overrides them.
                    _lbTitre.Top = 10;
                }
                if (this.CustomStyle == PaieStyle.SousTitre)
                {
                    _lbTitre.CustomStyle = PaieLabel.PaieStyle.SousTitre;
                    _lbTitre.Top = 10;
                    _lbTitre.Left = 5;
                }
                if (this.CustomStyle == PaieStyle.AvancementNiveauUn)
                {
                    _lbTitre.CustomStyle = PaieLabel.PaieStyle.Titre;
                }
                if (this.CustomStyle == PaieStyle.AvancementNiveauDeux)
                {
                    _lbTitre.CustomStyle = PaieLabel.PaieStyle.Label;
                }
                if (this.CustomStyle == PaieStyle.AvancementNiveauTrois)
                {
                    _lbTitre.CustomStyle = PaieLabel.PaieStyle.Label;
                }
                if (this.CustomStyle == PaieStyle.OuvrirFermer)
                {
                    _lbTitre.CustomStyle = PaieLabel.PaieStyle.Titre;
                    _lbTitre.Top = 10;
                    _lbTitre.Left = 5;
                }
                // AutoSize is on by default here. The branches that dock the label to Fill turn it
                // off afterwards so the label can stretch.
                _lbTitre.AutoSize = true;
            }
            // This line runs on every call, so later assignments to Titre update the existing
            // label instead of creating a new one.
            _lbTitre.Text = Titre;
        }
        /// <summary>Obtient ou définit le Image.</summary>
        /// <returns>Le Image.</returns>
        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
                _setImage();
            }
        }
        /// <summary>
        /// The picture box is created once and reused. Docked to the left, its height follows the
        /// parent, so the 25-pixel width is what sizes it.
        /// </summary>
        private void _setImage()
        {
            if (_pbImage == null)
            {
                _pbImage = new PictureBox();
                _pbImage.Dock = DockStyle.Left;
                _pbImage.Height = 25;
                _pbImage.Width = 25;
            }
            // The image is reassigned on each call, so swapping Image, for example when opening or
            // closing a panel, updates the same picture box.
            _pbImage.Image = this.Image;
        }
        /// <summary>Obtient ou définir si le panel/bouton est sélectionné.</summary>
        /// <returns>Si le panel est sélectionné.</returns>
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // The flag is always stored, but only the three progress styles change their look.
                // Those styles always create _lbTitre in _designPanel, and the font swap below
                // relies on that.
                _selected = value;
                if (CustomStyle == PaieStyle.AvancementNiveauUn || CustomStyle == PaieStyle.AvancementNiveauDeux || CustomStyle == PaieStyle.AvancementNiveauTrois)
                {
                    if (_selected)
                    {
                        // A new Font is built from the current one with only the style changed, so
                        // the family and size are kept.
                        _lbTitre.Font = new System.Drawing.Font(_lbTitre.Font, FontStyle.Bold);
                        // With an inner panel (NiveauUn), the 2-pixel padding leaves a frame in
                        // the border colour around the inner panel's selected background. Without
                        // one (Deux and Trois), the whole panel takes the border colour.
                        this.BackColor = CstColors.AvancementSelectedBorderColor;
                        if (_innerPanel != null)
                        {
                            _innerPanel.BackColor = CstColors.AvancementSelectedBackColor;
                            this.Padding = new Padding(2);
                        }
                        this.Invalidate();
                    }
                    else
                    {
                        _lbTitre.Font = new System.Drawing.Font(_lbTitre.Font, FontStyle.Regular);
                        if (_innerPanel != null)
                        {
                            // On deselection, both the outer and inner panels go back to the base
                            // progress colour, so the frame blends in.
                            this.BackColor = CstColors.AvancementBackColor;
                            _innerPanel.BackColor = CstColors.AvancementBackColor;
                        }
                        else
                        {
                            this.BackColor = CstColors.AvancementBackColor;
                        }
                        // Padding is set to 2 in this branch for every progress style. In the
                        // selected branch, only panels with an inner panel get it.
                        this.Padding = new Padding(2);
                        this.Invalidate();
                    }
                }
            }
        }
        /// <summary>Obtient ou définit le panel à ouvrir ou à fermer.</summary>
        /// <returns>Le panel à ouvrir ou à fermer.</returns>
        public PaiePanel PanelAOuvrirFermer
        {
            get
            {
                return _panelAOuvrirFermer;
            }
            set
            {
                // The icon follows the target's current visibility, using the same mapping as
                // _ouvrirFermerEvent: a visible target shows the Fermer image and a hidden one
                // shows the Ouvrir image. Assigning null leaves the image unchanged.
                _panelAOuvrirFermer = value;
                if (_panelAOuvrirFermer != null)
                {
                    this.Image = _panelAOuvrirFermer.Visible ? AlteTra.Desktop.Forms.Tools.Tools.Panel_Fermer_Image : AlteTra.Desktop.Forms.Tools.Tools.Panel_Ouvrir_Image;
                }
            }
        }
        #endregion Intellisense

        #region Private : Initialisation du style du panel
        /// <summary>
        /// Dessine le panel informations.
        /// </summary>
        private void _designPanel()
        {
            // Each case sets only what its style needs. Styles that show a title call _setTitre
            // before touching _lbTitre, because the label may not exist yet.
            switch (this.CustomStyle)
            {
                case PaieStyle.PageFiche:
                    this.BackColor = CstColors.FicheBackColor;
                    break;
                case PaieStyle.Control:
                    this.BackColor = CstColors.ControlBackColor;
                    break;
                case PaieStyle.Help:
                    this.BackColor = CstColors.HelpBackColor;
                    break;
                case PaieStyle.Labels:
                    this.BackColor = CstColors.LabelsBackColor;
                    // This padding indents the content 30 pixels from the left and 10 from the
                    // top.
                    this.Padding = new Padding(30, 10, 0, 0);
                    break;
                case PaieStyle.MenuPage:
                    this.BackColor = CstColors.MenuPageBackColor;
                    break;
                case PaieStyle.Titre:
                case PaieStyle.SousTitre:
                case PaieStyle.OuvrirFermer:
                    _setTitre();
                    // This inner panel holds the title label and, when docked to Fill, takes
                    // whatever space the image and underline panels leave.
                    Panel innerPanelTitle = new Panel();
                    innerPanelTitle.Margin = new Padding(0);
                    innerPanelTitle.Padding = new Padding(0);
                    innerPanelTitle.Dock = DockStyle.Fill;
                    innerPanelTitle.Controls.Add(_lbTitre);
                    // This stays null unless the style is OuvrirFermer. It is only added to
                    // Controls under that same condition.
                    Panel innerPanelImage = null;
                    if (this.CustomStyle == PaieStyle.OuvrirFermer)
                    {
                        _setImage();
                        innerPanelImage = new Panel();
                        innerPanelImage.Margin = new Padding(0);
                        // The 5-pixel top padding lowers the icon inside the 32-pixel-high bar.
                        innerPanelImage.Padding = new Padding(0, 5, 0, 0);
                        innerPanelImage.Width = 30;
                        innerPanelImage.Dock = DockStyle.Left;
                        innerPanelImage.Controls.Add(_pbImage);
                    }
                    // This 2-pixel strip docked to the bottom draws the underline in the title
                    // colour.
                    Panel bottomPanel = new Panel();
                    bottomPanel.Margin = new Padding(0);
                    bottomPanel.Padding = new Padding(0);
                    bottomPanel.Height = 2;
                    bottomPanel.Dock = DockStyle.Bottom;
                    bottomPanel.BackColor = CstColors.TitreColor;
                    this.Height = 32;
                    if (CustomStyle == PaieStyle.SousTitre)
                    {
                        this.Padding = new Padding(0, 0, 0, 3);
                    }
                    if (CustomStyle == PaieStyle.OuvrirFermer)
                    {
                        this.Padding = new Padding(0, 0, 0, 3);
                    }
                    // Windows Forms docks the last control in the collection first. So the
                    // underline, added last, takes the bottom, the image column takes the left,
                    // and the Fill title panel, added first, takes what remains.
                    this.Controls.Add(innerPanelTitle);
                    if (this.CustomStyle == PaieStyle.OuvrirFermer)
                    {
                        this.Controls.Add(innerPanelImage);
                    }
                    this.Controls.Add(bottomPanel);

                    if (this.CustomStyle == PaieStyle.OuvrirFermer)
                    {
                        // The click handler is attached only after all children are added. The
                        // recursive assignment only reaches controls present at call time, so
                        // clicks on the label or icon also toggle the target.
                        this.AssignMouseClickEvent(new MouseEventHandler(this._ouvrirFermerEvent));
                    }
                    break;
                case PaieStyle.TitrePageFiche:
                    this.BackColor = CstColors.TitrePageBackColor;
                    _setTitre();
                    // AutoSize is turned off so the Fill docking can stretch the label across the
                    // bar and centre the text.
                    _lbTitre.AutoSize = false;
                    _lbTitre.Dock = DockStyle.Fill;
                    _lbTitre.TextAlign = ContentAlignment.MiddleCenter;
                    _lbTitre.ForeColor = CstColors.TitrePageForeColor;
                    this.Controls.Add(_lbTitre);
                    this.Height = 32;
                    break;
                case PaieStyle.AvancementNiveauUn:
                    this.BackColor = CstColors.AvancementBackColor;
                    this.Dock = DockStyle.Top;
                    this.Margin = new Padding(0);
                    this.Padding = new Padding(2);
                    // The inner panel uses the default constructor, so it starts in style None.
                    // The lines below give it its colour. Its 10-pixel padding insets the content,
                    // while the outer 2-pixel padding shows the outer background as a frame.
                    _innerPanel = new PaiePanel();
                    this.Controls.Add(_innerPanel);
                    _innerPanel.Dock = DockStyle.Fill;
                    _innerPanel.Padding = new Padding(10);
                    _innerPanel.BackColor = CstColors.AvancementBackColor;

                    _setImage();
                    _setTitre();
                    _lbTitre.AutoSize = false;
                    _lbTitre.Dock = DockStyle.Fill;
                    _lbTitre.TextAlign = ContentAlignment.MiddleLeft;
                    _lbTitre.ForeColor = CstColors.AvancementForeColor;
                    // The label docked to Fill is added before the left-docked picture box.
                    // Because the last control added docks first, the icon takes the left column
                    // and the label fills the rest of the 44-pixel row.
                    _innerPanel.Controls.Add(_lbTitre);
                    _innerPanel.Controls.Add(_pbImage);
                    this.Height = 44;

                    // These handlers are attached after the inner panel, label and image exist, so
                    // they fire anywhere over the row.
                    this.AssignMouseEnterEvent(new EventHandler(this._beginHoverEvent));
                    this.AssignMouseLeaveEvent(new EventHandler(this._endHoverEvent));
                    this.AssignMouseClickEvent(new MouseEventHandler(this._clickAvancementEvent));
                    break;
                // Unlike NiveauUn, this style has no inner panel, so Selected colours the whole
                // 20-pixel row directly.
                case PaieStyle.AvancementNiveauDeux:
                    this.BackColor = CstColors.AvancementBackColor;
                    this.Dock = DockStyle.Top;

                    _setImage();
                    _setTitre();
                    _lbTitre.AutoSize = false;
                    _lbTitre.Dock = DockStyle.Fill;
                    _lbTitre.TextAlign = ContentAlignment.MiddleLeft;
                    _lbTitre.ForeColor = CstColors.LabelColor;
                    this.Controls.Add(_lbTitre);
                    this.Controls.Add(_pbImage);
                    this.Height = 20;

                    this.AssignMouseEnterEvent(new EventHandler(this._beginHoverEvent));
                    this.AssignMouseLeaveEvent(new EventHandler(this._endHoverEvent));
                    this.AssignMouseClickEvent(new MouseEventHandler(this._clickAvancementEvent));
                    break;
                case PaieStyle.AvancementNiveauTrois:
                    this.BackColor = CstColors.AvancementBackColor;
                    this.Dock = DockStyle.Top;

                    _setTitre();
                    _lbTitre.AutoSize = false;
                    _lbTitre.Dock = DockStyle.Fill;
                    _lbTitre.TextAlign = ContentAlignment.MiddleLeft;
                    _lbTitre.ForeColor = CstColors.LabelColor;
                    _lbTitre.Left = 20;
                    // The font is rebuilt with a regular style. No mouse handlers are attached for
                    // NiveauTrois, so this class does not react to hover or clicks on it.
                    _lbTitre.Font = new System.Drawing.Font(_lbTitre.Font, FontStyle.Regular);
                    this.Controls.Add(_lbTitre);
                    
                    this.Height = 16;
                    break;
                // This style draws a 1-pixel horizontal line in the border colour, used between
                // rows.
                case PaieStyle.AvancementNiveauUnInterligne:
                    this.BackColor = CstColors.AvancementBorderColor;
                    this.Dock = DockStyle.Top;
                    this.Height = 1;
                    break;
                // The container grows and shrinks to fit its children. Its padding leaves a
                // 2-pixel band in the selected border colour on the left, right and bottom, with
                // none on top.
                case PaieStyle.AvancementNiveauDeuxConteneur:
                    this.BackColor = CstColors.AvancementSelectedBorderColor;
                    this.Padding = new Padding(2, 0, 2, 2);
                    this.Margin = new Padding(10);
                    this.AutoSize = true;
                    this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    this.AutoScroll = true;
                    this.Dock = DockStyle.Top;
                    break;
                default:
                    // This branch covers None and every style not listed above.
                    this.BackColor = Color.Transparent;
                    break;
            }
        }
        #endregion Private : Initialisation du style du panel

        #region Private : Evènements
        /// <summary>
        /// The colours and cursor are saved before anything changes, so _endHoverEvent can put them
        /// back. Every wired style gets the hand cursor, but only NiveauUn and NiveauDeux change
        /// colour.
        /// </summary>
        private void _beginHoverEvent(object sender, EventArgs e)
        {
            _previousBackColor = this.BackColor;
            if (_innerPanel != null)
            {
                _previousInnerBackColor = _innerPanel.BackColor;
            }
            _previousCursor = this.Cursor;
            if (CustomStyle == PaieStyle.AvancementNiveauUn || CustomStyle == PaieStyle.AvancementNiveauDeux)
            {
                this.BackColor = CstColors.AvancementHoverBackColor;
                if (_innerPanel != null)
                {
                    _innerPanel.BackColor = CstColors.AvancementHoverBackColor;
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        private void _endHoverEvent(object sender, EventArgs e)
        {
            // Transparent acts as the "nothing saved" marker. After a click, or after an earlier
            // leave, the saved colours are Transparent and the current background is left as it
            // is.
            if (_previousBackColor != System.Drawing.Color.Transparent)
            {
                this.BackColor = _previousBackColor;
            }
            if (_previousInnerBackColor != System.Drawing.Color.Transparent && _innerPanel != null)
            {
                _innerPanel.BackColor = _previousInnerBackColor;
            }
            this.Cursor = _previousCursor;
            // The markers are reset so that another MouseLeave, for example from a child control
            // carrying the same handler, finds nothing to restore.
            _previousBackColor = System.Drawing.Color.Transparent;
            _previousInnerBackColor = System.Drawing.Color.Transparent;
        }
        /// <summary>
        /// Clearing the saved colours means the next MouseLeave keeps whatever background the panel
        /// has at that point, such as one applied through Selected.
        /// </summary>
        private void _clickAvancementEvent(object sender, MouseEventArgs e)
        {
            _previousBackColor = System.Drawing.Color.Transparent;
            _previousInnerBackColor = System.Drawing.Color.Transparent;
        }
        /// <summary>
        /// PanelAOuvrirFermer must be assigned before the first click, because the toggle reads its
        /// Visible property without a null check. The icon is then switched to match the new
        /// visibility.
        /// </summary>
        private void _ouvrirFermerEvent(object sender, MouseEventArgs e)
        {
            if (CustomStyle == PaieStyle.OuvrirFermer)
            {
                this.PanelAOuvrirFermer.Visible = !this.PanelAOuvrirFermer.Visible;
                if (this.PanelAOuvrirFermer.Visible)
                {
                    this.Image = AlteTra.Desktop.Forms.Tools.Tools.Panel_Fermer_Image;
                }
                else
                {
                    this.Image = AlteTra.Desktop.Forms.Tools.Tools.Panel_Ouvrir_Image;
                }
            }
        }
        #endregion

        #region Event Mouse Click
        /// <summary>
        /// The handler is attached depth-first to the control and all its descendants present at
        /// call time. Controls added later do not receive it.
        /// </summary>
        private void _assignMouseEnterEvent(Control control, EventHandler method)
        {
            control.MouseEnter += method;
            foreach (Control childControl in control.Controls)
                this._assignMouseEnterEvent(childControl, method);
        }
        /// <summary>
        /// Binds a MouseEnter event handler to the panel and all its child controls.
        /// </summary>
        /// <param name="method">Event handler</param>
        internal void AssignMouseEnterEvent(EventHandler method)
        {
            // The handler is attached to the panel itself and every descendant it has at this
            // moment.
            this._assignMouseEnterEvent(this, method);
        }
        /// <summary>
        /// This uses the same recursive walk as the MouseEnter version, applied to MouseLeave.
        /// </summary>
        private void _assignMouseLeaveEvent(Control control, EventHandler method)
        {
            control.MouseLeave += method;
            foreach (Control childControl in control.Controls)
                this._assignMouseLeaveEvent(childControl, method);
        }
        /// <summary>
        /// Binds a MouseLeave event handler to the panel and all its child controls.
        /// </summary>
        /// <param name="method">Event handler</param>
        internal void AssignMouseLeaveEvent(EventHandler method)
        {
            this._assignMouseLeaveEvent(this, method);
        }
        /// <summary>
        /// This uses the same recursive walk as the other two, applied to MouseClick.
        /// </summary>
        private void _assignMouseClickEvent(Control control, MouseEventHandler method)
        {
            control.MouseClick += method;
            foreach (Control childControl in control.Controls)
                this._assignMouseClickEvent(childControl, method);
        }
        /// <summary>
        /// Binds a MouseClick event handler to the panel and all its child controls.
        /// </summary>
        /// <param name="method">Event handler</param>
        internal void AssignMouseClickEvent(MouseEventHandler method)
        {
            this._assignMouseClickEvent(this, method);
        }
        #endregion

        /// <summary>
        /// Edge
        /// </summary>
        public int Edge { get; set; } = 0;
        /// <summary>
        /// On Paint Event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base panel paints first. The rounded drawing only happens when Edge is positive,
            // so with Edge at 0 the panel stays a plain rectangle.
            base.OnPaint(e);
            if (Edge > 0)
            {
                _extendedDraw(e);
                _drawSingleBorder(e.Graphics);
            }
        }

        /// <summary>
        /// Each helper returns an Edge-by-Edge square in one corner, used as the bounding box of
        /// that corner's quarter arc. For example, with width 200, height 50 and Edge 20, the
        /// right-upper square is (180,0,20,20) and the right-lower square is (180,30,20,20).
        /// </summary>
        private Rectangle _getLeftUpper(int edge)
        {
            return new Rectangle(0, 0, edge, edge);
        }
        private Rectangle _getRightUpper(int edge)
        {
            return new Rectangle(this.Width - edge, 0, edge, edge);
        }
        private Rectangle _getRightLower(int edge)
        {
            return new Rectangle(this.Width - edge, this.Height - edge, edge, edge);
        }
        private Rectangle _getLeftLower(int edge)
        {
            return new Rectangle(0, this.Height - edge, edge, edge);
        }

        /// <summary>
        /// The path runs clockwise from the top-left corner: a corner arc, then the straight side
        /// to the next corner, four times. The arc angles follow GDI+ clockwise-from-x-axis angles,
        /// so 180, 270, 0 and 90 give the top-left, top-right, bottom-right and bottom-left
        /// corners.
        /// </summary>
        private void _extendedDraw(PaintEventArgs e)
        {
            // Apply Anti-Alias Rendering

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.StartFigure();
            path.AddArc(_getLeftUpper(this.Edge), 180, 90);
            path.AddLine(this.Edge, 0, this.Width - this.Edge, 0);
            path.AddArc(_getRightUpper(this.Edge), 270, 90);
            path.AddLine(this.Width, this.Edge, this.Width, this.Height - this.Edge);
            path.AddArc(_getRightLower(this.Edge), 0, 90);
            path.AddLine(this.Width - this.Edge, this.Height, this.Edge, this.Height);
            path.AddArc(_getLeftLower(this.Edge), 90, 90);
            path.AddLine(0, this.Height - this.Edge, 0, this.Edge);

            path.CloseFigure();

            // The path becomes the panel's Region, so the window and its children are shaped to
            // the rounded outline. It is then filled with BackColor. This is repeated on every
            // paint.
            this.Region = new Region(path);
            e.Graphics.FillRegion(new System.Drawing.SolidBrush(this.BackColor), this.Region);
        }

        private void _drawSingleBorder(System.Drawing.Graphics graphics)
        {
            // The pen is 3 pixels wide. The arcs are drawn in the corner squares, then a full
            // rectangle outline is drawn.
            Pen pen = new Pen(this.BorderColor, 3);
            graphics.DrawArc(pen, new Rectangle(0, 0, this.Edge, this.Edge), 180, 90);
            // The -1 offsets move the right and bottom arcs one pixel inward, matching the
            // rectangle drawn at Width-1 by Height-1 so the strokes stay on the last visible
            // column and row.
            graphics.DrawArc(pen, new Rectangle(this.Width - this.Edge - 1, -1, this.Edge, this.Edge), 270, 90);
            graphics.DrawArc(pen, new Rectangle(this.Width - this.Edge - 1, this.Height - this.Edge - 1, this.Edge, this.Edge), 0, 90);
            graphics.DrawArc(pen, new Rectangle(0, this.Height - this.Edge - 1, this.Edge, this.Edge), 90, 90);
            graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
        }
    }
}
