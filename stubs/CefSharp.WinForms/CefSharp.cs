// Stands in for CefSharp (the Chromium embedded browser, CefSharp.Core and CefSharp.WinForms), whose
// native browser can't be had here: the browser control keeps the address it is sent to, reports it
// through its events and passes the keys to its keyboard handler.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CefSharp
{
    public enum LogSeverity { Default, Verbose, Info, Warning, Error, Disable }

    public enum KeyType { RawKeyDown, KeyDown, KeyUp, Char }

    public class CefSettings
    {
        public int RemoteDebuggingPort { get; set; }
        public string Locale { get; set; }
        public LogSeverity LogSeverity { get; set; }
        public string LogFile { get; set; }
        public string BrowserSubprocessPath { get; set; }
    }

    public static class Cef
    {
        /// <summary>
        /// Each version here is the fixed text "0", whereas CefSharp reports the actual Chromium,
        /// CEF and CefSharp versions in use.
        /// </summary>
        public static string ChromiumVersion { get { return "0"; } }
        public static string CefVersion { get { return "0"; } }
        public static string CefSharpVersion { get { return "0"; } }
        public static bool IsInitialized { get; private set; }

        /// <summary>Initializes once; a second call returns false.</summary>
        public static bool Initialize(CefSettings settings)
        {
            // The settings are never read, so the remote debugging port, locale, log severity, log
            // file and subprocess path have no effect; CefSharp uses them to start the Chromium
            // processes.
            if (IsInitialized) return false;
            IsInitialized = true;
            return true;
        }
    }

    public interface IWebBrowser
    {
        string Address { get; }
        void Load(string url);
    }

    public interface IRequestHandler { }

    public interface IKeyboardHandler
    {
        bool OnPreKeyEvent(IWebBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, int modifiers, bool isSystemKey, bool isKeyboardShortcut);
        bool OnKeyEvent(IWebBrowser browser, KeyType type, int code, int modifiers, bool isSystemKey);
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(string address) { Address = address; }
        public string Address { get; private set; }
    }

    public class TitleChangedEventArgs : EventArgs
    {
        public TitleChangedEventArgs(string title) { Title = title; }
        public string Title { get; private set; }
    }

    public class StatusMessageEventArgs : EventArgs
    {
        public StatusMessageEventArgs(string value) { Value = value; }
        public string Value { get; private set; }
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        public ConsoleMessageEventArgs(string message) { Message = message; }
        public string Message { get; private set; }
    }

    public class NavStateChangedEventArgs : EventArgs
    {
        public NavStateChangedEventArgs(bool isLoading) { IsLoading = isLoading; }
        public bool IsLoading { get; private set; }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private string _address;

        public ChromiumWebBrowser(string address)
        {
            TabStop = true;
            Load(address);
        }

        public string Address { get { return _address; } }
        public IRequestHandler RequestHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public bool DevToolsShown { get; private set; }

        public event EventHandler<NavStateChangedEventArgs> NavStateChanged;
        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;
        public event EventHandler<StatusMessageEventArgs> StatusMessage;
        public event EventHandler<TitleChangedEventArgs> TitleChanged;
        public event EventHandler<AddressChangedEventArgs> AddressChanged;

        /// <summary>Goes to the address: it is reported as loading, then as loaded with its address as title.</summary>
        public void Load(string url)
        {
            // Every event fires at once, in order, on the caller's thread, and TitleChanged
            // carries the address. In CefSharp, loading is asynchronous, these events come later
            // from CEF's threads, and the title is the page's own.
            _address = url;
            NavStateChanged?.Invoke(this, new NavStateChangedEventArgs(true));
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(url));
            TitleChanged?.Invoke(this, new TitleChangedEventArgs(url));
            StatusMessage?.Invoke(this, new StatusMessageEventArgs(url));
            NavStateChanged?.Invoke(this, new NavStateChangedEventArgs(false));
            Invalidate();
        }

        public void Reload() { Load(_address); }
        /// <summary>
        /// Only the flag changes here; no DevTools window opens, as it does in CefSharp.
        /// </summary>
        public void ShowDevTools() { DevToolsShown = true; }
        public void CloseDevTools() { DevToolsShown = false; }

        protected override bool IsInputKey(Keys keyData) { return true; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The same key value is passed as both the Windows and the native key code. The
            // modifiers are WinForms Keys bits shifted down (Shift 1, Control 2, Alt 4) rather
            // than CefSharp's CefEventFlags, and isKeyboardShortcut is always false. Only key-down
            // reaches OnPreKeyEvent, only key-up reaches OnKeyEvent, and no Char event is raised.
            if (KeyboardHandler != null && KeyboardHandler.OnPreKeyEvent(this, KeyType.RawKeyDown, e.KeyValue, e.KeyValue, (int)e.Modifiers >> 16, e.Alt, false))
                e.Handled = true;
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (KeyboardHandler != null && KeyboardHandler.OnKeyEvent(this, KeyType.KeyUp, e.KeyValue, (int)e.Modifiers >> 16, e.Alt))
                e.Handled = true;
            base.OnKeyUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the address is drawn, centred as text; no page is rendered.
            TextRenderer.DrawText(e.Graphics, _address ?? "", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
