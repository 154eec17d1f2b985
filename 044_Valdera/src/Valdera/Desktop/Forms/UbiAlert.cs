/*
 * Static helpers over MessageBox.Show that fix the buttons and icon for each kind of alert. Where
 * the caller gives no caption, they take it from UbiFormsStringsBase. Shorter overloads forward to
 * fuller ones, as Error(Exception) goes to Error(string) and then to Error(caption, message). The
 * question helpers return either the raw DialogResult or a bool that is true only for Yes.
 */
namespace Valdera.Desktop.Forms {

    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Abstract with only static members, so it cannot be instantiated.
    /// </summary>
    public abstract class UbiAlert {

        public static void Ok(string title, string message) {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Only ex.Message is shown, not the exception type, stack trace or inner exceptions.
        /// </summary>
        public static void Error(Exception ex) {
            Error(ex.Message);
        }

        public static void Error(string message) {
            Error(UbiFormsStringsBase.CaptionError, message);
        }

        public static void Error(string caption, string message) {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warning(string message) {
            Warning(UbiFormsStringsBase.CaptionError, message);
        }

        public static void Warning(string caption, string message) {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Failure(string message) {
            MessageBox.Show(message, UbiFormsStringsBase.FailureCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Success(string message) {
            MessageBox.Show(message, UbiFormsStringsBase.SuccessCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Information(string message) {
            MessageBox.Show(message, UbiFormsStringsBase.SuccessCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Information(string caption, string message) {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows NiyCaption as both the text and the caption.
        /// </summary>
        public static void Niy() {
            MessageBox.Show(UbiFormsStringsBase.NiyCaption, UbiFormsStringsBase.NiyCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Fatal(string message) {
            MessageBox.Show(message, UbiFormsStringsBase.FatalCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The caller gets Yes, No or Cancel back and must handle all three.
        /// </summary>
        public static DialogResult YesNoCancel(string caption, string message, bool yesDefault) {
            // In a YesNoCancel box, Button1 is Yes and Button2 is No, so yesDefault decides which
            // one Enter selects.
            var def = yesDefault ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, def);
        }

        public static bool YesNo(string caption, string message) {
            // Any result other than Yes counts as false.
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Works like YesNo but with a warning icon and a chosen default button, so Enter answers
        /// No when yesDefault is false.
        /// </summary>
        public static bool Confirm(string caption, string message, bool yesDefault) {
            var def = yesDefault ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, def) == DialogResult.Yes;
        }
    }
}
