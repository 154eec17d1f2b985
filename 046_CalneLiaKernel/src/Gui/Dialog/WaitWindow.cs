/*
 * Drives the single window named "cancel" that is registered in WManager.Default. A non-empty
 * label updates that window's message, or calls CoalaCommonDialog.Wait when no such window exists,
 * while a null or empty label destroys the window. Neither method awaits anything, so both run
 * synchronously and return an already completed task.
 */
using System.Linq;
using System.Threading.Tasks;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Dialog
{
    /// <summary>
    /// Shows, updates or closes the shared wait window.
    /// </summary>
    public static class WaitWindow
    {
        public static async Task Dialog(string label = null)
        {
            if (!string.IsNullOrEmpty(label))
            {
                // Finds the window by name and casts it to the cancel type; a window with that
                // name but another type would make the cast null and the call throw.
                var cancel = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "cancel");
                if (cancel != null)
                {
                    (cancel as cancel).setMessage( label);
                    (cancel as cancel).Refresh();
                }
                else 
                    CoalaCommonDialog.Wait(label);
            }
            else
            {
                var cancel = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "cancel");
                if (cancel != null)
                    cancel.Destroy();
            }
        }
        
        /// <summary>
        /// Runs the same lookup, update and destroy steps as Dialog.
        /// </summary>
        public static async Task DialogModal(string label = null)
        {
            if (!string.IsNullOrEmpty(label))
            {
                var cancel = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "cancel");
                if (cancel != null)
                {
                    (cancel as cancel).setMessage( label);
                    (cancel as cancel).Refresh();
                }
                else 
                    CoalaCommonDialog.Wait(label);
            }
            else
            {
                var cancel = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "cancel");
                if (cancel != null)
                    cancel.Destroy();
            }
        }
    }
}
