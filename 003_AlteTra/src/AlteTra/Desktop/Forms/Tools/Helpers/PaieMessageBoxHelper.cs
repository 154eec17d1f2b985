/*
 * Wraps MessageBox.Show with a PaieForm as owner, so each dialog is modal to that form. It offers
 * OK, Yes/No, Yes/No/Cancel and OK/Cancel variants. Overloads without a title pass string.Empty
 * and delegate to the titled overload. The Erreur and Attention variants use the fixed captions
 * held in the class.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;


namespace AlteTra.Desktop.Forms.Tools.Helpers
{
    /// <summary>
    /// Class generator MessageBOx
    /// </summary>
    internal static class PaieMessageBoxHelper
    {
        /// <summary>
        /// These captions are static and not readonly, so any caller can change them for every
        /// later dialog.
        /// </summary>
        internal static string CaptionErreur = "Erreur...";
        internal static string CaptionAttention = "Attention...";
        /// <summary>
        /// Being a const, its text is copied into callers at compile time.
        /// </summary>
        internal const string MessageValidationTraitement = "Confirmez-vous le lancement de ce traitement ?";

        internal static void PaieMessageBox(PaieForm owner, string message, string titre)
        {
            MessageBox.Show(owner, message, titre, MessageBoxButtons.OK);
        }

        internal static void PaieMessageBox(PaieForm owner, string message)
        {
            PaieMessageBox(owner, message, string.Empty);
        }

        /// <summary>
        /// Uses MessageBox's default button set, a single OK.
        /// </summary>
        internal static void PaieMessageBoxErreur(PaieForm owner, string message)
        {
            MessageBox.Show(owner, message, CaptionErreur);
        }

        internal static void PaieMessageBoxAttention(PaieForm owner, string message)
        {
            MessageBox.Show(owner, message, CaptionAttention);
        }

        /// <summary>
        /// Returns DialogResult.Yes or DialogResult.No. This is the only overload here that sets an
        /// icon.
        /// </summary>
        internal static DialogResult PaieMessageBoxYesNo(PaieForm owner, string message, string titre, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, titre, MessageBoxButtons.YesNo, icon);
        }

        internal static DialogResult PaieMessageBoxYesNo(PaieForm owner, string message, string titre)
        {
            return MessageBox.Show(owner, message, titre, MessageBoxButtons.YesNo);
        }

        internal static DialogResult PaieMessageBoxYesNo(PaieForm owner, string message)
        {
            return PaieMessageBoxYesNo(owner, message, string.Empty);
        }

        /// <summary>
        /// Closing the dialog without choosing a button returns DialogResult.Cancel.
        /// </summary>
        internal static DialogResult PaieMessageBoxYesNoCancel(PaieForm owner, string message, string titre)
        {
            return MessageBox.Show(owner, message, titre, MessageBoxButtons.YesNoCancel);
        }

        internal static DialogResult PaieMessageBoxYesNoCancel(PaieForm owner, string message)
        {
            return PaieMessageBoxYesNoCancel(owner, message, string.Empty);
        }

        /// <summary>
        /// Returns OK or Cancel; pressing Escape or closing the box gives Cancel.
        /// </summary>
        internal static DialogResult PaieMessageBoxOkCancel(PaieForm owner, string message, string titre)
        {
            return MessageBox.Show(owner, message, titre, MessageBoxButtons.OKCancel);
        }

        internal static DialogResult PaieMessageBoxOkCancel(PaieForm owner, string message)
        {
            return PaieMessageBoxOkCancel(owner, message, string.Empty);
        }
    }
}
