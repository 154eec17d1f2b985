/*
 * Runs a wizard whose page order can be steered by page names. Pages and SetPages load the pages
 * into _pages and grow the form to fit the largest one; _index marks the shown page and
 * _previousPages stacks the pages left by moving forward. Next follows a named page's
 * NextPageName, or else the next list entry, skips informative pages in expert mode, and moves
 * only when the current page is valid. Finish walks forward to the last reachable page, then asks
 * Handler.Finish before setting OK; Cancel asks Handler.Cancel first. Static helpers apply control
 * changes on the UI thread through Invoke.
 */
using AlteTra.Desktop.Forms.Tools.Helpers;
using System;
using Valdera.Kernel.Core;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    internal class PaieNamedWizard : PaieFenetre
    {
        /// <summary>
        /// Finish calls it directly, while the cancel click skips it when it is null.
        /// </summary>
        protected IPaieNamedWizardHandler Handler { get; set; }

        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.Button ButtonFinish
        {
            get { return _buttonFinish; }
        }

        internal Button ButtonPrevious
        {
            get { return _buttonPrevious; }
        }

        internal System.Windows.Forms.Button ButtonCancel
        {
            get { return _buttonCancel; }
        }

        /// <summary>
        /// Parameterless constructor passing a null owner and a null handler.
        /// </summary>
        public PaieNamedWizard()
            : this(null, null)
        {
        }

        /// <summary>
        /// Pages in list order; _index and the name lookups are positions in this list.
        /// </summary>
        private readonly List<IPaieWizardPage> _pages = new List<IPaieWizardPage>();
        /// <summary>
        /// Pages left by moving forward, most recent on top; _previousPage pops one to know where
        /// to return.
        /// </summary>
        private readonly Stack<IPaieWizardPage> _previousPages = new Stack<IPaieWizardPage>();
        public PaieNamedWizard(PaieForm owner, IPaieNamedWizardHandler handler)
            : base(owner)
        {
            InitializeComponent();
            Handler = handler;
            // Runs after InitializeComponent because it styles and labels the buttons created
            // there.
            InitButtonsDesign();
        }


        /// <summary>
        /// Flat look for DLS style: the default button is filled and the others white; hover
        /// colours come from the mouse handlers attached here.
        /// </summary>
        private void InitButton(Button btn, bool isDefault)
        {
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderColor = (CstDesign.StyleDLS) ? CstColors.DLS_Down_VertTresFonce : CstColors.DLS_Standard_Bleu;

            if (isDefault)
            {
                btn.BackColor = CstColors.PaieButtonSelectedDLS;
                btn.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                btn.BackColor = System.Drawing.Color.White;
                btn.ForeColor = CstColors.CHARTE_FORECOLOR_BUTTON_CLASSIC;
            }
            btn.MouseEnter += new EventHandler(Btn_MouseEnter);
            btn.MouseLeave += new EventHandler(Btn_MouseLeave);
            btn.FlatAppearance.MouseDownBackColor = CstColors.PaieButtonHotStyleDLS;
        }

        private void Btn_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = System.Drawing.Color.White;
            (sender as Button).BackColor = (CstDesign.StyleDLS) ? CstColors.PaieButtonHotStyleDLS : CstColors.DLS_Standard_Bleu;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            // Restores resting colours: the finish button returns to its filled default look,
            // every other button to white.
            if ((sender as Button) == _buttonFinish)
            {
                (sender as Button).ForeColor = System.Drawing.Color.White;
                (sender as Button).BackColor = CstColors.PaieButtonSelectedDLS;
            }
            else
            {
                (sender as Button).ForeColor = CstColors.CHARTE_FORECOLOR_BUTTON_CLASSIC;
                (sender as Button).BackColor = System.Drawing.Color.White;
            }
        }

        private void InitButtonsDesign()
        {
            if (CstDesign.StyleDLS)
            {
                InitButton(_buttonCancel, false);
                InitButton(_buttonFinish, true);
                InitButton(_buttonPrevious, false);
                InitButton(_buttonNext, false);
            }
            _buttonFinish.Text = FinishTextButton;
            _buttonCancel.Text = CancelTextButton;
        }
        /// <summary>
        /// Hides the inherited Show, so only calls made through a PaieNamedWizard-typed reference
        /// throw.
        /// </summary>
        public void Show()
        {
            throw new UbiException("Wizard is always modal please call ShowDialog()");
        }

        public virtual string FinishTextButton
        {
            get { return "Terminer"; }
        }

        /// <summary>
        /// Null means the default label "Annuler" is used.
        /// </summary>
        private string _cancelValue = null;
        public string CancelTextButton
        {
            get
            {
                if (_cancelValue != null)
                    return _cancelValue;
                return "Annuler";
            }
            set
            {
                _cancelValue = value;
                // Goes through the thread-marshalling helper, so the label can be set from a
                // worker thread.
                SetTextLabelThreadSafe(_buttonCancel, value);
            }
        }

        // Used for designers: the first page should be visible when generating help
        public void SetPages(IEnumerable pages, IPaieWizardPage firstPage)
        {
            // Walks the next-visible chain from the first entry until it reaches firstPage,
            // recording each page passed so Previous can return to it; e.g. with A, B, C and no
            // names, firstPage C records A then B, so B ends on top of the stack. If the chain
            // ends first, for instance because firstPage is null, it throws.
            _fillWizardPagesList(pages);

            int foundIndex = 0;
            List<IPaieWizardPage> previousPages = new List<IPaieWizardPage>();

            while (_pages[foundIndex] != firstPage)
            {
                previousPages.Add(_pages[foundIndex]);

                foundIndex = _getNextVisiblePageIndex(foundIndex);
                if (foundIndex == -1)
                    throw new UbiException("First page could not be set");
            }

            _index = foundIndex;
            foreach (IPaieWizardPage page in previousPages)
            {
                _previousPages.Push(page);
            }
            _activatePage(true);
        }

        public void SetPages(IEnumerable pages, string firstPageName)
        {
            // A name that is not found yields null, which SetPages cannot match, so it throws.
            SetPages(pages, _lookupNamedPage(pages, firstPageName));
        }

        private void _fillWizardPagesList(IEnumerable pages)
        {
            // The form is resized by the gap between the largest page and the content panel; e.g.
            // a 500-wide page with a 400-wide panel adds 100 to Width, and a smaller page shrinks
            // the form.
            int maxWidth = 0;
            int maxHeight = 0;
            _pages.Clear();
            foreach (Control control in pages)
            {
                IPaieWizardPage page = control as IPaieWizardPage;
                // Every item must be a Control for the foreach cast and also implement
                // IPaieWizardPage.
                UbiCore.Assert(page != null);
                maxWidth = Math.Max(maxWidth, control.Size.Width);
                maxHeight = Math.Max(maxHeight, control.Size.Height);
                _pages.Add(page);
            }
            UbiCore.Assert(_pages.Count > 0);
            Height += maxHeight - PnContenu.Height;
            Width += maxWidth - PnContenu.Width;
        }

        public IEnumerable Pages
        {
            get { return _pages; }
            set
            {
                _fillWizardPagesList(value);
                _index = 0;
                // In expert mode, a first page that is informative is replaced by the next visible
                // page.
                if (IsExpertMode)
                {
                    if (_pages[_index] is IPaieInformativeWizardPage)
                    {
                        _index = _getNextVisiblePageIndex(_index);
                    }
                }
                _activatePage(true);
            }
        }

        private void _leavePage(bool forwardDirection)
        {
            _pages[_index].PageLeave(forwardDirection);
        }

        private bool _isPageValid()
        {
            return _pages[_index].IsValid();
        }

        /// <summary>
        /// Only one page is hosted at a time; the buttons are refreshed before PageEnter, so a page
        /// can still adjust them, for example through NextButtonState, while it is entered.
        /// </summary>
        private void _activatePage(bool forwardDirection)
        {
            if (PnContenu.Controls.Count > 0)
                PnContenu.Controls.RemoveAt(0);   // underlying WinformsContainer still references its children

            Control page = (Control)_pages[_index];

            PnContenu.Controls.Add(page);
            page.Dock = DockStyle.Fill;

            IPaieWizardPage currentPage = _pages[_index];
            ReinitButtonsVisibility(currentPage);

            currentPage.PageEnter(forwardDirection);
        }

        public void ReinitButtonsVisibility(IPaieWizardPage page)
        {
            // Next shows only when a further visible page exists and the page allows it; Finish is
            // shown exactly when enabled; Previous also needs history on the stack.
            var s = NextVisiblePage;
            _buttonNext.Visible = (s != null) && page.AllowsNext();
            _buttonFinish.Enabled = page.AllowsFinish();
            _buttonFinish.Visible = _buttonFinish.Enabled;
            _buttonPrevious.Visible = (_previousPages.Count > 0) && page.AllowsPrevious();
            _buttonCancel.Enabled = page.AllowsCancel();
        }

        /// <summary>
        /// Does nothing on the first list entry; otherwise it pops the most recent page and walks
        /// _index back to it, stopping at 0 if it is not found.
        /// </summary>
        private void _previousPage()
        {
            if (_index <= 0)
                return;

            _leavePage(false);

            IPaieWizardPage backPage = _previousPages.Pop();

            // Dans le cas des pages conditionnelles on peut passer des pages 
            // qui ne sont pas retournées en arrière par la méthode Previous
            while (_index > 0)
            {
                if (_pages[_index] == backPage) break;
                _index--;
            }

            _activatePage(false);
        }

        // Returns null if last visible page
        private IPaieWizardPage NextVisiblePage
        {
            get
            {
                int nextPageIndex = _getNextVisiblePageIndex(_index);
                if (nextPageIndex < 0)
                    return null;
                return _pages[nextPageIndex];
            }
        }

        // Returns -1 if last visible page
        private int _getNextVisiblePageIndex(int fromIndex)
        {
            int nextIndex = fromIndex;
            while (true)
            {
                // A page in the last list position is treated as final, whatever its NextPageName
                // says.
                if (nextIndex >= _pages.Count - 1)
                    return -1;

                IPaieWizardPage nextPage = _pages[nextIndex];

                IPaieNamedWizardPage namedNextPage = nextPage as IPaieNamedWizardPage;
                if (namedNextPage != null)
                {
                    nextIndex = _getPageIndexFromName(_pages, namedNextPage.NextPageName);
                }
                else
                {
                    nextIndex++;
                }

                bool dontFilter = true;
                if (IsExpertMode)
                    dontFilter = !(_pages[nextIndex] is IPaieInformativeWizardPage);
                if (dontFilter)
                    break;
            }
            return nextIndex;
        }

        private void _nextPage()
        {
            _nextPage(false);
        }

        /// <summary>
        /// Leaves the current page and pushes it on the history before changing _index;
        /// withoutActivate lets Finish pass through pages without showing them.
        /// </summary>
        private void _nextPage(bool withoutActivate)
        {
            int nextIndex = _getNextVisiblePageIndex(_index);
            if (nextIndex < 0)
                return;

            if ((_index >= _pages.Count - 1) || !_isPageValid())
                return;

            _leavePage(true);
            _previousPages.Push(_pages[_index]);
            _index = nextIndex;

            if (!withoutActivate)
                _activatePage(true);
        }

        /// <summary>
        /// The loop tries at most Count - 1 - _index steps (e.g. 3 steps from position 1 of 5
        /// pages); each step validates and leaves the page it stands on, and stops moving once
        /// there is no next visible page. The page reached is then shown, and a false from
        /// Handler.Finish keeps the wizard open on it.
        /// </summary>
        public void Finish()
        {
            if (!_isPageValid())
                return;

            _leavePage(true);

            for (int i = _index; i < _pages.Count - 1; i++)
            {
                _nextPage(true);
            }

            _activatePage(true);

            if (!Handler.Finish())
                return;
            // A wizard that is not modal stays open after a successful finish.
            if (Modal)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Write-only; lets pages enable or disable Next, while ReinitButtonsVisibility controls
        /// only its visibility.
        /// </summary>
        public bool NextButtonState { set { _buttonNext.Enabled = value; } }

        /// <summary>
        /// When true, informative pages are skipped during navigation.
        /// </summary>
        public bool IsExpertMode { get; set; }

        /// <summary>
        /// Finds the position by name, then walks the sequence again to fetch that item; null when
        /// no page matches.
        /// </summary>
        private IPaieNamedWizardPage _lookupNamedPage(IEnumerable pages, string name)
        {
            int i = _getPageIndexFromName(pages, name);
            if (i == -1)
                return null;

            int k = 0;
            foreach (IPaieWizardPage page in pages)
            {
                if (k == i)
                    return page as IPaieNamedWizardPage;
                k++;
            }
            return null;
        }

        /// <summary>
        /// Returns the position of the first named page whose PageName matches; unnamed pages still
        /// count toward the position, and a null name gives -1.
        /// </summary>
        private int _getPageIndexFromName(IEnumerable pages, string name)
        {
            if (name == null)
                return -1;
            int index = 0;
            foreach (IPaieWizardPage page in pages)
            {
                IPaieNamedWizardPage namedPage = page as IPaieNamedWizardPage;
                if (namedPage != null)
                {
                    if (namedPage.PageName == name)
                        return index;
                }
                index++;
            }
            return -1;
        }

        //===========================================
        //  Events
        //===========================================

        private void _buttonFinish_Click(object sender, EventArgs e)
        {
            try
            {
                Finish();
            }
            catch (Exception ex)
            {
                _manageException(ex);
            }
        }

        private void _buttonPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                _previousPage();
            }
            catch (Exception ex)
            {
                _manageException(ex);
            }
        }

        private void _buttonNext_Click(object sender, EventArgs e)
        {
            try
            {
                _nextPage();
            }
            catch (Exception ex)
            {
                _manageException(ex);
            }
        }

        /// <summary>
        /// Resets the page cursor, logs the exception and shows its message, so errors in the
        /// button handlers do not escape the click.
        /// </summary>
        private void _manageException(Exception e)
        {
            ((Control)_pages[_index]).Cursor = Cursors.Default;
            UbiLog.Exception(e);
            PaieMessageBoxHelper.PaieMessageBox(this, e.Message);
        }

        public void PrintErrorMessage(string message)
        {
            SetTextLabelThreadSafe(_lbErrorMessage, message);
        }

        /// <summary>
        /// A false from the handler sets DialogResult to None, which keeps a modal form open even
        /// though the button's own DialogResult is Cancel; a form that is not modal is hidden
        /// rather than closed.
        /// </summary>
        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            if (Handler != null)
            {
                if (!Handler.Cancel())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            if (Modal)
                DialogResult = DialogResult.Cancel;
            else
                Hide();
        }

        /// <summary>
        /// Each helper re-invokes itself on the control's UI thread through a matching private
        /// delegate when called from another thread, and makes the change there; Invoke waits for
        /// it to finish.
        /// </summary>
        public static void SetCursorThreadSafe(Cursor cursor, Form form)
        {
            if (form.InvokeRequired)
            {
                form.Invoke(new _setCursorDelegate(SetCursorThreadSafe), new object[] { cursor, form });
                return;
            }
            form.Cursor = cursor;
        }

        public static void SetTextLabelThreadSafe(Control labelControl, string text)
        {
            if (labelControl == null) return;
            if (labelControl.InvokeRequired)
            {
                labelControl.Invoke(new _setTextLabelDelegate(SetTextLabelThreadSafe), new object[] { labelControl, text });
                return;
            }
            labelControl.Text = text;
        }

        public static void ClearListViewBoxThreadSafe(ListBox listBox)
        {
            if (listBox.InvokeRequired)
            {
                listBox.Invoke(new _clearlistViewDelegate(ClearListViewBoxThreadSafe), new object[] { listBox });
                return;
            }

            listBox.Items.Clear();
        }

        /// <summary>
        /// Appends the items, then selects the last item and deselects the one before it; e.g. at 5
        /// items, position 3 is deselected and position 4 selected.
        /// </summary>
        public static void AddRangeListViewBoxThreadSafe(ListBox listBox, UbiList<string> listItems)
        {
            if (listBox.InvokeRequired)
            {
                listBox.Invoke(new _addRangelistViewDelegate(AddRangeListViewBoxThreadSafe), new object[] { listBox, listItems });
                return;
            }

            foreach (string item in listItems)
            {
                listBox.Items.Add(item);
            }

            if (listBox.Items.Count > 1)
            {
                listBox.SetSelected(listBox.Items.Count - 2, false);
            }

            if (listBox.Items.Count > 0)
            {
                listBox.SetSelected(listBox.Items.Count - 1, true);
            }
        }

        public static void SetEnableControlThreadSafe(Control control2Enable, bool val)
        {
            if (control2Enable == null) return;
            if (control2Enable.InvokeRequired)
            {
                control2Enable.Invoke(new _setEnableControlDelegate(SetEnableControlThreadSafe), new object[] { control2Enable, val });
                return;
            }

            control2Enable.Enabled = val;
        }

        public static void SetVisibleControlThreadSafe(Control control2ShowOrHide, bool val)
        {
            if (control2ShowOrHide == null) return;
            if (control2ShowOrHide.InvokeRequired)
            {
                control2ShowOrHide.Invoke(new _setVisibleControlDelegate(SetVisibleControlThreadSafe), new object[] { control2ShowOrHide, val });
                return;
            }

            control2ShowOrHide.Visible = val;
        }

        /// <summary>
        /// Delegate signatures match the helpers, so Invoke can call them back with the same
        /// arguments.
        /// </summary>
        private delegate void _setCursorDelegate(Cursor cursor, Form form);

        private delegate void _setTextLabelDelegate(Control labelControl, string text);

        private delegate void _clearlistViewDelegate(ListBox listBox);

        private delegate void _addRangelistViewDelegate(ListBox listBox, UbiList<string> listItems);

        private delegate void _setEnableControlDelegate(Control control2Enable, bool val);

        private delegate void _setVisibleControlDelegate(Control control2ShowOrHide, bool val);

        #region Variables privées

        /// <summary>
        /// Position in _pages of the page currently shown.
        /// </summary>
        private int _index = 0;

        #endregion

        /// <summary> Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Built in InitializeComponent from resources; Finish is the AcceptButton and Cancel the
        /// CancelButton, so Enter and Escape trigger them.
        /// </summary>
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.Button _buttonPrevious;
        private System.Windows.Forms.Button _buttonNext;
        private System.Windows.Forms.Button _buttonFinish;
        private PaieLabel _lbErrorMessage;
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaieNamedWizard));
            this._buttonCancel = new System.Windows.Forms.Button();
            this._buttonPrevious = new System.Windows.Forms.Button();
            this._buttonNext = new System.Windows.Forms.Button();
            this._buttonFinish = new System.Windows.Forms.Button();
            this._lbErrorMessage = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnContenu
            // 
            this.PnContenu.BackColor = System.Drawing.SystemColors.Control;
            this.PnContenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.PnContenu, "PnContenu");
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._lbErrorMessage);
            this.PnActions.Controls.Add(this._buttonPrevious);
            this.PnActions.Controls.Add(this._buttonCancel);
            this.PnActions.Controls.Add(this._buttonNext);
            this.PnActions.Controls.Add(this._buttonFinish);
            resources.ApplyResources(this.PnActions, "PnActions");
            // 
            // _buttonCancel
            // 
            resources.ApplyResources(this._buttonCancel, "_buttonCancel");
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _buttonPrevious
            // 
            resources.ApplyResources(this._buttonPrevious, "_buttonPrevious");
            this._buttonPrevious.Name = "_buttonPrevious";
            this._buttonPrevious.Click += new System.EventHandler(this._buttonPrevious_Click);
            // 
            // _buttonNext
            // 
            resources.ApplyResources(this._buttonNext, "_buttonNext");
            this._buttonNext.Name = "_buttonNext";
            this._buttonNext.Click += new System.EventHandler(this._buttonNext_Click);
            // 
            // _buttonFinish
            // 
            resources.ApplyResources(this._buttonFinish, "_buttonFinish");
            this._buttonFinish.Name = "_buttonFinish";
            this._buttonFinish.Click += new System.EventHandler(this._buttonFinish_Click);
            // 
            // _lbErrorMessage
            // 
            resources.ApplyResources(this._lbErrorMessage, "_lbErrorMessage");
            this._lbErrorMessage.ForeColor = System.Drawing.Color.Maroon;
            this._lbErrorMessage.Name = "_lbErrorMessage";
            // 
            // PaieNamedWizard
            // 
            this.AcceptButton = this._buttonFinish;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this._buttonCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaieNamedWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Titre = "Assistant d\'import";
            this.PnActions.ResumeLayout(false);
            this.PnActions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
