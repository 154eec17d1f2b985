using System;
using System.Windows.Forms;
using System.Drawing;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui
{


    /// <summary>
    /// WWindowSettings module handles the permanent setting for the Window. 
    /// WWindowSettings class allows the window to restore its previous size or other state(s).
    /// Even if the state is not restored, WWindowSettings still handles the window state.
    /// </summary>
    public class WWindowSettings
    {
        private WWindow window;
        private readonly string key;

        private readonly IWindowSettingsSerializer serializer;
        private bool restored;

        /// <summary>
        /// Create a new WWindowSettings class, handles window state based on the IWindowSettingsSerializer.
        /// </summary>
        /// <param name="window">The window to restore or manage</param>
        /// <param name="key">The key under which the settings are stored.</param>
        /// <param name="serializer">Save or Get the window settings to or from this serializer.</param>
        public WWindowSettings(WWindow window, string key, IWindowSettingsSerializer serializer=null)
        {
            this.key = key;
            // When no serializer is passed, the application-wide default is used.
            this.serializer = serializer ?? WManager.Default.DefaultWindowSettingsSerializer;
            this.window = window;
            RegisterEventHandlers();
        }

        /// <summary>
        /// The finalizer detaches handlers too, but normally OnParentDisposed does it first.
        /// </summary>
        ~WWindowSettings()
        {
            UnregisterEventHandlers();
        }
        /// <summary>
        /// Set the current window for this WWindowSettings.
        /// </summary>
        /// <param name="window">The window to restore or manage</param>
        public void SetWindow(WWindow window)
        {
            UnregisterEventHandlers();
            this.window = window;
            RegisterEventHandlers();
        }

        private void RegisterEventHandlers()
        {
            if (window != null)
            {
                window.Load += OnWindowLoad;
                window.FormClosing += OnWindowClosing;
                window.Disposed += OnParentDisposed;
            }
        }

        private void UnregisterEventHandlers()
        {
            if (window != null)
            {
                window.Load -= OnWindowLoad;
                window.FormClosing -= OnWindowClosing;
                window.Disposed -= OnParentDisposed;
            }
            // Clears the window even when none was set, so after unregistering any later Restore
            // or Save on this instance has no window.
            window = null;
        }

        private void OnParentDisposed(object sender, EventArgs e)
        {
            UnregisterEventHandlers();
        }

        private void OnWindowLoad(object sender, EventArgs e)
        {
            Restore();
        }


        private void OnWindowClosing(object sender, FormClosingEventArgs e)
        {
            Save();
        }

        public void Restore()
        {
            // Runs once per instance; later Load events keep the current layout.
            if (restored) return;

            WWindowSettingsModel model = serializer.Read(key);
            // Normal state and default bounds are set first, so with no saved model the window
            // opens where Windows places it.
            window.WindowState = FormWindowState.Normal;
            window.StartPosition = FormStartPosition.WindowsDefaultBounds;

            if (model != null)
            {
                // Saved bounds are reused only if they still overlap the virtual desktop, so a
                // window saved on a removed monitor is not placed off screen.
                if (model.DesktopBounds != Rectangle.Empty && IsVisibleOnAnyScreen(model.DesktopBounds))
                {
                    window.StartPosition = FormStartPosition.Manual;
                    window.DesktopBounds = model.DesktopBounds;
                    window.WindowState = model.WindowState;
                    // Location is assigned again after WindowState, keeping the saved position
                    // after the state change.
                    window.Location = model.DesktopBounds.Location;
                }
                else if (model.DesktopBounds != Rectangle.Empty)
                {
                    window.StartPosition = FormStartPosition.WindowsDefaultLocation;
                    // Off-screen saved bounds keep only the size and let Windows choose
                    // the position.
                    window.Size = model.DesktopBounds.Size;
                }
            }
            restored = true;
        }

        private void Save()
        {
            WWindowSettingsModel model = new WWindowSettingsModel();
            // Minimized and maximized windows store RestoreBounds, their normal size. A minimized
            // window is saved as Normal so it never reopens minimized.
            switch (window.WindowState)
            {
                case FormWindowState.Minimized:
                    model.WindowState = FormWindowState.Normal;
                    model.DesktopBounds = window.RestoreBounds;
                    break;
                case FormWindowState.Maximized:
                    model.WindowState = window.WindowState;
                    model.DesktopBounds = window.RestoreBounds;
                    break;
                default:
                    model.WindowState = FormWindowState.Normal;
                    model.DesktopBounds = window.DesktopBounds;
                    break;
            }
            serializer.Write(key, model);
        }

        private bool IsVisibleOnAnyScreen(Rectangle rect) {
            var screen_rect = new Rectangle(SystemInformation.VirtualScreen.Left, SystemInformation.VirtualScreen.Top, SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);
            // Any overlap counts, even one pixel.
            if (screen_rect.IntersectsWith(rect))
            {
                return true;
            }
            return false;
        }
    }
}
