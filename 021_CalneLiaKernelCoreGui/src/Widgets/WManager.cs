using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Registry of the open windows of the application, with the handle of the active one.
    /// </summary>
    public class WManager : Component
    {
        static WManager()
        {
            Default = new WManager();
        }

        public WManager()
        {
            Windows = new List<IWindow>();
            ToolTipDuration = 5000;
            DefaultWindowSettingsSerializer = new WindowSettingsFileSerializer(
                System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CalneLia", "windows.ini"));
        }

        /// <summary>
        /// Shared instance every window registers with unless its Manager is replaced.
        /// </summary>
        public static WManager Default { get; private set; }

        /// <summary>
        /// True when the application hosts its windows in WPF; set once at start.
        /// </summary>
        public static bool IsWpfApp { get; set; }

        public List<IWindow> Windows { get; private set; }

        public IntPtr ActiveWindowHandle { get; set; }

        /// <summary>
        /// Where windows keep their size and state when none is given.
        /// </summary>
        public IWindowSettingsSerializer DefaultWindowSettingsSerializer { get; set; }

        /// <summary>
        /// How long tool tips stay, in milliseconds.
        /// </summary>
        public int ToolTipDuration { get; set; }

        /// <summary>
        /// True while a Shift key is held down.
        /// </summary>
        public bool ShiftDown()
        {
            return (Control.ModifierKeys & Keys.Shift) != 0;
        }

        public bool CtrlDown() => (Control.ModifierKeys & Keys.Control) != 0;

        public void AddWindow(IWindow window)
        {
            if (!Windows.Contains(window))
                Windows.Add(window);
        }

        public void RemoveWindow(IWindow window)
        {
            Windows.Remove(window);
        }

        /// <summary>
        /// The registered window whose name is given, or null.
        /// </summary>
        public IWindow FindWindow(string name)
        {
            return Windows.Find(w => w.GetName() == name);
        }
    }
}
