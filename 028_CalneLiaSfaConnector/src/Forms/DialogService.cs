/*
 * Implements IDialogService by forwarding each kind of message to the matching CoalaCommonDialog
 * call. The dialog is parented to the window returned by the injected owner resolver, which is
 * asked again on every call.
 */
using CalneLia.Kernel.Gui.Dialog;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    internal class DialogService : IDialogService
    {
        private readonly ISageControlOwnerResolver sageControlOwnerResolver;

        public DialogService(ISageControlOwnerResolver sageControlOwnerResolver)
        {
            this.sageControlOwnerResolver = sageControlOwnerResolver;
        }

        public void Info(string message, string title = null)
        {
            CoalaCommonDialog.MessageInfo_(message, title, sageControlOwnerResolver.ResolveOwner());
        }

        public void Exclamation(string message, string title = null)
        {
            CoalaCommonDialog.MessageExclam_(message, title, sageControlOwnerResolver.ResolveOwner());
        }

        public void Warning(string message, string title = null)
        {
            CoalaCommonDialog.MessageWarning_(message, title, sageControlOwnerResolver.ResolveOwner());
        }

        /// <summary>
        /// Unlike the other methods, the stop box is shown with a null owner, so the resolver is
        /// not consulted here.
        /// </summary>
        public void Stop(string message, string title = null)
        {
            CoalaCommonDialog.MessageStop_(message, title, null);
        }

        public bool ChoiceYesNo(string message, string title = null)
        {
            return CoalaCommonDialog.ChoiceYesNo_(message, title, true, sageControlOwnerResolver.ResolveOwner());
        }
    }
}
