/*
 * Base form for the GUI kernel's windows, adding registration with a WManager, optional menu, tool
 * and status bars, window-state tracking and timer dispatch on top of WindowEx. Opening a window
 * adds it to its Manager, and closing, disposing or Destroy removes it, so IsClosed reflects
 * registration rather than form state. WndProc turns timer messages into the Timer1-3 and Balloon
 * events. It also compares WindowState before and after each message to raise WindowStateChanged
 * and to remember which state Restore should return to. Layout is pushed to child IControl widgets
 * on load and resize, and in WPF-hosted mode function keys are matched against menu shortcuts on
 * key-up.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WWindow : WindowEx, IWindow, IControl
    {
        /// <summary>
        /// Layout descriptor for this window, created lazily by Location2.
        /// </summary>
        private WLocation location2;
        /// <summary>
        /// State that Restore reapplies; WndProc keeps it current, and it is never Minimized
        /// because a change to Minimized stores the previous state instead.
        /// </summary>
        private FormWindowState stateToRestore;

        #region Fields
        /// <summary>
        /// Used both as a class style in CreateParams and as a style bit in DisableCross.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        private const int SW_RESTORE = 9;

        // turn off for internal control on FormClosing/FormClose
        private bool raiseFormClosingEvent = true;
        /// <summary>
        /// Both flags are switched only for the span of a CloseInternal call.
        /// </summary>
        private bool raiseFormClosedEvent = true;

        #endregion

        #region Constructors
        public WWindow()
        {
            // Tag receives the same Hashtable instance, so entries added through either are seen
            // through both.
            Properties = new Hashtable();
            Tag = Properties;
            Manager = WManager.Default;
            DisableCloseButton = false;
            stateToRestore = FormWindowState.Normal;

            // KeyPreview lets the form see key events before the focused child, which
            // WWindow_KeyUp needs to catch function keys anywhere in the window.
            if (WManager.IsWpfApp)
            {
                KeyPreview = true;
                this.KeyUp += WWindow_KeyUp;
            }
        }

        public WWindow(WWindowSettings settings)
            : this()
        {
            // Settings are applied after the default constructor has assigned Manager and
            // Properties.
            SetSettings(settings);
        }

        #endregion

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties { get; private set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WLocation Location2
        {
            get
            {
                if (location2 == null)
                    location2 = new WLocation();
                return location2;
            }

            set
            {
                location2 = value;
            }
        }

        /// <summary>
        /// Raised from ProcessDialogKey before default dialog-key handling; setting Handled
        /// consumes the key.
        /// </summary>
        public event KeyEventHandler ProcessKey;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WManager Manager { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WMenuBar MenuBar { get; private set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WStatusBar StatusBar { get; private set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WToolBar ToolBar { get; private set; }

        /// <summary>
        /// Read only in CreateParams, so a change takes effect when the window handle is next
        /// created.
        /// </summary>
        [DefaultValue(false)]
        public bool DisableCloseButton { get; set; }

        #endregion

        #region Methods
        public void SetSettings(WWindowSettings settings)
        {
            settings.SetWindow(this);
            settings.Restore();
        }

        /// <summary>
        /// Runs the delegate synchronously, marshalling it to the UI thread through Invoke when
        /// called from another thread.
        /// </summary>
        protected void UpdateUI(MethodInvoker uiDelegate)
        {
            if (InvokeRequired) Invoke(uiDelegate); else uiDelegate.Invoke();
        }

        /// <summary>
        /// A disposed form is skipped; otherwise it is registered with Manager before it is shown
        /// with the given owner.
        /// </summary>
        public virtual void Open(IWin32Window owner)
        {
            if (IsDisposed) return;
            Manager.AddWindow(this);
            Show(owner);
        }
        public void SetMenuBar(WMenuBar menuBar)
        {
            MenuBar = menuBar;
        }

        public void SetToolBar(WToolBar toolBar)
        {
            ToolBar = toolBar;
        }

        public void SetStatusBar(WStatusBar statusBar)
        {
            StatusBar = statusBar;
        }

        public virtual void UpdateStatusBar(string text, Color foreColor)
        {
        }

        public virtual void Open()
        {
            if (this.IsDisposed) return;
            Manager.AddWindow(this);
            Show();
        }

        /// <summary>
        /// Registers before ShowDialog, which blocks until the dialog closes.
        /// </summary>
        public virtual void OpenDialog()
        {
            Manager.AddWindow(this);
            ShowDialog();
        }

        public virtual void Destroy()
        {
            Destroy(true);
        }

        /// <summary>
        /// Passing false only unregisters; OnFormClosed uses that because the form is already
        /// closing.
        /// </summary>
        public virtual void Destroy(bool closing)
        {
            Manager.RemoveWindow(this);
            if (closing) Close();
        }

        public void OpenMaximized()
        {
            WindowState = FormWindowState.Maximized;
            Open();
        }

        public void ShowMaximized(bool maximized)
        {
            WindowState = maximized ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        public bool IsMaximized()
        {
            return (WindowState == FormWindowState.Maximized);
        }

        public bool IsMinimized()
        {
            return (WindowState == FormWindowState.Minimized);
        }

        /// <summary>
        /// Answers from Manager.Windows, so a window missing from that list counts as closed even
        /// while it is still visible.
        /// </summary>
        public bool IsClosed()
        {
            return !Manager.Windows.Contains(this);
        }

        /// <summary>
        /// A minimized window is moved to the top of the z-order without changing its size or
        /// position and then shown restored; a window that is not minimized is only activated.
        /// Nothing happens before the handle exists or after disposal.
        /// </summary>
        public void RestoreSize()
        {
            if (!IsDisposed && IsHandleCreated)
            {
                if (User32.IsIconic(Handle))
                {
                    User32.SetWindowPos(Handle, User32.HWND_TOP, 0, 0, 0, 0, User32.SWP_NOSIZE | User32.SWP_NOMOVE);
                    User32.ShowWindow(Handle, SW_RESTORE);
                }
                else
                {
                    User32.SetActiveWindow(Handle);
                }
            }
        }

        public void Maximize()
        {
            WindowState = FormWindowState.Maximized;
        }

        public void Minimize()
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Reapplies the state saved before the last minimize, e.g. a window minimized from
        /// Maximized comes back maximized rather than normal.
        /// </summary>
        public void Restore()
        {
            WindowState = stateToRestore;
            Show();
            BringToFront();
        }

        public void SetSize(Size size)
        {
            Size = size;
        }

        public void SetSize(Point size)
        {
            Size = new Size(size);
        }

        public void SetClientSize(Size size)
        {
            ClientSize = size;
        }

        public void SetClientSize(Point size)
        {
            ClientSize = new Size(size);
        }

        public void SetMinimumSize(Size size)
        {
            MinimumSize = size;
        }

        public void SetMinimumSize(Point size)
        {
            MinimumSize = new Size(size);
        }

        public void SetMaximumSize(Size size)
        {
            MaximumSize = size;
        }

        public void SetMaximumSize(Point size)
        {
            MaximumSize = new Size(size);
        }

        /// <summary>
        /// A manual start position keeps the form from overriding this location when it is first
        /// shown.
        /// </summary>
        public void SetLocation(Point location)
        {
            StartPosition = FormStartPosition.Manual;
            Location = location;
        }

        public Point GetLocation()
        {
            return Location;
        }

        public string GetName()
        {
            return Name;
        }

        public void SetName(string name)
        {
            Name = name;
        }

        public string GetTitle()
        {
            return Text;
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public Icon GetIcon()
        {
            return Icon;
        }

        public void SetIcon(Icon icon)
        {
            Icon = icon;
        }

        public bool GetVisible()
        {
            return Visible;
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        public bool GetTopMost()
        {
            return TopMost;
        }

        public void SetTopMost(bool topMost)
        {
            TopMost = topMost;
        }

        /// <summary>
        /// Desktop bounds are relative to the working area, not the whole screen.
        /// </summary>
        public Rectangle GetBounds()
        {
            return DesktopBounds;
        }

        public void SetBounds(Rectangle bounds)
        {
            DesktopBounds = bounds;
        }

        bool IWindow.IsDisposed
        {
            get
            {
                return IsDisposed;
            }
        }

        void IWindow.BringToFront()
        {
            BringToFront();
        }

        void IWindow.Invalidate()
        {
            Invalidate();
        }

        public IntPtr GetHandle()
        {
            return Handle;
        }

        /// <summary>
        /// Reads the style value at index -16, clears bit 0x80000 and ORs in CP_NOCLOSE_BUTTON,
        /// then writes the result back; reading Handle forces the handle to be created if none
        /// exists yet.
        /// </summary>
        public void DisableCross()
        {
            int currentStyle; int newStyle;
            currentStyle = User32.GetWindowLong(Handle, -16);
            newStyle = currentStyle & ~0x80000 | CP_NOCLOSE_BUTTON;
            User32.SetWindowLong(Handle, -16, newStyle);
        }

        /// <summary>
        /// The flags are saved, overridden for this one Close call and then put back, so passing
        /// false suppresses FormClosing or FormClosed handling only for this close.
        /// </summary>
        public void CloseInternal(bool raiseFormClosingEvent, bool raiseFormClosedEvent)
        {
            bool oldFormClosingSetting = this.raiseFormClosingEvent;
            bool oldFormClosedSetting = this.raiseFormClosedEvent;
            this.raiseFormClosingEvent = raiseFormClosingEvent;
            this.raiseFormClosedEvent = raiseFormClosedEvent;
            Close();

            this.raiseFormClosingEvent = oldFormClosingSetting;
            this.raiseFormClosedEvent = oldFormClosedSetting;
        }

        /// <summary>
        /// Returns null when no menu bar is set; otherwise the lookup is left to
        /// MenuBar.GetMenuItem.
        /// </summary>
        public WMenuBarItem GetMenuItem(string name)
        {
            if (MenuBar == null) return null;

            return MenuBar.GetMenuItem(name);
        }

        #endregion

        /// <summary>
        /// Hands the same rectangle to every direct child that implements IControl; it does not
        /// descend further.
        /// </summary>
        public virtual void ResizeIn(Rectangle rect)
        {
            foreach (Control control in Controls)
            {
                if (control is IControl)
                {
                    (control as IControl).ResizeIn(rect);
                }
            }
        }

        #region Overrides
        protected override void OnActivated(EventArgs e)
        {
            // The handle is recorded in Manager as the active window, and a menu bar that is still
            // alive is activated; OnDeactivate mirrors this.
            if (IsDisposed) return;

            base.OnActivated(e);
            Manager.ActiveWindowHandle = Handle;

            if (MenuBar != null && !MenuBar.IsDisposed)
                MenuBar.Activate();
        }

        /// <summary>
        /// When raising is off, base is skipped, so FormClosing handlers never run and nothing can
        /// cancel the close; when on, any cancel set earlier is cleared before the handlers decide.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (raiseFormClosingEvent)
            {
                e.Cancel = false;
                base.OnFormClosing(e);
            }
        }

        /// <summary>
        /// Unregisters from Manager on every close, whether or not FormClosed is raised, without
        /// calling Close again.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Destroy(false);
            if (raiseFormClosedEvent)
            {
                base.OnFormClosed(e);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Layout runs once the form is loaded and again on every resize, each time against the
            // current DisplayRectangle.
            ResizeIn(DisplayRectangle);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeIn(DisplayRectangle);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Keeps the menu bar as the last child whenever another control is added; WinForms
            // docks the last child first, so the menu bar keeps the outermost edge regardless of
            // the order in which controls were added.
            if(MenuBar != null && Controls.Contains(MenuBar) && Controls.IndexOf(MenuBar) != Controls.Count - 1)
            {
                Controls.SetChildIndex(MenuBar, Controls.Count - 1);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            KeyEventArgs e = new KeyEventArgs(keyData);
            OnProcessKey(e);
            if (e.Handled)
                return true;

            return base.ProcessDialogKey(keyData);
        }

        protected virtual void OnProcessKey(KeyEventArgs e)
        {
            if (ProcessKey != null) ProcessKey(this, e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Class styles are read when the handle is created, so DisableCloseButton has to
                // be set before that.
                var cp = base.CreateParams;
                if (DisableCloseButton)
                {
                    cp.ClassStyle |= CP_NOCLOSE_BUTTON;
                }
                return cp;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        #endregion

        #region WndProc

        /// <summary>
        /// WParam carries the timer id. Ids 28, 29 and 30 raise Timer1, Timer2 and Timer3. Id 22
        /// stops the balloon timer and raises Balloon only if the window under the cursor is this
        /// form itself, not a child, and this form is active. Other ids are ignored.
        /// </summary>
        private void WmTimer(ref Message m)
        {
            switch ((int)m.WParam)
            {
                case 28:
                    OnTimer1(EventArgs.Empty);
                    break;
                case 29:
                    OnTimer2(EventArgs.Empty);
                    break;
                case 30:
                    OnTimer3(EventArgs.Empty);
                    break;
                case 22:
                    GuiHelper.StopTimer(this, WNEvents.EVBalloon);
                    if ((Win32.WindowFromPoint(Cursor.Position) == Handle) && (Win32.GetActiveWindow() == Handle))
                        OnBalloon(EventArgs.Empty);
                    break;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Captured before base processing, so a state change caused by this message can be
            // detected.
            FormWindowState currentWindowState = WindowState;

            // Timer messages are consumed here and never reach base.WndProc.
            if (m.Msg == (int)WM.TIMER)
            {
                WmTimer(ref m);
                return;
            }


            base.WndProc(ref m);

            // For example, minimizing a maximized window stores Maximized; maximizing a normal one
            // stores Maximized; restoring from minimized to Normal stores Normal.
            if (WindowState != currentWindowState)
            {
                OnWindowStateChanged(EventArgs.Empty);
                if (WindowState == FormWindowState.Minimized)
                {
                    stateToRestore = currentWindowState;
                }
                else
                {
                    stateToRestore = WindowState;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unregistering here covers windows disposed without going through Close.
            if (disposing && Manager != null) Manager.RemoveWindow(this);
            base.Dispose(disposing);
        }

        #endregion

        public Rectangle GetRectangle()
        {
            return DesktopBounds;
        }

        /// <summary>
        /// Depth-first, parent before children; dropdown entries that are not WMenuBarItem, and
        /// anything beneath them, are skipped.
        /// </summary>
        private void GetAllItems(WMenuBarItem item, List<WMenuBarItem> items)
        {
            items.Add(item);
            if (item.DropDown != null)
            {
                foreach (ToolStripItem menuBarItem in item.DropDown.Items)
                {
                    if (menuBarItem is WMenuBarItem)
                    {
                        GetAllItems(menuBarItem as WMenuBarItem, items);
                    }
                }
            }
        }

        private void WWindow_KeyUp(object sender, KeyEventArgs e)
        {
            // Taken before any lookup, so the repeat test below uses the time of this key event.
            var currentKeyDate = DateTime.Now;


            string key = e.KeyCode.ToString();
            // Key names are compared as strings, so the range test is lexical, with "F5" for
            // example falling between "F1" and "F9".
            if (key.CompareTo("F1") >= 0 && key.CompareTo("F9") <= 0)
            {
                // Check if Any Menu Control has a shortcut key
                foreach (Control control in this.Controls)
                {
                    // Only menu bars that are direct children are searched, and each one's items,
                    // including nested dropdown items, are flattened first.
                    if (control is WMenuBar)
                    {
                        WMenuBar bar = control as WMenuBar;
                        List<WMenuBarItem> items = new List<WMenuBarItem>();
                        foreach (WMenuBarItem item in bar.Items)
                        {
                            GetAllItems(item, items);
                        }
                        foreach (WMenuBarItem menubarItem in items)
                        {
                            // Equality with the bare KeyCode matches only shortcuts defined
                            // without modifier keys.
                            if (menubarItem.ShortcutKeys == e.KeyCode)
                            {
                                // WGrid.lastKeyDate and WGrid.lastKey are static values read here
                                // but not written by this handler. The click fires if more than
                                // 2000 ms have passed or the key differs, e.g. the same key
                                // pressed again 2500 ms later.
                                var msec = (currentKeyDate - WGrid.lastKeyDate).TotalMilliseconds;
                                // Avoid triggers when a key is pressed longer
                                if (msec > 2000 || e.KeyCode != WGrid.lastKey)
                                {
                                    // The first matching item wins; the key press is suppressed
                                    // and the search stops.
                                    menubarItem.PerformClick();
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Event Raising
        public event EventHandler Timer1;
        public event EventHandler Timer2;
        public event EventHandler Timer3;
        public event EventHandler Balloon;
        public event EventHandler WindowStateChanged;

        /// <summary>
        /// In this class the Timer and Balloon events are raised only from WmTimer.
        /// </summary>
        protected virtual void OnTimer1(EventArgs e)
        {
            if (Timer1 != null) Timer1(this, e);
        }

        protected virtual void OnTimer2(EventArgs e)
        {
            if (Timer2 != null) Timer2(this, e);
        }

        protected virtual void OnTimer3(EventArgs e)
        {
            if (Timer3 != null) Timer3(this, e);
        }

        protected virtual void OnBalloon(EventArgs e)
        {
            if (Balloon != null) Balloon(this, e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            // The menu bar is deactivated whenever the form loses activation, pairing with the
            // activation in OnActivated.
            MenuBar?.Deactivate();
        }


        protected virtual void OnWindowStateChanged(EventArgs e)
        {
            WindowStateChanged?.Invoke(this, e);
        }
        #endregion

        #region IControl Members

        /// <summary>
        /// The explicit IControl members below forward to the inherited Control members.
        /// </summary>
        int IControl.Width
        {
            get
            {
                return Width;
            }
        }

        int IControl.Height
        {
            get
            {
                return Height;
            }
        }

        bool IControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }

        Rectangle IControl.ClientRectangle
        {
            get
            {
                return ClientRectangle;
            }
        }

        Control.ControlCollection IControl.Controls
        {
            get
            {
                return Controls;
            }
        }

        void IControl.SuspendLayout()
        {
            SuspendLayout();
        }

        void IControl.ResumeLayout()
        {
            ResumeLayout();
        }

        void IControl.Invalidate()
        {
            Invalidate();
        }

        void IControl.Invalidate(Rectangle rect)
        {
            Invalidate(rect);
        }

        bool IControl.Focus()
        {
            return Focus();
        }

        #endregion
    }
}
