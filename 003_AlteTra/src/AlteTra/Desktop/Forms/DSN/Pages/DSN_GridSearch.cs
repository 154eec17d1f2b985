using System;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Rechercher/remplacer une valeur dans une colonne de données d'une Grille.
    /// </summary>
    /// <seealso cref="PaieForm"/>
    internal partial class DSN_GridSearch : PaieForm
    {
        /// <summary>
        /// Colonne à rechercher/changer.
        /// </summary>
        private GridEXColumn _selectedColumn;

        /// <summary>
        /// En modification ?
        /// </summary>
        private bool _replaceModeEnabled;

        #region Ctor

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nouvelle <see cref="DSN_GridSearch"/> form.
        /// </summary>
        public DSN_GridSearch() : this(null, null)
        {
        }

        /// <summary>
        /// Nouvelle <see cref="DSN_GridSearch"/> form.
        /// </summary>
        /// <param name="owner">"Parent" <see cref="PaieForm"/> form.</param>
        /// <param name="selectedColumn">Colonne à rechercher/changer.</param>
        public DSN_GridSearch(PaieForm owner, GridEXColumn selectedColumn)
            : base(owner)
        {
            // The column is stored after InitializeComponent, so the controls exist before _init
            // runs from OnLoad and fills them from it.
            InitializeComponent();
            _selectedColumn = selectedColumn;
        }

        /// <summary>
        /// Loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // _init runs here rather than in the constructor so a column assigned through
            // SelectedColumn before the form is shown is also taken into account.
            _init();
        }

        /// <summary>
        /// Colonne à rechercher/changer.
        /// </summary>
        /// <seealso cref="_selectedColumn"/>
        public GridEXColumn SelectedColumn
        {
            get { return _selectedColumn; }
            set
            {
                // Re-initialising only on a real change avoids resetting the labels and buttons
                // when the same column is assigned again.
                if (_selectedColumn != value)
                {
                    _selectedColumn = value;
                    _init();
                }
            }
        }

        /// <summary>
        /// Initialiser en fonction de la colonne à traiter.
        /// </summary>
        private void _init()
        {
            if (_selectedColumn != null)
            {
                string caption = _selectedColumn.Caption;
                // Replacing is offered only for a column whose EditType is not NoEdit; a null
                // column never allows it.
                _replaceModeEnabled = _selectedColumn.EditType != EditType.NoEdit;

                // When the column carries an SxxBase in its Tag, its short label replaces the grid
                // caption in the heading.
                if (_selectedColumn.Tag is SxxBase)
                {
                    caption = string.Format("Colonne : {0}", ((SxxBase)_selectedColumn.Tag).LibelleCourt);
                }

                _iniReplaceVisibility(caption, _replaceModeEnabled);
            }
            else
            {
                _replaceModeEnabled = false;
                _iniReplaceVisibility("Sélectionner une colonne...", false);
            }
            // This runs after _iniReplaceVisibility so the text boxes can narrow the enabled state
            // it just set for the replace buttons.
            _initSearchCmdButtons();
            _initReplaceCmdButtons(_replaceModeEnabled);
        }

        /// <summary>
        /// Disponibilité de la fonction remplacer.
        /// </summary>
        private void _iniReplaceVisibility(string columnSearchedCaption, bool replaceIsEnabledOrVisible)
        {
            _lbSelectedColumn.Text = columnSearchedCaption;
            _lbReplace.Enabled = replaceIsEnabledOrVisible;
            _tbReplaceWith.Enabled = replaceIsEnabledOrVisible;
            _btReplace.Enabled = replaceIsEnabledOrVisible;
            _btReplaceAll.Enabled = replaceIsEnabledOrVisible;

            _btReplaceAll.Refresh();
        }

        /// <summary>
        /// Initialisations.
        /// </summary>
        private void _initSearchCmdButtons()
        {
            return;
        }

        /// <summary>
        /// Initialisations.
        /// </summary>
        private void _initReplaceCmdButtons(bool replaceIsEnabledOrVisible)
        {
            // With replacing off, the buttons stay as _iniReplaceVisibility left them, disabled,
            // whatever the text boxes hold.
            if (replaceIsEnabledOrVisible == false)
            {
                return;
            }
            // Either text being non-empty is enough; with both boxes empty the replace buttons are
            // disabled.
            _btReplace.Enabled = !string.IsNullOrEmpty(_tbSearch.Text) || !string.IsNullOrEmpty(_tbReplaceWith.Text);
            _btReplace.Refresh();

            _btReplaceAll.Enabled = !string.IsNullOrEmpty(_tbSearch.Text) || !string.IsNullOrEmpty(_tbReplaceWith.Text);
            _btReplaceAll.Refresh();
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Texte à chercher.
        /// </summary>
        /// <seealso cref="PaieTextBox"/>
        public string SearchText
        {
            get { return _tbSearch.Text; }
            set { _tbSearch.Text = value; }
        }

        /// <summary>
        /// Texte à remplacer.
        /// </summary>
        /// <seealso cref="PaieTextBox"/>
        public string ReplaceWith
        {
            get { return _tbReplaceWith.Text; }
        }

        /// <summary>
        /// Disponibilité.
        /// </summary>
        private void _tbReplaceWith_TextChanged(object sender, EventArgs e)
        {
            _initReplaceCmdButtons(_replaceModeEnabled);
        }

        /// <summary>
        /// Disponibilité.
        /// </summary>
        private void _tbSearch_TextChanged(object sender, EventArgs e)
        {
            _initSearchCmdButtons();
            _initReplaceCmdButtons(_replaceModeEnabled);
        }

        /// <summary>
        /// Clic Next".
        /// </summary>
        private void _btNext_Click(object sender, EventArgs e)
        {
            // Every button raises the same event; the caller tells them apart by sender, whose Tag
            // is FindNext, Replace or ReplaceAll.
            if (ClickSearchButton != null)
            {
                ClickSearchButton(sender, e);
            }

            // The designer also gives this button DialogResult.OK; the value set here is the one
            // left on the form after the click.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Clic Replace.
        /// </summary>
        private void _btReplace_Click(object sender, EventArgs e)
        {
            if (ClickSearchButton != null)
            {
                ClickSearchButton(sender, e);
            }

            // Retry tells the caller Replace was pressed, where Yes means Find Next.
            DialogResult = System.Windows.Forms.DialogResult.Retry;
        }

        /// <summary>
        /// Clic Replace All
        /// </summary>
        private void _btReplaceAll_Click(object sender, EventArgs e)
        {
            // Unlike the other two buttons, this one neither checks for subscribers nor sets
            // DialogResult.
            this.ClickSearchButton(sender, e);
        }

        /// <summary>
        /// Delegate/EventHandler d'un click sur un des boutons : 
        /// </summary>
        public delegate void ButtonClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Clic next/replace/all"
        /// </summary>
        public event ButtonClickEventHandler ClickSearchButton;
        #endregion

        private void DSN_GridSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void DSN_GridSearch_Load(object sender, EventArgs e)
        {
            this.SendToBack();
            // TopMost keeps the dialog above the grid it searches while the user keeps working in
            // that grid.
            this.TopMost = true;
            this.SendToBack();
        }
    }
};
