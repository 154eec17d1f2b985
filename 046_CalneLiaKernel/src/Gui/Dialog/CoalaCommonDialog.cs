/*
 * Wraps MessageBox so callers get consistent boxes: every method falls back to the title "Coala"
 * when none is given, and methods that take an owner use the owner overload of MessageBox.Show
 * only when one is passed. The four Message methods differ only in their icon and all go through
 * the general Show, which the one-argument Show also calls, with no icon. The Choice methods add
 * Yes/No buttons with the question icon and turn the answer into a bool or return the DialogResult
 * itself.
 */
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Dialog
{
    /// <summary>
    /// The standard message boxes of Coala.
    /// </summary>
    public static class CoalaCommonDialog
    {
        private const string DefaultTitle = "Coala";

        public static void MessageInfo_(string message, string title = null, IWin32Window owner = null)
        {
            Show(message, title, owner, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MessageExclam_(string message, string title = null, IWin32Window owner = null)
        {
            Show(message, title, owner, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void MessageWarning_(string message, string title = null, IWin32Window owner = null)
        {
            Show(message, title, owner, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void MessageStop_(string message, string title = null, IWin32Window owner = null)
        {
            Show(message, title, owner, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// True when the user answers Yes; defaultYes makes Yes the default button.
        /// </summary>
        public static bool ChoiceYesNo_(string message, string title = null, bool defaultYes = true)
        {
            // Delegates to the four-argument overload with no owner, so the box has no parent
            // window.
            return ChoiceYesNo_(message, title, defaultYes, null);
        }

        /// <summary>
        /// As ChoiceYesNo_, the box shown over the owner window when one is given.
        /// </summary>
        public static bool ChoiceYesNo_(string message, string title, bool defaultYes, IWin32Window owner)
        {
            // In a Yes/No box Button1 is Yes and Button2 is No, so with defaultYes false, pressing
            // Enter answers No and the method returns false.
            MessageBoxDefaultButton defaultButton = defaultYes ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
            // Only DialogResult.Yes gives true; every other result counts as No.
            return (owner == null
                ? MessageBox.Show(message, title ?? DefaultTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton)
                : MessageBox.Show(owner, message, title ?? DefaultTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton)) == DialogResult.Yes;
        }

        public static DialogResult ChoiceYesNoCancel(string message, string title = null)
        {
            // No owner and no default-button choice are passed, so the first button, Yes, is the
            // default.
            return MessageBox.Show(message, title ?? DefaultTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static DialogResult Show(string message)
        {
            // An OK box with no icon under the default title.
            return Show(message, null, null, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Opens the wait window ("cancel") showing the message, without waiting for it.
        /// </summary>
        public static void Wait(string message)
        {
            // The window object is not kept, so this method gives no way to close it afterwards.
            new cancel(message).Open();
        }

        /// <summary>
        /// Both branches apply the same title fallback; only the parent window differs.
        /// </summary>
        public static DialogResult Show(string message, string title, IWin32Window owner, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return owner == null
                ? MessageBox.Show(message, title ?? DefaultTitle, buttons, icon)
                : MessageBox.Show(owner, message, title ?? DefaultTitle, buttons, icon);
        }
    }
}
