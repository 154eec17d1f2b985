/*
 * Puts either the Internet Explorer based UbiHtmlComponent or the Chromium component in the top
 * pane of a split container. A bottom bar holds a status label, an address box and a Go button.
 * The bar starts collapsed, and F11, reported through the hosted component's KeyEvent, toggles it;
 * on Load the status label shows the engine's Version.
 */
namespace Valdera.Desktop.Web {
  #region using
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Windows.Forms;
  using Valdera.Desktop.Web.Chromium;
  using Valdera.Kernel.Core;
  #endregion

  public partial class UbiHtmlWidgetComponent : UserControl {
    private readonly IUbiHtmlBaseComponent _htmlComponent;
    private readonly UbiHtmlComponentMode _componentMode = UbiHtmlComponentMode.IE;

    public delegate void DisplayOutputDelegate(string output);

    public delegate void KeyEventHandler(object sender, UbiHtmlKeyEventArgs e);

    public UbiHtmlWidgetComponent() :
      this(UbiHtmlComponentMode.IE) {
    }

    public UbiHtmlWidgetComponent(UbiHtmlComponentMode componentMode) :
      this(componentMode, string.Empty) {
    }

    public UbiHtmlWidgetComponent(UbiHtmlComponentMode componentMode, string url)
      : this(componentMode, url, null) {
    }

    /// <summary>
    /// Add a custom RequestHandler (for ChromiumComponent only)
    /// </summary>
    /// <param name="componentMode"></param>
    /// <param name="url"></param>
    /// <param name="requestHandler"></param>
    [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
    public UbiHtmlWidgetComponent(UbiHtmlComponentMode componentMode, string url, object requestHandler) {
      InitializeComponent();

      _componentMode = componentMode;
      if (_componentMode == UbiHtmlComponentMode.IE) {
        _htmlComponent = new UbiHtmlComponent();
      } else {
        // Any mode other than IE selects Chromium; an object that is not a CefSharp
        // IRequestHandler becomes null through the as cast, and the Chromium component then uses
        // its default handler.
        _htmlComponent = new UbiHtmlChromiumComponent(url, requestHandler as CefSharp.IRequestHandler);
      }
      var userControl = _htmlComponent as UserControl;
      userControl.Dock = DockStyle.Fill;
      _splitContainer.Panel1.Controls.Add(userControl);

      Load += UbiHtmlWidgetComponent_Load;
      // Chromium already received the url in its constructor, so only IE needs an explicit load,
      // and only for a non-empty url.
      if (_componentMode == UbiHtmlComponentMode.IE && !string.IsNullOrEmpty(url)) {
        _htmlComponent.LoadUrl(url);
      }
      _htmlComponent.KeyEvent += _htmlComponent_KeyEvent;
      _splitContainer.Panel2Collapsed = true;
    }

    private void _htmlComponent_KeyEvent(object sender, UbiHtmlKeyEventArgs e) {
      if (e.KeyCode == (int)Keys.F11) { 
        CollapsePanel();
      }
    }
    private void CollapsePanel() {
      // KeyEvent can arrive from a browser callback thread, so the call is re-run on the UI thread
      // through Invoke before the split container is touched.
      if (InvokeRequired) {
        Invoke(new MethodInvoker(CollapsePanel));
        return;
      }
      _splitContainer.Panel2Collapsed = !_splitContainer.Panel2Collapsed;
    }

    private void UbiHtmlWidgetComponent_Load(object sender, EventArgs e) {
      DisplayOutput(_htmlComponent.Version);
    }

    private void _btGo_Click(object sender, EventArgs e) {
      // RelativeOrAbsolute also accepts relative text such as page.html; text that fails the check
      // is ignored without feedback.
      if (Uri.IsWellFormedUriString(_tbUri.Text, UriKind.RelativeOrAbsolute)) {
        _htmlComponent.LoadUrl(_tbUri.Text);
      }
    }

    private void _tbUri_KeyPress(object sender, KeyPressEventArgs e) {
      // Only Enter navigates, and it uses the same check as the Go button.
      if (e.KeyChar != (char)Keys.Return) {
        return;
      }
      if (Uri.IsWellFormedUriString(_tbUri.Text, UriKind.RelativeOrAbsolute)) {
        _htmlComponent.LoadUrl(_tbUri.Text);
      }

    }

    public void DisplayOutput(string output) {
      if (InvokeRequired) {
        Invoke(new DisplayOutputDelegate(DisplayOutput), new object[] { output });
        return;
      }
      _lbStatus.Text = output;
    }
  }
}
