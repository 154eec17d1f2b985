using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Conteneur contenant plusieurs <see cref="PaieMultiPage_Page"/> affichées leur un ensemble de titres.<br />
    /// Un seul conteneur peut exister dans l'UC
    /// </summary>
    internal partial class PaieMultiPage : UbiUserControl
    {
        #region Déclaration

        /// <summary>
        /// Déclare la méthode à appeler pour mettre à jour l'avancement de la navigation entre pages
        /// </summary>
        internal delegate void SetAvancementDelegate();
        /// <summary>
        /// Déclare la méthode à appeler après le passage d'une page à l'autre
        /// </summary>
        internal delegate void AfterSelectDelegate(bool isBlocVide = false);
        /// <summary>
        /// Déclare la méthode à appeler après la conception de la page courante
        /// </summary>
        internal delegate void AfterDesignDelegate();
        /// <summary>
        /// Déclare la méthode à appeler pour changer de page via code
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        internal delegate string SwitchPageDelegate(string key);
        /// <summary>
        /// Déclare la méthode à appeler pour déterminer si le changement de page peut s'effectuer
        /// </summary>
        /// <returns></returns>
        internal delegate bool CanQuitDelegate();
        /// <summary>
        /// Déclare la méthode à appeler pour récupérer la page suivante qui doit être affichée
        /// </summary>
        /// <param name="currentKey"></param>
        /// <returns></returns>
        internal delegate string NextPageDelegate(string currentKey);
        /// <summary>
        /// Déclare la méthode à appeler pour récupérer la page précédente qui doit être affichée
        /// </summary>
        /// <param name="currentKey"></param>
        /// <returns></returns>
        internal delegate string PreviousPageDelegate(string currentKey);
        /// <summary>
        /// Déclare la méthode à appeler pour déterminer la visibilité d'une page
        /// </summary>
        /// <param name="currentKey"></param>
        /// <returns></returns>
        internal delegate bool PageVisibleDelegate(string currentKey);

        /// <summary>
        /// Liste contenant les différentes pages
        /// </summary>
        private readonly List<PaieMultiPage_Page> _listePages = new List<PaieMultiPage_Page>();
        /// <summary>
        /// Liste contenant les différents titres
        /// </summary>
        private readonly List<PaiePanelNew> _listeTitres = new List<PaiePanelNew>();
        /// <summary>
        /// Liste contenant les différentes clés de navigation
        /// </summary>
        private readonly List<string> _listeKeys = new List<string>();

        /// <summary>
        /// Déclare la méthode à appeler pour mettre à jour l'avancement de la navigation entre pages
        /// </summary>
        internal SetAvancementDelegate SetAvancement;
        /// <summary>
        /// Déclare la méthode à appeler après le passage d'une page à l'autre
        /// </summary>
        internal AfterSelectDelegate AfterSelect;
        /// <summary>
        /// Déclare la méthode à appeler après la conception de la page courante
        /// </summary>
        internal AfterDesignDelegate AfterDesign;
        /// <summary>
        /// Déclare la méthode à appeler pour déterminer si le changement de page peut s'effectuer
        /// </summary>
        internal CanQuitDelegate CanQuit;

        /// <summary>
        /// Déclare la méthode à appeler pour changer de page via code
        /// </summary>
        internal SwitchPageDelegate SwitchPage;
        /// <summary>
        /// Déclare la méthode à appeler pour récupérer la page suivante qui doit être affichée
        /// </summary>
        internal NextPageDelegate NextPage;
        /// <summary>
        /// Déclare la méthode à appeler pour récupérer la page précédente qui doit être affichée
        /// </summary>
        internal PreviousPageDelegate PreviousPage;
        /// <summary>
        /// Déclare la méthode à appeler pour déterminer la visibilité d'une page
        /// </summary>
        internal PageVisibleDelegate PageVisible;

        #endregion

        #region Bouton titre

        /// <summary>
        /// Classe permettant de créer les boutons de titre
        /// </summary>
        private class _btnTitre : Button
        {
            /// <summary>
            /// Met en forme le bouton en fonction du style forcé ou non par le programmeur :
            /// Police, couleurs, bordure, curseur...
            /// </summary>
            public _btnTitre()
            {
                this.Font = PaieFontHelper.NewPaieFont_Label();
                this.ForeColor = CstColors.ForeColor_Label;

                if (CstDesign.StyleDLS)
                {
                    this.FlatAppearance.CheckedBackColor = CstColors.DLS_Standard_Vert;
                    this.FlatAppearance.MouseOverBackColor = CstColors.HoverBackColorDLS;
                }

                // A flat style with no border leaves BackColor, set in _designPage, as the only
                // mark of the selected step.
                this.FlatStyle = FlatStyle.Flat;
                this.FlatAppearance.BorderSize = 0;
                this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.Cursor = Cursors.Hand;
                this.UseVisualStyleBackColor = true;
            }
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Vrai si les titres doivent être affichés comme des étapes (champ When Title as Step)<br />
        /// ou comme un titre de fiche (champ Header Title) sans possibilité de changement de page par l'utilisateur
        /// </summary>
        public bool ShowTitleAsHeader
        {
            get
            {
                return _showTitleAsHeader;
            }
            set
            {
                _showTitleAsHeader = value;
                // This only hides the column. Setting the property back to false does not show the
                // title column again.
                if (_showTitleAsHeader)
                {
                    _hideTitresAsStep();
                }
            }
        }

        /// <summary>
        /// Définit si la barre d'outils doit s'afficher ou non
        /// </summary>
        public bool ShowHeaderToolbar { get; set; }

        /// <summary>
        /// Définit si les boutons page suivante/précédente sont affichés dans 
        /// la barre de Titre (<see cref="ShowTitleAsHeader"/> à Vrai) sinon chaque 
        /// page aura son bouton page suivante/précédente dans le panel inférieur des boutons
        /// </summary>
        public bool ShowPreviousNext { get; set; } = true;

        /// <summary>
        /// Permet de changer la valeur du titre comme reporté dans la page
        /// </summary>
        public string HeaderTitle
        {
            get
            {
                return _getCurrentPage().HeaderTitle;
            }
            set
            {
                _getCurrentPage().HeaderTitle = value;
            }
        }

        #endregion

        private bool _showTitleAsHeader = false;

        /// <summary>
        /// Index de la page actuellement affichée
        /// </summary>
        private int _currentPageIndex = -1;

        /// <summary>
        /// Conteneur contenant plusieurs <see cref="PaieMultiPage_Page"/> affichées leur un ensemble de titres.<br/>
        /// Un seul conteneur peut exister dans l'UC
        /// </summary>
        public PaieMultiPage()
        {
            InitializeComponent();

            // All panels are suspended so that the padding and border changes below are laid out
            // in one pass on resume.
            _pnTitres.SuspendLayout();
            _pnTitresContainer.SuspendLayout();
            _pnPages.SuspendLayout();
            _pnPagesContainer.SuspendLayout();
            _pnBackground.SuspendLayout();
            this.SuspendLayout();

            _pnTitresContainer.Padding = new Padding(10, 0, 5, 4);
            _pnTitres.BorderColor = CstColors.BordureZonesConteneur;
            _pnTitres.BorderWidth = new Padding(1, 1, 2, 2);
            _pnTitres.BackColor = CstColors.MultiPage_Titres_BackColor;

            //largeur avec ombre pour faire bloc encore plus important !
            _pnPagesContainer.Padding = new Padding(5, 0, 10, 4);
            _pnPages.BorderColor = CstColors.BordureZonesConteneur;
            _pnPages.BorderWidth = new Padding(1, 1, 2, 2);

            _pnPages.BackColor = CstColors.MultiPage_Pages_BackColor;
            _pnTitres.ResumeLayout();
            _pnTitresContainer.ResumeLayout();
            _pnPages.ResumeLayout();
            _pnPagesContainer.ResumeLayout();
            _pnBackground.ResumeLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// Permet de masquer les titres des pages lorqu'ils sont affichés comme des étapes.<br />
        /// Cela permet de n'avoir que le titre de la page affiché sans l'indicateur d'étape
        /// </summary>
        private void _hideTitresAsStep()
        {
            // Hiding the title column and dropping the padding and border lets the pages fill the
            // whole control.
            _pnTitresContainer.Visible = false;
            _pnPagesContainer.Padding = new Padding(0);
            _pnPages.BorderColor = Color.Transparent;
        }

        /// <summary>
        /// Récupère la page actuellement affichée
        /// </summary>
        /// <returns></returns>
        private PaieMultiPage_Page _getCurrentPage()
        {
            // _currentPageIndex is -1 until the first selection. This method, and every member
            // built on it (HeaderTitle, BindingSource, CurrentPageKey, CurrentPageContenu), throws
            // until FinaliseAffichage has shown a page.
            return _listePages[_currentPageIndex];
        }

        /// <summary>
        /// Récupère le titre actuellement affiché
        /// </summary>
        /// <returns></returns>
        private PaiePanelNew _getCurrentTitre()
        {
            return _listeTitres[_currentPageIndex];
        }

        /// <summary>
        /// Récupère la clé de la page actuellement affichée
        /// </summary>
        /// <returns></returns>
        private string _getCurrentKey()
        {
            return _getKeyFromIndex(_currentPageIndex);
        }

        /// <summary>
        /// Récupère l'index de la page actuelle en fonction d'une clé donnée
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private int _getIndexFromKey(string key)
        {
            return _listeKeys.IndexOf(key);
        }

        /// <summary>
        /// Récupère la clé correspondante à l'index donné
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string _getKeyFromIndex(int index)
        {
            return _listeKeys[index];
        }

        #region Méthodes UbiUserControl

        /// <summary>
        /// Initialise chacunes des pages comme décuité dans le mega controleur
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Titles are parented only when _designPage runs, and only the current page sits in
            // _pnPages. Both lists are therefore walked here to reach every page and title.
            foreach (PaieMultiPage_Page page in _listePages)
            {
                UbiControlHelper.InitControls(page);
            }

            foreach (PaiePanelNew titre in _listeTitres)
            {
                UbiControlHelper.InitControls(titre);
            }
        }

        #endregion

        #region Méthodes virtuelle

        /// <summary>
        /// Méthode virtuelle déclenchée après toutes les initialisations des contrôles de l'UC
        /// </summary>
        protected virtual void InitialiseAvancement()
        {
        }

        #endregion

        #region Initialisation des contrôles

        /// <summary>
        /// Défini la première page à afficher
        /// </summary>
        internal void FinaliseAffichage()
        {
            FinaliseAffichage(null);
        }

        /// <summary>
        /// Défini quelle page doit s'afficher en premier
        /// </summary>
        /// <param name="key"></param>
        internal void FinaliseAffichage(string key)
        {
            // This runs before the first selection, so an override can prepare progress before
            // SetAvancement is first invoked.
            InitialiseAvancement();

            // An unknown key gives -1 and no page is shown. A null or empty key shows page 0
            // without consulting PageVisible.
            if (!string.IsNullOrEmpty(key))
            {
                _selectPage(_getIndexFromKey(key));
            }
            else
            {
                _selectPage(0);
            }
        }

        /// <summary>
        /// Charge les données de la page courante
        /// </summary>
        private void _designPage()
        {
            _pnPages.SuspendLayout();
            _pnTitres.SuspendLayout();

            _pnPages.Controls.Clear();
            _pnPages.Controls.Add(_getCurrentPage());

            _pnTitres.Controls.Clear();
            //inversion ordre pour remplacer un contrôle à l'envers.
            for (var i = _listeTitres.Count - 1; i >= 0; i--)
            {
                var page = _listePages[i];
                // Every page is hidden first so that only the current one ends up visible. A page
                // whose PageVisible is false also loses its title from the column.
                page.Visible = false;
                if (!_estPageVisible(i))
                    continue;
                // _addTitre puts exactly one _btnTitre in each title panel, so Controls[0] is that
                // button.
                var titre = _listeTitres[i].Controls[0] as _btnTitre;
                if (i == _currentPageIndex)
                {
                    page.Visible = true;
                    titre.BackColor = CstColors.MultiPage_Titres_Selected_BackColor;
                    titre.ForeColor = CstColors.MultiPage_Titres_Selected_ForeColor;
                    // A new Font is built from the button's current one on every redraw. Bold is
                    // used only outside the DLS style.
                    titre.Font = new Font(titre.Font, CstDesign.StyleDLS ? FontStyle.Regular : FontStyle.Bold);
                }
                else
                {
                    titre.BackColor = CstColors.MultiPage_Titres_BackColor;
                    titre.ForeColor = CstColors.MultiPage_Titres_ForeColor;
                    titre.Font = new Font(titre.Font, FontStyle.Regular);
                }
                _pnTitres.Controls.Add(_listeTitres[i]);
            }

            _pnTitres.ResumeLayout();
            _pnPages.ResumeLayout();

            // recharge les contrôles de la page de manière à forcer le focus, la position du curseur pour les controles disposant de BindingList
            _getCurrentPage().ReloadControls();
        }

        /// <summary>
        /// Ajoute un titre en fonction des paramètres du contenu donné (s'il doit être affiché ou non)
        /// </summary>
        /// <param name="contenu"></param>
        private void _addTitre(PaieMultiPage_Page contenu)
        {
            //ajout d'un panel
            var panel = new PaiePanelNew { Height = 30, Dock = DockStyle.Top, TabIndex = _listeTitres.Count };

            //ajout du bouton dans le panel
            var bouton = new _btnTitre { Dock = DockStyle.Fill, Text = contenu.Titre };
            bouton.Click += _titreClick;
            panel.Controls.Add(bouton);

            //ajout dans la liste de MyTitres
            _listeTitres.Add(panel);
        }

        /// <summary>
        /// Sélectionne la page en fonction du Titre cliqué
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _titreClick(object sender, EventArgs e)
        {
            if (!(((_btnTitre)sender).Parent is PaiePanelNew panel))
            {
                return;
            }
            // The panel's position in _listeTitres matches the page index because AddPage adds
            // titles in page order.
            _selectPage(_listeTitres.IndexOf(panel));
        }

        /// <summary>
        /// Ajoute une page au conteneur
        /// </summary>
        /// <param name="key"></param>
        /// <param name="contenu"></param>
        internal void AddPage(string key, PaieMultiPage_Page contenu)
        {
            contenu.Parent = this;
            contenu.Dock = DockStyle.Fill;

            // ShowTitleAsHeader and ShowHeaderToolbar are read here, so they must be set before
            // the first AddPage. Changing them afterwards does not affect pages already added.
            if (!ShowTitleAsHeader)
            {
                contenu.HideHeaderTitle();
            }

            if (!ShowHeaderToolbar)
            {
                contenu.HideHeaderToolbar();
            }

            _listePages.Add(contenu);
            _listeKeys.Add(key);

            // Titles exist only in step mode. There _listeTitres has one entry per page, at the
            // same index as in _listePages and _listeKeys. In header mode it stays empty.
            if (!ShowTitleAsHeader)
            {
                _addTitre(contenu);
            }
        }

        #endregion

        #region Propriétés de contenu

        /// <summary>
        /// Permet de récupérer la source de données bindée à la page courante
        /// </summary>
        internal Valdera.Winforms.Binding.UbiBindingSource BindingSource
        {
            get
            {
                return _getCurrentPage().BindingSource;
            }
        }

        /// <summary>
        /// Permet de récupérer la clé de la page en cours de navigation
        /// </summary>
        internal string CurrentPageKey
        {
            get
            {
                return _getCurrentKey();
            }
        }

        /// <summary>
        /// Permet de récupérer le contenu de la page courante
        /// </summary>
        internal PaieMultiPage_Page CurrentPageContenu
        {
            get
            {
                return _getCurrentPage();
            }
        }

        #endregion

        #region Sélection pages

        /// <summary>
        /// Sélctionne la page d'index donnée
        /// </summary>
        /// <param name="index"></param>
        private void _selectPage(int index)
        {
            // CanQuit is asked only once a page is shown, so the first selection from
            // FinaliseAffichage cannot be refused. It is asked before the range check, so a target
            // that is then ignored, such as -1 from an unknown key, still calls it.
            if (_currentPageIndex >= 0 && CanQuit != null && !CanQuit.Invoke())
            {
                return;
            }

            // Out-of-range targets, including -1 from an unknown key, leave the current page
            // unchanged.
            if (index >= 0 && index < _listePages.Count)
            {
                if (SwitchPage != null)
                {
                    // SwitchPage can redirect to another key. The key it returns must be one given
                    // to AddPage, since the resulting index is stored as it is.
                    index = _getIndexFromKey(SwitchPage.Invoke(_getKeyFromIndex(index)));
                }
                _currentPageIndex = index;

                // AfterSelect and SetAvancement run with the new index but before the layout is
                // rebuilt. AfterDesign and then the page's own AfterDesignPage run once the page
                // is in place. AfterSelect always gets its default false here.
                AfterSelect?.Invoke();

                SetAvancement?.Invoke();
                _designPage();

                AfterDesign?.Invoke();
                CurrentPageContenu.AfterDesignPage?.Invoke();
            }
        }

        /// <summary>
        /// Sélectionne la page donnée
        /// </summary>
        /// <param name="key"></param>
        internal void SelectPage(string key)
        {
            _selectPage(_getIndexFromKey(key));
        }

        /// <summary>
        /// Récupère la page suivante
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private int _getNextPage(int index)
        {
            int next = -1;

            if (NextPage != null)
            {
                // If NextPage returns a key that was never added, the result is -1, and the plain
                // following index is used instead.
                next = _getIndexFromKey(NextPage.Invoke(_getKeyFromIndex(index)));
            }

            if (next == -1 && index < _listePages.Count - 1)
            {
                next = index + 1;
            }

            // A hidden candidate is skipped by searching on from it, and the search never goes
            // past the last page.
            if (next != -1 && !_estPageVisible(next) && next < _listePages.Count - 1)
            {
                next = _getNextPage(next);
            }

            // If no visible page follows, the start index itself is returned. Take four pages with
            // 1, 2 and 3 hidden: from 0 the search reaches 3, finds nothing, and each level falls
            // back, giving 0.
            if (next != -1 && !_estPageVisible(next))
            {
                return index;
            }

            // For a valid index the result is never -1. On the last page SelectNextPage therefore
            // re-selects the current page, asking CanQuit and running every callback again.
            return next == -1 ? index : next;
        }

        /// <summary>
        /// Vrai si la page suivante est disponible
        /// </summary>
        /// <param name="nextPage"></param>
        /// <returns></returns>
        private bool _canGoNextPage(int nextPage)
        {
            bool isNotEmpty = nextPage != -1;
            return isNotEmpty;
        }

        /// <summary>
        /// Sélectionne la page suivante s'il y a des pages suivantes disponibles
        /// </summary>
        internal void SelectNextPage()
        {
            var nextPage = _getNextPage(_currentPageIndex);

            if (_canGoNextPage(nextPage))
            {
                _selectPage(nextPage);
            }
        }

        /// <summary>
        /// Récupère la pagbe précédente
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private int _getPreviousPage(int index)
        {
            int previous = -1;

            if (PreviousPage != null)
            {
                // This mirrors _getNextPage. The search never goes below page 0, and it returns
                // index itself when no visible page comes before it.
                previous = _getIndexFromKey(PreviousPage.Invoke(_getKeyFromIndex(index)));
            }

            if (previous == -1 && index > 0)
            {
                previous = index - 1;
            }

            if (previous != -1 && !_estPageVisible(previous) && previous > 0)
            {
                previous = _getPreviousPage(previous);
            }

            if (previous != -1 && !_estPageVisible(previous))
            {
                return index;
            }

            return previous == -1 ? index : previous;
        }

        /// <summary>
        /// Vrai si la page précédente est disponible
        /// </summary>
        /// <param name="previousPage"></param>
        /// <returns></returns>
        private bool _canGoPreviousPage(int previousPage)
        {
            bool isNotEmpty = previousPage != -1;
            return isNotEmpty;
        }

        /// <summary>
        /// Sélectionne la page précédente s'il y a des pages précédentes disponibles
        /// </summary>
        internal void SelectPreviousPage()
        {
            var previousPage = _getPreviousPage(_currentPageIndex);

            if (_canGoPreviousPage(previousPage))
            {
                _selectPage(previousPage);
            }
        }

        /// <summary>
        /// Vrai si la page donnée est visible
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool _estPageVisible(int index)
        {
            // With no PageVisible handler, every page counts as visible.
            return PageVisible == null || PageVisible.Invoke(_getKeyFromIndex(index));
        }

        /// <summary>
        /// Vrai si la page courante n'est pas à afficher (page à une index -1 c'est-à-dire qu'il y'a
        /// pas de page précédent de disponibles)
        /// </summary>
        /// <returns></returns>
        public bool IsFirstPage()
        {
            if (_currentPageIndex == 0)
            {
                return true;
            }

            bool canGo = _getPreviousPage(_currentPageIndex) != _currentPageIndex;
            return !canGo;
        }

        /// <summary>
        /// Vrai si la page courante n'est pas à afficher (page à une index -1 c'est-à-dire qu'il y'a
        /// pas de page suivante de disponibles)
        /// </summary>
        /// <returns></returns>
        public bool IsLastPage()
        {
            if (_currentPageIndex == _listePages.Count - 1)
            {
                return true;
            }

            bool canGo = _getNextPage(_currentPageIndex) != _currentPageIndex;
            return !canGo;
        }

        #endregion

        #region Récupération de donnée

        /// <summary>
        /// Vrai si toutes les pages disposent d'une saisie valide
        /// </summary>
        /// <returns></returns>
        public bool SaisieValide()
        {
            // This stops at the first page that fails. Hidden pages are checked too, and an empty
            // list gives true.
            foreach (PaieMultiPage_Page page in _listePages)
            {
                if (!page.SaisieValide())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Méthode permettant de charger les sources de données pour chacune des pages
        /// </summary>
        public void LoadDataSources()
        {
            // Every page is loaded, whether or not it is visible.
            foreach (PaieMultiPage_Page page in _listePages)
            {
                page.LoadDataSources();
            }
        }

        /// <summary>
        /// Méthode permettant de libéré les sources de données pour chacune des pages
        /// </summary>
        public void FreeDataSources()
        {
            foreach (PaieMultiPage_Page page in _listePages)
            {
                // Pages are disposed rather than emptied, and they stay in _listePages.
                if (page != null && !page.Disposing)
                {
                    page.Dispose();
                }
            }
        }

        #endregion
    }
}
