/*
 * Find/replace dialog for one GridEX column that does no searching itself. Instead it raises
 * ClickSearchButton from its buttons, passing the clicked button as sender; that button's Tag is
 * FindNext, Replace or ReplaceAll. On load it labels the column and enables replacing only when
 * the column is editable, and afterwards every text change in either box re-evaluates the replace
 * buttons. Find next and Replace also set DialogResult to Yes and Retry so the caller can tell
 * them apart, while Replace all leaves it untouched.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class GridSearch : PaieForm
    {
        #region Delegué (Evenement)

        public delegate void ButtonClickEventHandler(object sender, System.EventArgs e);

        #endregion

        #region Gestionnaire d'evenement

        /// <summary>
        /// Subscribers read the searched and replacement text through SearchText and ReplaceWith.
        /// </summary>
        public event ButtonClickEventHandler ClickSearchButton;

        #endregion

        #region Propriétés

        public GridEXColumn SelectedColumn { get; }

        /// <summary>
        /// Set once in _init from the column's EditType and read by every later button refresh.
        /// </summary>
        private bool _replaceModeEnabled;

        #endregion

        #region Constructeur

        public GridSearch() : this(null, null)
        {
        }

        public GridSearch(PaieForm owner, GridEXColumn selectedColumn) : base(owner)
        {
            InitializeComponent();
            SelectedColumn = selectedColumn;
        }

        #endregion

        #region Surcharge de méthodes

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // base.OnLoad raises Load, so GridSearch_Load runs before _init.
            _init();
        }

        #endregion

        #region Méthode privées

        private void _init()
        {
            if (SelectedColumn != null)
            {
                var columnSearchedCaption = SelectedColumn.Caption;
                // Replacing is possible only for columns whose EditType is not NoEdit.
                _replaceModeEnabled = SelectedColumn.EditType != EditType.NoEdit;
                SxxBase sxx;
                if ((sxx = SelectedColumn.Tag as SxxBase) != null)
                {
                    // Format fills the {0} of the designer label text, giving "Colonne : "
                    // followed by LibelleCourt; untagged columns show their raw Caption instead.
                    columnSearchedCaption = string.Format(_lbSelectedColumn.Text, sxx.LibelleCourt);
                }
                _iniReplaceVisibility(columnSearchedCaption, _replaceModeEnabled);
            }
            // With no column, the flag stays false and this returns at once, so the label and
            // replace controls keep their designer state.
            _initReplaceCmdButtons(_replaceModeEnabled);
        }

        private void _iniReplaceVisibility(string columnSearchedCaption, bool replaceIsEnabledOrVisible)
        {
            this._lbSelectedColumn.Text = columnSearchedCaption;
            this._lbReplace.Enabled = replaceIsEnabledOrVisible;
            this._tbReplaceWith.Enabled = replaceIsEnabledOrVisible;
            this._btReplace.Enabled = replaceIsEnabledOrVisible;
            this._btReplaceAll.Enabled = replaceIsEnabledOrVisible;
            this._btReplaceAll.Refresh();
        }

        private void _initReplaceCmdButtons(bool replaceIsEnabledOrVisible)
        {
            if (!replaceIsEnabledOrVisible) return;
            // Enabled when either box has text: an empty search with "X" as replacement still
            // enables both buttons, and two empty boxes disable them.
            this._btReplace.Enabled = !string.IsNullOrEmpty(this._tbSearch.Text) || !string.IsNullOrEmpty(this._tbReplaceWith.Text);
            this._btReplace.Refresh();
            this._btReplaceAll.Enabled = !string.IsNullOrEmpty(this._tbSearch.Text) || !string.IsNullOrEmpty(this._tbReplaceWith.Text);
            this._btReplaceAll.Refresh();
        }

        #endregion
        

        #region Properties

        public string SearchText
        {
            get { return this._tbSearch.Text; }
            // Assigning raises TextChanged, which refreshes the replace buttons.
            set { this._tbSearch.Text = value; }
        }

        public string ReplaceWith
        {
            get { return this._tbReplaceWith.Text; }
        }

        #endregion

        #region Méthodes evenementielles

        private void _tbReplaceWith_TextChanged(object sender, System.EventArgs e)
        {
            this._initReplaceCmdButtons(_replaceModeEnabled);
        }

        private void _tbSearch_TextChanged(object sender, System.EventArgs e)
        {       
            this._initReplaceCmdButtons(this._replaceModeEnabled);
        }

        private void _btNext_Click(object sender, System.EventArgs e)
        {
            ClickSearchButton?.Invoke(sender, e);
            // Overrides the OK that the button's own DialogResult set before Click fired.
            this.DialogResult = DialogResult.Yes;
        }

        private void _btReplace_Click(object sender, System.EventArgs e)
        {
            ClickSearchButton?.Invoke(sender, e);

            this.DialogResult = DialogResult.Retry;
        }

        private void _btReplaceAll_Click(object sender, System.EventArgs e)
        {
            ClickSearchButton.Invoke(sender, e);            
        }

        private void GridSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        #endregion

        #region hack pour gérer la vie de la fenetre sur les écrands ayant plusieurs moniteurs 
        private void GridSearch_Load(object sender, System.EventArgs e)
        {
            SendToBack();
            // Leaves the dialog TopMost, so it stays above windows that are not topmost.
            TopMost = true;
            SendToBack();
        }
        #endregion
    }
}
