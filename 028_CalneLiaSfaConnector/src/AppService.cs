/*
 * Brings a process's main window to the front, maximized, given its process id. Any failure, such
 * as no process with that id, is silently ignored.
 */
using CalneLia.Kernel.InteropServices;
using System.Diagnostics;

namespace CalneLia.SfaConnector
{
    internal class AppService : IAppService
    {
        public void ActivateApp(int pid)
        {
            try
            {
                var process = Process.GetProcessById(pid);
                var mainWnd = process.MainWindowHandle;
                User32.ShowWindow(mainWnd, (int)User32.ShowWindowOptions.SW_SHOWMAXIMIZED);
                User32.SetForegroundWindow(mainWnd);
            }
            catch
            {
            }
        }
    }
}
