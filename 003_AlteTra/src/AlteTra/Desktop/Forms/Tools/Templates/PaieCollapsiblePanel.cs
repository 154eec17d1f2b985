using System;
using System.Windows.Forms;
using System.Drawing;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Panel avec bouton de réduction / agrandissement
    /// </summary>
    [System.ComponentModel.Designer(typeof(PaieCollapsiblePanelDesigner))]
    internal class PaieCollapsiblePanel : AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew
    {
        /// <summary>
        /// Style de la feuille
        /// </summary>
        public enum PaieStyle
        {
            None,//Fond blanc
            Tableau,//Concerne la position TableauMensuel et TableauMulti. Les bordures d'un conteneur sont de CstColors.BordureZonesConteneur, le panel titre prend un fond CstColors.BordureZonesConteneur.
            Contrat,//Concerne la position Fiche des fiches Contrat: le titre a forecolor CstColors.ForeColor_Label, et les conteneurs ont un rebord orange
            CollapsiblePanelTitleIndented,//Fond blanc, titre en retrait (sous-groupes)
        }
        /// <summary>Hauteur du panel titre</summary>
        public const int TitreHeight = 30;
        private static readonly Color _lightOrange = Color.FromArgb(253, 183, 85);

        #region _btnTitre (private class)
        /// <summary>
        /// Titre du panel (label avec bouton réduire/agrandir)
        /// </summary>
        private class _btnTitre : Button
        {
            /// <summary>
            /// Panel contenant le titre
            /// </summary>
            public PaieCollapsiblePanel ContainerPanel { get; }

            private bool _collapsable = true;
            /// <summary>
            /// Le bouton est masqué si non collapsable
            /// </summary>
            public bool Collapsable
            {
                get { return _collapsable; }
                set
                {
                    // Only a real change acts. Turning collapsing off keeps the current collapsed
                    // state, and CollapseExpand then ignores requests, so a collapsed panel stays
                    // collapsed.
                    if (_collapsable != value)
                    {
                        _collapsable = value;
                        if (_collapsable)
                        {
                            // The arrow image follows the current state so it is correct when
                            // collapsing is turned back on.
                            Image = Collapsed ? _collapsedImage : _expandedImage;
                            Cursor = Cursors.Hand;
                        }
                        else
                        {
                            Image = null;
                            Cursor = Cursors.Default;
                        }
                    }
                }
            }

            private PaiePanelNew _linkedPanel;
            private Image _collapsedImage;
            private Image _expandedImage;

            /// <summary>
            /// Returns early when not collapsable or already in the requested state, so neither
            /// event fires then. OnCollapsedChanging is raised before any layout change.
            /// OnCollapsedChanged is raised after Image and Collapsed are updated, so its handlers
            /// read the new state.
            /// </summary>
            internal void CollapseExpand(bool collapsed)
            {
                if (!Collapsable)
                    return;

                if (collapsed == Collapsed)
                    return;// rien à faire

                if (ContainerPanel.OnCollapsedChanging != null)
                    ContainerPanel.OnCollapsedChanging(ContainerPanel, new EventArgs());

                if (collapsed)
                {
                    // In this mode the height is left to AutoSize, set up in the constructor. The
                    // subclass removes its elements after the content is hidden.
                    if (ContainerPanel.SetVisibleStatusOnCollapsed)
                    {
                        ContainerPanel.PnContenu.Visible = false;
                        ContainerPanel.SupprimerElement();
                    }
                    else
                    {
                        // Keeps the full height for the next expand. The panel shrinks to the
                        // button height plus 2, so a 27-pixel button gives a 29-pixel panel.
                        _expandHeight = ContainerPanel.Height;
                        ContainerPanel.Height = Height + 2;
                    }
                }
                else
                {
                    if (ContainerPanel.SetVisibleStatusOnCollapsed)
                    {
                        // Same steps as the collapse branch in reverse: the content is shown
                        // again, then the subclass recreates its elements.
                        ContainerPanel.PnContenu.Visible = true;
                        ContainerPanel.CreerElement();
                    }
                    else
                    {
                        // Restores the height saved by the matching collapse. -1 means no height
                        // is saved.
                        ContainerPanel.Height = _expandHeight;
                        _expandHeight = -1;
                    }
                }

                Image = collapsed ? _collapsedImage : _expandedImage;
                // Collapsed has a private setter and changes only here, after the layout change.
                Collapsed = collapsed;

                if (ContainerPanel.OnCollapsedChanged != null)
                    ContainerPanel.OnCollapsedChanged(ContainerPanel, new EventArgs());
            }

            private int _expandHeight = -1;

            /// <summary>
            /// La zone est réduite
            /// </summary>
            public bool Collapsed { get; private set; }

            #region Gestion du clic button réduire / agrandir
            /// <summary>
            /// Clic -> réduction / agrandissement
            /// </summary>
            /// <param name="e">L'événement</param>
            protected override void OnClick(EventArgs e)
            {
                // Read before the toggle because CollapseExpand flips Collapsed. It is also true
                // when CollapseExpand returns early on a non-collapsable title, so the repaint
                // still happens then.
                bool expandPlease = false;
                if (Collapsed)
                    expandPlease = true;

                CollapseExpand(!Collapsed);

                if (expandPlease)
                    Invalidate(true);
            }
            #endregion

            /// <summary>
            /// Modifie le style du titre
            /// </summary>
            /// <param name="color"></param>
            /// <param name="size"></param>
            public void SetTitreColor(Color color, float size)
            {
                ForeColor = color;
                Font = PaieFontHelper.NewPaieFont_TitreCollapsiblePanel(size);
            }
            /// <summary>
            /// Modifie le style du titre suivant le style de la feuille
            /// </summary>
            /// <param name="customStyle"></param>
            public void DesignBtTitre(PaieStyle customStyle)
            {
                // Defaults are set first, then overridden per style.
                Font = PaieFontHelper.NewPaieFont_TitreCollapsiblePanel();
                ForeColor = CstColors.PaieCollapsiblePanel_Titre_ForeColor;
                _collapsedImage = CstImages.ImgCollapsedPanel;
                _expandedImage = CstImages.ImgExpandPanel;
                if (customStyle == PaieStyle.Tableau)
                {
                    ForeColor = CstColors.PaieCollapsiblePanel_Titre_ForeColor_StyleTableau;
                    _collapsedImage = CstImages.ImgCollapsedPanel_Blanc;
                    _expandedImage = CstImages.ImgExpandPanel_Blanc;
                }
                else if (customStyle == PaieStyle.Contrat)
                {
                    ForeColor = CstColors.ForeColor_Label;
                }
                Padding = new Padding(customStyle == PaieStyle.CollapsiblePanelTitleIndented ? 20 : 0, 0, 0, 0);

                // The image fields have just changed, so the displayed arrow is refreshed. A
                // non-collapsable title shows no image.
                if (Collapsable)
                    this.Image = Collapsed ? _collapsedImage : _expandedImage;
                else
                    this.Image = null;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="containerPanel">Panel contenant le titre</param>
            /// <param name="linkedPanel"></param>
            public _btnTitre(PaieCollapsiblePanel containerPanel, PaiePanelNew linkedPanel)
            {
                ContainerPanel = containerPanel;
                _linkedPanel = linkedPanel;

                Height = TitreHeight;
                FlatStyle = FlatStyle.Flat;
                // The pressed colour is always set. Hover colours and the hover handlers are added
                // only in DLS style.
                FlatAppearance.MouseDownBackColor = CstColors.DLS_Hover_Onglet;
                FlatAppearance.BorderSize = 0;
                if (CstDesign.StyleDLS)
                {
                    FlatAppearance.MouseOverBackColor = CstColors.DLS_Hover_Onglet;
                    this.MouseHover += _btnTitre_MouseHover;
                    this.MouseLeave += _btnTitre_MouseLeave;
                }

                TextAlign = ContentAlignment.MiddleLeft;
                ImageAlign = ContentAlignment.MiddleRight;

                Cursor = Cursors.Hand;
            }
            #region Style DLS
            private void _btnTitre_MouseLeave(object sender, EventArgs e)
            {
                // On leave, the background returns to the resting colour for the style: a Contrat
                // colour for Contrat, otherwise the DLS window background.
                this.BackColor = ContainerPanel._customStyle == PaieStyle.Contrat
               ? CstDesign.StyleDLS ? CstColors.DLS_Standard_VertTresClair : CstColors.DLS_Standard_BleuClair
               : CstColors.FondFenetreUniDLS;
                this.ForeColor = Color.Black;
            }
            private void _btnTitre_MouseHover(object sender, EventArgs e)
            {
                this.BackColor = CstColors.DLS_Hover_Onglet;
                this.ForeColor = Color.White;
            }

            #endregion
        }
        #endregion
        #region _pnlTitre (private class)
        /// <summary>
        /// Panel contenant le titre (avec aussi un bouton annuler en mode checkable)
        /// </summary>
        public class _pnlTitre : PaiePanelNew
        {
            private readonly _btnTitre _btTitre;

            private readonly PaieCheckBox _ck;
            private bool _checkable;

            private readonly PaieButton _btClose;
            private bool _closable;

            private readonly PaiePanelNew _pnBottomBorder;

            /// <summary>
            /// Titre du panel
            /// </summary>
            public string Titre
            {
                get { return _btTitre.Text; }
                set { _btTitre.Text = value; }
            }
            #region Collapse / Expand
            /// <summary>
            /// Le panel est "collapsed"
            /// </summary>
            public bool Collapsed
            {
                get { return _btTitre.Collapsed; }
                set { _btTitre.CollapseExpand(value); }
            }
            /// <summary>
            /// Le panel peut être "collapsed"
            /// </summary>
            public bool Collapsable
            {
                get { return _btTitre.Collapsable; }
                set { _btTitre.Collapsable = value; }
            }
            #endregion

            #region Checked
            /// <summary>
            /// Le panel est coché
            /// </summary>
            public bool Checked
            {
                get { return _ck.Checked; }
                set { _ck.Checked = value; }
            }
            /// <summary>
            /// Le panel peut être coché
            /// </summary>
            public bool Checkable
            {
                get { return _checkable; }
                set
                {
                    _checkable = value;
                    // The checkbox is shown only in checkable mode. It starts hidden, matching the
                    // default false.
                    _ck.Visible = value;
                }
            }
            /// <summary>
            /// CheckState du panel
            /// </summary>
            public CheckState CheckState
            {
                get { return _ck.CheckState; }
                set { _ck.CheckState = value; }
            }
            /// <summary>
            /// CheckedChanged
            /// </summary>
            public EventHandler CheckedStateChanged { get; set; }
            #endregion

            #region Closable
            /// <summary>
            /// Le panel peut être "closed" (supprimer)
            /// </summary>
            public bool Closable
            {
                get { return _closable; }
                set
                {
                    _closable = value;
                    // The close button is shown only in closable mode. It starts hidden, matching
                    // the default false.
                    _btClose.Visible = value;
                }
            }
            #endregion

            /// <summary>
            /// Modifie style du titre
            /// </summary>
            /// <param name="color"></param>
            /// <param name="size"></param>
            public void SetTitreColor(Color color, float size)
            {
                // The bottom line takes the same colour as the title text.
                _pnBottomBorder.BackColor = color;
                _btTitre.SetTitreColor(color, size);
            }
            /// <summary>
            /// Modifie style du titre suivant style de la feuille
            /// </summary>
            /// <param name="customStyle"></param>
            public void DesignTitre(PaieStyle customStyle)
            {
                _pnBottomBorder.BackColor = CstColors.PaieCollapsiblePanel_Titre_Line;
                if (customStyle == PaieStyle.Tableau)
                {
                    _pnBottomBorder.BackColor = CstColors.PaieCollapsiblePanel_Titre_Line_StyleTableau;
                    this.BackColor = CstColors.BordureZonesConteneur;
                    // No padding, so the title background fills the row edge to edge.
                    this.Padding = new Padding(0);
                }
                else if (customStyle == PaieStyle.Contrat)
                {
                    _pnBottomBorder.BackColor = CstDesign.StyleDLS ? CstColors.DLS_Standard_Vert : _lightOrange;
                    this.BackColor = CstDesign.StyleDLS ? CstColors.DLS_Standard_VertTresClair : _lightOrange;
                    this.Padding = new Padding(0);
                }
                // Runs last because it resets the button font, colour and arrows for the style.
                _btTitre.DesignBtTitre(customStyle);
            }

            private void _ck_CheckStateChanged(object sender, EventArgs e)
            {
                // The sender is Parent, the PaieCollapsiblePanel, not the title panel or the
                // checkbox.
                if (CheckedStateChanged != null)
                    CheckedStateChanged(Parent, e);
            }
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="containerPanel">Panel contenant le titre</param>
            /// <param name="linkedPanel">Panel contenant qui est réduit par le bouton du titre</param>
            public _pnlTitre(PaieCollapsiblePanel containerPanel, PaiePanelNew linkedPanel)
            {
                // Fixed title row height. The padding positions the title text.
                Height = TitreHeight;//fix Hauteur titre =
                Padding = new Padding(4, 1, 4, 1);//position labelTitre

                //bordure de bas turquoise
                _pnBottomBorder = new PaiePanelNew();
                // One-pixel line along the bottom of the title. Its colour is set by DesignTitre
                // or SetTitreColor.
                _pnBottomBorder.Height = 1;
                _pnBottomBorder.Dock = DockStyle.Bottom;

                //checkbox en mode Checked
                _ck = new PaieCheckBox();
                _ck.Dock = DockStyle.Left;
                _ck.Width = 23;
                _ck.Visible = false;
                // Three states, so CheckState can also be Indeterminate.
                _ck.ThreeState = true;
                _ck.CheckStateChanged += _ck_CheckStateChanged;

                //bouton close en mode Closable
                _btClose = new PaieButton();
                _btClose.CustomStyle = PaieButton.PaieStyle.Link;
                _btClose.Dock = DockStyle.Right;
                _btClose.Size = new Size(20, 20);
                _btClose.Icon = CstIcons.Supprimer_Grille;
                _btClose.Visible = false;
                _btClose.Click += _btClose_Click;

                //Titre + bouton collapsible
                _btTitre = new _btnTitre(containerPanel, linkedPanel);
                _btTitre.BackColor = Color.Transparent;
                _btTitre.Dock = DockStyle.Fill;

                //ajout titre
                this.Controls.Add(_btTitre);
                this.Controls.Add(_ck);
                this.Controls.Add(_btClose);
                this.Controls.Add(_pnBottomBorder);
            }

            private void _btClose_Click(object sender, EventArgs e)
            {
                // Closing only hides the containing panel. It stays in its parent's Controls and
                // shows again if Visible is set back to true.
                this.Parent.Visible = false;
            }
        }
        #endregion

        #region Titre
        /// <summary>Titre du panel (spécifique PaieCollapsiblePanel)</summary>
        public string Titre
        {
            get { return _pnTitre.Titre; }
            set { _pnTitre.Titre = value; }
        }

        /// <summary>
        /// Panel titre pour utilisation avancée et propriétés standard (spécifique PaieCollapsiblePanel)
        /// </summary>
        public PaiePanelNew PnTitre { get { return _pnTitre; } }

        private readonly PaieCollapsiblePanel._pnlTitre _pnTitre;
        #endregion

        #region OnCollapsedChange

        /// <summary>
        /// OnCollapsedChanging
        /// </summary>
        public event EventHandler OnCollapsedChanging;

        /// <summary>
        /// OnCollapsedChanged
        /// </summary>
        public event EventHandler OnCollapsedChanged;
        #endregion

        #region Collapse / Expand
        /// <summary>
        /// The panel is collapsed
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Collapsed
        {
            get { return _pnTitre.Collapsed; }
            set { _pnTitre.Collapsed = value; }
        }
        /// <summary>
        /// Not serialized if collapsed = true
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeCollapsed()
        {
            // Never written by the designer, so the panel always starts expanded. The collapsed
            // state is runtime only.
            return false;
        }

        /// <summary>
        /// Virtuelle. S'il est positionné à true, dans ce cas, il faut redéfinir SupprimerElement et CreerElement pour controler ce qui est affiché ou non
        /// </summary>
        protected virtual bool SetVisibleStatusOnCollapsed { get { return false; } }

        /// <summary>
        /// The panel can be collapsed
        /// </summary>
        public bool Collapsable
        {
            get { return _pnTitre.Collapsable; }
            set { _pnTitre.Collapsable = value; }
        }
        /// <summary>
        /// Not serialized if collapsable = default (true)
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeCollapsable()
        {
            // Written only when false, since true is the default.
            return !Collapsable;
        }
        /// <summary>
        /// Reset property with default value
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetCollapsable()
        {
            Collapsable = _collapsable_Default;
        }
        private const bool _collapsable_Default = true;

        #endregion
        #region Checkable
        /// <summary>
        /// The panel can be checked
        /// </summary>
        public bool Checkable
        {
            get { return _pnTitre.Checkable; }
            set { _pnTitre.Checkable = value; }
        }
        /// <summary>
        /// Not serialized if checkable = default (false)
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeCheckable()
        {
            // Written only when true, since false is the default.
            return Checkable;
        }
        /// <summary>
        /// Reset property with default value
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetCheckable()
        {
            Checkable = _checkable_Default;
        }
        private const bool _checkable_Default = false;
        #endregion
        #region Checked
        /// <summary>
        /// The panel is checked
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Checked
        {
            get { return _pnTitre.Checked; }
            set { _pnTitre.Checked = value; }
        }
        /// <summary>
        /// Not serialized if checked
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeChecked()
        {
            // The checked state is never written by the designer.
            return false;
        }
        #endregion
        #region CheckState
        /// <summary>
        /// CheckState
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public CheckState CheckState
        {
            get { return _pnTitre.CheckState; }
            set { _pnTitre.CheckState = value; }
        }
        /// <summary>
        /// Not serialized if collapsed = true
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeCheckState()
        {
            // The check state is never written by the designer.
            return false;
        }
        #endregion
        #region CheckedStateChanged
        /// <summary>
        /// CheckedStateChanged
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public EventHandler CheckedStateChanged
        {
            get { return _pnTitre.CheckedStateChanged; }
            set { _pnTitre.CheckedStateChanged = value; }
        }
        /// <summary>
        /// Not serialized if collapsed = true
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeCheckedStateChanged()
        {
            // The handler delegate is never written by the designer. It must be assigned in code.
            return false;
        }
        #endregion

        #region Closable
        /// <summary>
        /// The panel can be "closed" (delete)
        /// </summary>
        public bool Closable
        {
            get { return _pnTitre.Closable; }
            set { _pnTitre.Closable = value; }
        }
        /// <summary>
        /// Not serialized if closable = default (false)
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeClosable()
        {
            // Written only when true, since false is the default.
            return Closable;
        }
        /// <summary>
        /// Reset property with default value
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetClosable()
        {
            Closable = _closable_Default;
        }
        private const bool _closable_Default = false;
        #endregion

        /// <summary>
        /// Modifie le style du titre
        /// </summary>
        /// <param name="color"></param>
        /// <param name="size"></param>
        public void SetTitreColor(Color color, float size)
        {
            _pnTitre.SetTitreColor(color, size);
        }
        #region Gestion des panels

        /// <summary>
        /// Fixed at construction and applied once by _designPanel. With style None the border
        /// properties are left as they are.
        /// </summary>
        private readonly PaieCollapsiblePanel.PaieStyle _customStyle;

        private void _designPanel(bool dynamique)
        {
            // In dynamique mode layout is already suspended and FinalizeLayout resumes it, so it
            // is suspended and resumed here only otherwise.
            if (!dynamique) this.SuspendLayout();

            //style de la feuille
            if (_customStyle == PaieStyle.Tableau)
            {
                this.BorderColor = CstColors.BordureZonesConteneur;
                this.BorderWidth = new Padding(1);
                this.BorderOuterPadding = new Padding(0);
            }
            else if (_customStyle == PaieStyle.Contrat)
            {
                this.BorderColor = CstDesign.StyleDLS ? CstColors.DLS_Standard_VertTresClair : _lightOrange;
                this.BorderWidth = new Padding(1);
                this.BorderOuterPadding = new Padding(0);
            }
            _pnTitre.DesignTitre(_customStyle);

            if (!dynamique) this.ResumeLayout();
        }

        /// <summary>
        /// Affiche (==true) ou masque la ligne titre et boutons checkbox / closeable
        /// </summary>
        /// <param name="affiche"></param>
        protected void AffichePanelTitre(bool affiche)
        {
            if (_pnTitre != null)
            {
                // Hiding the Top-docked title lets the content take its space.
                if (affiche)
                    _pnTitre.Show();
                else
                    _pnTitre.Hide();
            }
        }
        /// <summary>
        /// Panel Contenu
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PaiePanelNew PnContenu { get; }
        #endregion

        #region Constructor / Dispose

        /// <summary>Constructeur standard</summary>
        public PaieCollapsiblePanel()
            : this(false, PaieStyle.None)
        { }

        /// <summary>Constructeur standard</summary>
        /// <param name="dynamique">Si <cref>true</cref>, on suspend les appels à layout</param>
        /// <param name="customStyle">Style de la feuille</param>
        public PaieCollapsiblePanel(bool dynamique, PaieStyle customStyle) // fait pour PaieGridExpandPanel
        {
            // When dynamique is true, this panel, PnContenu and the title stay suspended after
            // construction. The caller must call FinalizeLayout once the content is added.
            if (dynamique) this.SuspendLayout();

            _customStyle = customStyle;

            PnContenu = new PaiePanelNew();
            if (dynamique) PnContenu.SuspendLayout();
            PnContenu.Dock = DockStyle.Fill;

            _pnTitre = new _pnlTitre(this, PnContenu);
            if (dynamique) _pnTitre.SuspendLayout();
            _pnTitre.Dock = DockStyle.Top;

            // Docking is laid out from the last added control to the first. The title (Top) is
            // added last so it is placed first, and the content fills the space below it.
            Controls.Add(PnContenu);
            Controls.Add(_pnTitre);
            // Tab order puts the title first, whatever the add order.
            _pnTitre.TabIndex = 0;
            PnContenu.TabIndex = 1;

            // SetVisibleStatusOnCollapsed is virtual and is read inside this base constructor, so
            // a subclass override runs before the subclass constructor body. It must return a
            // value that does not depend on subclass fields.
            if (SetVisibleStatusOnCollapsed)
            {
                this.AutoSize = true;
                this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                // With AutoSize and Top docking, the content panel gives the outer panel a height
                // to grow or shrink to. A Fill dock would take the outer size instead.
                PnContenu.AutoSize = true;
                PnContenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                PnContenu.Dock = DockStyle.Top;
            }

            _designPanel(dynamique);
        }
        #endregion

        #region SetVisibleStatusOnCollapsed : Virtuelle, besoins spécifiques
        /// <summary>
        /// Virtuelle, besoins spécifiques. Le panel peut-être amené à ne plus être affiché, il faut donc le retirer (Visible=false)
        /// </summary>
        protected virtual void SupprimerElement() { }

        /// <summary>
        /// Virtuelle, besoins spécifiques. Le panel peut-être amené à être affiché, il faut donc le créer (Visible=true)
        /// </summary>
        protected virtual void CreerElement() { }
        #endregion

        /// <summary>
        /// Va chercher l'eventuelle form du panel pour regarder si elle est en resize
        /// </summary>
        protected bool ChangeSizeRequired()
        {
            if (_form == null)
            {
                // The form is cached after the first successful lookup. Until the panel sits on a
                // PaieForm, the lookup is repeated and the result is false.
                _form = FindForm() as PaieForm;
            }

            return _form != null && _form.ResizeInProgress;
        }

        /// <summary>
        /// For class that would inherit, if dynamic form generation, with suspend / resume
        /// </summary>
        public virtual void FinalizeLayout()
        {
            // Resumes the children before the panel, each without an immediate layout and then
            // with one explicit pass. This matches the three suspends made by the dynamique
            // constructor.
            _pnTitre.ResumeLayout(false);
            _pnTitre.PerformLayout();
            PnContenu.ResumeLayout(false);
            PnContenu.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PaieForm _form;
    }

    /// <summary>
    /// Controlleur pour PaieCollapsiblePanel, designer du conteneur child PnContenu
    /// </summary>
    internal class PaieCollapsiblePanelDesigner : System.Windows.Forms.Design.ParentControlDesigner
    {
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            PaieCollapsiblePanel pcp = component as PaieCollapsiblePanel;
            // Makes PnContenu editable at design time under the name "Contenu", so dropped
            // controls go into the content panel.
            EnableDesignMode(pcp.PnContenu, "Contenu");
        }
    }
}
