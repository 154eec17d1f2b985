/*
 * Hosts a CefSharp ChromiumWebBrowser inside a WinForms user control and acts as its keyboard
 * handler. Raw key-downs become KeyEvent notifications, and F5 reload and F12 developer tools are
 * handled here as well. The static Init overloads all funnel into one that builds CefSettings and
 * calls Cef.Initialize, which has to run before any instance is constructed. At design time no
 * browser is created and a label is shown instead, so _browser stays null.
 */
namespace Valdera.Desktop.Web {
  #region using
  using System.ComponentModel;
  using System.Linq;
  using System.Windows.Forms;
  using CefSharp;
  using CefSharp.WinForms;
  using Valdera.Desktop.Web.Chromium;
  #endregion

  public class UbiHtmlChromiumComponent : UserControl, IKeyboardHandler, IUbiHtmlBaseComponent {
    [Browsable(true)]
    public event UbiHtmlWidgetComponent.KeyEventHandler KeyEvent;
    #region partial class
    private readonly ChromiumWebBrowser _browser;
    /// <summary>
    /// Records whether F12 last opened or closed developer tools; it starts false, so the first F12
    /// opens them.
    /// </summary>
    private bool _showDevTools;
    private IContainer components;
    #endregion
    /// <summary> 
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent() {
      this.SuspendLayout();
      // 
      // UbiHtmlChromiumComponent
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UbiHtmlChromiumComponent";
      this.Size = new System.Drawing.Size(980, 552);
      this.ResumeLayout(false);
    }
    #endregion
    #region IUbiHtmlComponent
    public UbiHtmlChromiumComponent(string url, IRequestHandler requestHandler) {
      InitializeComponent();
      _browser = null;
      if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) {
        // A null or empty url falls back to a fixed start page rather than an empty browser.
        _browser = new ChromiumWebBrowser(string.IsNullOrEmpty(url) ? "https://www.google.fr" : url) { Dock = DockStyle.Fill };
        _browser.Dock = DockStyle.Fill;
        Controls.Add(_browser);
        _browser.Visible = true;

        _browser.NavStateChanged += OnBrowserNavStateChanged;
        _browser.ConsoleMessage += OnBrowserConsoleMessage;
        _browser.StatusMessage += OnBrowserStatusMessage;
        _browser.TitleChanged += OnBrowserTitleChanged;
        _browser.AddressChanged += OnBrowserAddressChanged;
        // A null request handler is replaced by a default CefSharpRequestHandler, so the browser
        // always has one.
        _browser.RequestHandler = requestHandler ?? new CefSharpRequestHandler();
        // Registering the control itself routes key events through OnPreKeyEvent and OnKeyEvent
        // below.
        _browser.KeyboardHandler = this;
      } else {
        var label = new Label { Text = @"Chromium web components", Width = 400 };
        this.Controls.Add(label);
      }
    }
    public string Version {
      // Reads static Cef properties only, so it does not depend on a browser instance.
      get { return $"Chromium: {Cef.ChromiumVersion}, CEF: {Cef.CefVersion}, CefSharp: {Cef.CefSharpVersion}"; }
    }
    #endregion
    private void OnBrowserConsoleMessage(object sender, ConsoleMessageEventArgs args) {
    }

    private void OnBrowserStatusMessage(object sender, StatusMessageEventArgs args) {
    }

    private void OnBrowserNavStateChanged(object sender, NavStateChangedEventArgs args) {
    }

    private void OnBrowserTitleChanged(object sender, TitleChangedEventArgs args) {
    }

    private void OnBrowserAddressChanged(object sender, AddressChangedEventArgs args) {
    }

    public static void Init() {
      Init(true);
    }

    public static void Init(bool debugLogEnabled) {
      // The shorter overloads turn debug logging on unless told otherwise, pass no log file and
      // keep the browser subprocess.
      Init(debugLogEnabled, null, true);
    }

    public static void Init(bool debugLogEnabled, string pathToLogFile) {
      Init(debugLogEnabled, pathToLogFile, true);
    }

    /// <summary>
    /// Cef.Initialize must run once, before the first ChromiumWebBrowser is created. The fr-FR
    /// locale is fixed. The debugging port and the log file apply only when debug logging is
    /// enabled.
    /// </summary>
    public static void Init(bool debugLogEnabled, string pathToLogFile, bool useSubProcesses) {
      var settings = new CefSettings {
        RemoteDebuggingPort = debugLogEnabled ? 8088 : 0,
        Locale = "fr-FR"
      };

      // With logging disabled any log path is ignored; with logging enabled and no path given, CEF
      // keeps its default log file.
      if (!debugLogEnabled) {
        settings.LogSeverity = LogSeverity.Disable;
      } else if (!string.IsNullOrEmpty(pathToLogFile)) {
        settings.LogFile = pathToLogFile;
      }
      if (useSubProcesses) {
        settings.BrowserSubprocessPath = @".\CefSharp.BrowserSubprocess.exe";
      }

      // When initialization fails in a process started with --type=renderer, that process exits
      // with code 0 instead of returning.
      if (!Cef.Initialize(settings)) {
        var args = System.Environment.GetCommandLineArgs();
        if (args.Contains("--type=renderer")) {
          System.Environment.Exit(0);
        }
      }
    }
    public bool OnKeyEvent(IWebBrowser browser, KeyType type, int code, int modifiers, bool isSystemKey) {
      // Returning false leaves the key to CEF's default handling.
      return false;
    }

    public bool OnPreKeyEvent(IWebBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, int modifiers, bool isSystemKey,
                              bool isKeyboardShortcut) {
      // Only RawKeyDown is handled, so each press raises KeyEvent once, before the F5 and F12
      // checks, and subscribers see those keys too.
      if (type == KeyType.RawKeyDown) {
        KeyEvent?.Invoke(this, new UbiHtmlKeyEventArgs(windowsKeyCode));
        // 116 and 123 equal Keys.F5 and Keys.F12: F5 reloads the page, F12 toggles developer tools
        // through _showDevTools.
        if (windowsKeyCode == 116) {
          _browser.Reload();
        } else if (windowsKeyCode == 123) {
          _showDevTools = !_showDevTools;
          if (_showDevTools) {
            _browser.ShowDevTools();
          } else {
            _browser.CloseDevTools();
          }
        }
      }
      // Returning false in every case lets the page still receive the key after these actions.
      return false;
    }

    public void LoadUrl(string url) {
      _browser.Load(url);
    }
  }
}
