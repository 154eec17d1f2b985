/*
 * Shows an unhandled exception in a fixed dialog and lets the user copy a report of it to the
 * clipboard. The constructor stores the exception and builds the designer controls. It then hides
 * or disables the reporting controls before filling the text box. Every exit path goes through
 * CopyInfoToClipboard: continue, quit, the copy button, or closing while DialogResult is still
 * None. That method builds the text with GetClipboardString when the copy check box is ticked.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms.Administration
{
    /// <summary>
    /// Affiche une exception non gérée.
    /// </summary>
    public partial class ExceptionBox : Form
    {
        private Exception exceptionThrown;

        public ExceptionBox(Exception e)
        {
            exceptionThrown = e;
            // InitializeComponent must run first because InitializeComponent2 and the next line
            // use the controls it creates.
            InitializeComponent();
            InitializeComponent2();
            exceptionTextBox.Text = e.ToString();
        }

        private void InitializeComponent2()
        {
            continueButton.Visible = false;
            reportButton.Enabled = false;
            // reportButton.Enabled was just set to false, so the copy button and both check boxes
            // are always shown.
            copyButton.Visible = !reportButton.Enabled;
            copyErrorCheckBox.Visible = !reportButton.Enabled;
            includeSysInfoCheckBox.Visible = !reportButton.Enabled;
            try
            {
                Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, "coalaError.png");
            }
            catch
            {
            }
        }

        private string GetClipboardString()
        {
            string retVal = string.Empty;
            // System details are added only when this check box is ticked. The working set is
            // divided by 1024 to report kilobytes; for example, 52,428,800 bytes gives 51200kb.
            if (includeSysInfoCheckBox.Checked)
            {
                // Add the .NET Version number
                retVal += ".NET Version         : " + System.Environment.Version.ToString() + System.Environment.NewLine;
                // Add the OS Version number
                retVal += "OS Version           : " + System.Environment.OSVersion.ToString() + System.Environment.NewLine;
                // Add the boot mode
                retVal += "Boot Mode            : " + System.Windows.Forms.SystemInformation.BootMode.ToString() + System.Environment.NewLine;
                // Add working set (Memory Usage)
                retVal += "Working Set Memory   : " + (System.Environment.WorkingSet / 1024).ToString() + "kb" + System.Environment.NewLine + System.Environment.NewLine;
                // Add the product version
                System.Version v = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                // The version comes from the entry assembly, while the product name comes from the
                // executing assembly.
                retVal += GetProductName() + " Version : " + v.Major.ToString() + "." + v.Minor.ToString() + "." + v.Build.ToString() + "." + v.Revision.ToString() + System.Environment.NewLine;
            }
            // Add the exception message
            retVal += "Exception thrown: " + System.Environment.NewLine;
            // The exception's full ToString, with its type, message and stack trace, always ends
            // the text.
            retVal += exceptionThrown.ToString();
            return retVal;
        }

        private string GetProductName()
        {
            // Reads the AssemblyProduct attribute of this assembly, without inherited attributes.
            Attribute a = Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute), false);
            return ((AssemblyProductAttribute)a).Product;
        }

        private void CopyInfoToClipboard()
        {
            if (copyErrorCheckBox.Checked)
            {
                try
                {
                    // Copy the exception text to the clipboard to assist the
                    // user to report the error.
                    IDataObject obj = new DataObject(DataFormats.Text, GetClipboardString());
                    // Passing true keeps the data on the clipboard after the application exits,
                    // which matters when the user chose to quit. Any clipboard failure is ignored.
                    Clipboard.SetDataObject(obj, true);
                }
                catch (Exception)
                {
                }
            }
        }

        #region Overrides

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Continue and quit set DialogResult themselves after copying. This check avoids a
            // second copy, yet still copies when the window is closed without a result.
            if (DialogResult == DialogResult.None)
            {
                CopyInfoToClipboard();
            }
        }

        #endregion Overrides

        #region Custom Error Handling

        private void continueButtonClick(object sender, EventArgs e)
        {
            CopyInfoToClipboard();
            // Setting DialogResult on a dialog shown modally closes it. Ignore and Abort let the
            // caller tell continuing from quitting.
            DialogResult = DialogResult.Ignore;
        }

        private void quitButtonClick(object sender, EventArgs e)
        {
            CopyInfoToClipboard();
            DialogResult = DialogResult.Abort;
        }

        private void copyButtonClick(object sender, EventArgs e)
        {
            CopyInfoToClipboard();
        }

        #endregion Custom Error Handling
    }
}
