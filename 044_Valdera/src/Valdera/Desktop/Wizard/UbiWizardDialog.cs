/*
 * Runs a modal wizard that shows one IUbiWizardPage control at a time inside _panelPage.
 * Navigation rests on the page list, the current index and a stack of pages left while going
 * forward. The next page is the one named by a named page's NextPageName, or else the following
 * one, with informative pages skipped in expert mode; Previous pops the stack. Finish and Cancel
 * defer to the handler, which decides whether the dialog may close.
 */
namespace Valdera.Desktop.Wizard {
  #region using
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using Valdera.Kernel.Core;
  using Valdera.Desktop.Forms;
  #endregion
  
  public sealed partial class UbiWizardDialog : Form {
    private readonly IUbiWizardHandler _handler;

    private readonly List<IUbiWizardPage> _pages =
      new List<IUbiWizardPage>();

    /// <summary>
    /// Each forward move pushes the page being left and Previous pops it, so the stack follows the
    /// path taken rather than list order.
    /// </summary>
    private readonly Stack<IUbiWizardPage> _previousPages =
      new Stack<IUbiWizardPage>();

    private int _index;
    private bool _isExpertMode;

    public UbiWizardDialog() {
      InitializeComponent();
    }

    public UbiWizardDialog(IUbiWizardHandler handler) : this() {
      _handler = handler;
      _buttonHelp.Hide();
    }

    public new void Show() {
      throw new UbiException(
        "Wizard is always modal please call ShowDialog()");
    }

    /// <summary>
    /// Follows the visible-page chain from index 0 until firstPage is reached, pushing the pages
    /// passed so Previous can return to them. With pages A, B, C and no names, firstPage C leaves
    /// _index 2 with B on top of the stack. A firstPage not on the chain, null included, ends in
    /// UbiException.
    /// </summary>
    public void SetPages(IEnumerable pages, IUbiWizardPage firstPage) {
      _fillWizardPagesList(pages);
      var index = 0;
      var pendingPages = new List<IUbiWizardPage>();
      while (_pages[index] != firstPage) {
        pendingPages.Add(_pages[index]);
        index = _getNextVisiblePageIndex(index);
        if (index == -1) {
          throw new UbiException("First page could not be set");
        }
      }
      _index = index;
      foreach (var p in pendingPages) {
        _previousPages.Push(p);
      }
      _activatePage(true);
    }

    public void SetPages(IEnumerable pages, string firstPageName) {
      // An unknown name yields null, which SetPages then rejects with UbiException.
      SetPages(pages, _lookupNamedPage(pages, firstPageName));
    }

    private void _fillWizardPagesList(IEnumerable pages) {
      int maxWidth = 0, maxHeight = 0;
      _pages.Clear();
      foreach (Control chWidget in pages) {
        IUbiWizardPage wizPage = chWidget as IUbiWizardPage;
        UbiCore.Assert(wizPage != null);
        maxWidth = Math.Max(maxWidth, chWidget.Size.Width);
        maxHeight = Math.Max(maxHeight, chWidget.Size.Height);
        _pages.Add(wizPage);
      }
      UbiCore.Assert(_pages.Count > 0);
      // The form is resized so _panelPage fits the largest page: a 400 by 300 panel and a 500 by
      // 350 largest page add 100 to Width and 50 to Height.
      Height += maxHeight - this._panelPage.Height;
      Width += maxWidth - this._panelPage.Width;
    }

    public IEnumerable Pages {
      set {
        _fillWizardPagesList(value);
        _index = 0;
        // In expert mode a leading informative page is skipped.
        if (IsExpertMode &&
            _pages[_index] is IUbiInformativeWizardPage) {
          _index = _getNextVisiblePageIndex(_index);
        }
        _activatePage(true);
      }
    }

    private void _leavePage(bool forwardDirection) {
      _pages[_index].PageLeave(forwardDirection);
    }

    private bool _isPageValid() {
      return _pages[_index].IsValid();
    }

    private void _activatePage(bool forwardDirection) {
      // Only the first child is removed, so the panel is expected to hold just the current page.
      if (_panelPage.Controls.Count > 0) {
        _panelPage.Controls.RemoveAt(0);
      }
      Control currentPage = (Control)_pages[_index];
      _panelPage.Controls.Add(currentPage);
      currentPage.Dock = DockStyle.Fill;

      IUbiWizardPage page = _pages[_index];
      IUbiWizardPage nextPage = NextVisiblePage;
      _buttonNext.Enabled = (nextPage != null);
      _buttonFinish.Enabled = page.AllowsFinish() || nextPage == null;
      _buttonFinish.Visible = _buttonFinish.Enabled;
      _buttonPrevious.Enabled = _previousPages.Count > 0 && page.AllowsPrevious();
      _buttonCancel.Enabled = page.AllowsCancel();

      // PageEnter runs after the buttons are set, so a page can still override them here, for
      // example through NextButtonState.
      page.PageEnter(forwardDirection);
    }

    /// <summary>
    /// Displays previous page
    /// </summary>
    private void _previousPage() {
      if (_index <= 0) {
        return;
      }
      _leavePage(false);
      // The popped page is searched downward from the current index; if it is not found, the scan
      // stops on index 0.
      IUbiWizardPage wantedPage = _previousPages.Pop();
      while (_index > 0) {
        if (_pages[_index] == wantedPage) {
          break;
        }
        _index--;
      }
      _activatePage(false);
    }

    private IUbiWizardPage NextVisiblePage {
      get {
        var result = _getNextVisiblePageIndex(this._index);
        if (result < 0) {
          return null;
        }
        return _pages[result];
      }
    }

    private int _getNextVisiblePageIndex(int fromIndex) {
      int result = fromIndex;
      do {
        // The last list position gives -1 even for a named page, as does an unknown or null
        // NextPageName. In expert mode with A, Info, C and a start at 0, the loop rejects Info at
        // 1 and returns C at 2; if only informative pages remain, it returns -1.
        if (result >= _pages.Count - 1) {
          return -1;
        }
        IUbiNamedWizardPage namedPage = _pages[result] as IUbiNamedWizardPage;
        if (namedPage != null) {
          result = _getPageIndexFromName(_pages, namedPage.NextPageName);
        } else {
          result++;
        }
        if (result < 0) {
          return -1;
        }
        bool ok = true;
        if (IsExpertMode) {
          ok = !(_pages[result] is IUbiInformativeWizardPage);
        }
        if (ok) {
          break;
        }
      } while (true);
      return result;
    }

    private void _nextPage() {
      int newIndex = _getNextVisiblePageIndex(this._index);
      if (newIndex < 0) {
        return;
      }
      if (_index >= _pages.Count - 1) {
        return;
      }
      // Validation comes before PageLeave, so an invalid page is never left and nothing is pushed.
      if (!_isPageValid()) {
        return;
      }
      _leavePage(true);
      _previousPages.Push(_pages[_index]);
      _index = newIndex;
      _activatePage(true);
    }

    public void Finish() {
      if (!_isPageValid()) {
        return;
      }

      _leavePage(true);
      // A false result keeps the dialog open on the current page, which has already had PageLeave
      // called.
      bool ok = _handler.Finish();
      if (!ok) {
        return;
      }
      if (Modal) {
        DialogResult = DialogResult.OK;
      }
    }

    public bool NextButtonState {
      set { _buttonNext.Enabled = value; }
    }

    public bool IsExpertMode {
      get { return _isExpertMode; }
      // Navigation reads this on each step, so it must be set before Pages or SetPages to affect
      // the starting page.
      set { _isExpertMode = value; }
    }

    private IUbiNamedWizardPage _lookupNamedPage(IEnumerable pages,
                                                 string name) {
      int i = _getPageIndexFromName(pages, name);
      if (i == -1) {
        return null;
      }
      var j = 0;
      foreach (IUbiWizardPage chWidget in pages) {
        if (j == i) {
          return chWidget as IUbiNamedWizardPage;
        }
        j++;
      }
      return null;
    }

    private int _getPageIndexFromName(IEnumerable pages, string name) {
      if (name == null) {
        return -1;
      }
      var i = 0;
      foreach (IUbiWizardPage p in pages) {
        var namedPage = p as IUbiNamedWizardPage;
        if (namedPage != null && namedPage.PageName == name) {
          return i;
        }
        i++;
      }
      return -1;
    }

    private void _buttonHelp_Click(object sender, EventArgs e) {
    }

    private void _buttonFinish_Click(object sender, EventArgs e) {
      try {
        Finish();
      } catch (Exception ex) {
        _manageException(ex);
      }
    }

    private void _buttonPrevious_Click(object sender, EventArgs e) {
      try {
        _previousPage();
      } catch (Exception ex) {
        _manageException(ex);
      }
    }

    private void _buttonNext_Click(object sender, EventArgs e) {
      try {
        _nextPage();
      } catch (Exception ex) {
        _manageException(ex);
      }
    }

    /// <summary>
    /// Exceptions from the navigation buttons end here: the cursor is reset, the error is logged
    /// and shown, and the wizard stays on the current page.
    /// </summary>
    private void _manageException(Exception e) {
      Control page = (Control)_pages[_index];
      page.Cursor = Cursors.Default;
      UbiLog.Exception(e);
      UbiAlert.Error(e);
    }

    private void _buttonCancel_Click(object sender, EventArgs e) {
      if (!_handler.Cancel()) {
        // The Cancel button carries DialogResult.Cancel, so a refusal resets the form's result to
        // None to keep a modal dialog open.
        DialogResult = DialogResult.None;
        return;
      }
      if (Modal) {
        DialogResult = DialogResult.Cancel;
        return;
      }
      Hide();
    }

    #region except
    /// <summary>
    /// The buttons stay disabled only until the next page activation sets them again.
    /// </summary>
    public void DisableNavigationButton() {
      _buttonCancel.Enabled = false;
      _buttonFinish.Enabled = false;
      _buttonNext.Enabled = false;
      _buttonPrevious.Enabled = false;
    }
    #endregion
  }
}
