/*
 * Extension methods that show open and save file dialogs. When HelperSystemConfig.IsDsOnline is
 * set, each call logs the dialog settings, copies them into an AzureFileDialog, shows that
 * instead, and writes the chosen name back into the original dialog, so callers read the result
 * from the same object either way. Otherwise the standard dialog is shown. Save dialogs then get
 * an extension appended from their filter. A separate method picks a matching PDF printer and
 * makes it the default through a Win32 call.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AlteTra.HelperSystem.Model;
using Valdera.Kernel.Core;

namespace AlteTra.HelperSystem.Desktop
{
    public static class HelperFileDialog
    {
        /// <summary>
        /// Win32 call from winspool that sets the current user's default printer; SetLastError lets
        /// the error be read with Marshal.GetLastWin32Error after a false return.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDefaultPrinter(String Name);

        public static DialogResult OpenMultiFileShowDialog(this OpenFileDialog dlg, out string[] fileNames,  IWin32Window owner = null)
        {
            if (HelperSystemConfig.IsDsOnline)
            {
                // Logs the caller's stack trace along with the settings, to show where the dialog
                // was opened from.
                UbiLog.Debug($"OpenMultiFileShowDialog : init: {dlg.InitialDirectory}\n{dlg.Filter}\n Stack : {Environment.StackTrace}");
                // Only these settings are carried over, so options on dlg that are not listed here
                // do not affect this dialog.
                AzureFileDialog azureOpenFileDialog = new AzureFileDialog
                {
                    RestoreDirectory = dlg.RestoreDirectory,
                    Filter = dlg.Filter,
                    InitialDirectory = dlg.InitialDirectory,
                    Multiselect = dlg.Multiselect,
                    Text = dlg.Title
                };
                var dialogResult = azureOpenFileDialog.ShowDialog(owner);
                // The out parameter must be assigned on every path, so on a result other than OK
                // the caller receives null.
                fileNames = null;
                if (dialogResult == DialogResult.OK)                
                {                    
                    dlg.FileName = azureOpenFileDialog.FileName;
                    // Cloned so the caller gets its own array, separate from the dialog's.
                    fileNames = (string[])azureOpenFileDialog.FileNames.Clone();
                }
                return dialogResult;
            }

            var res = dlg.ShowDialog(owner);
            // On this path fileNames is filled whatever the result, so callers should check res
            // before using it.
            fileNames = (string[])dlg.FileNames.Clone();
            return res;
        }
        public static DialogResult OpenFileShowDialog(this OpenFileDialog dlg, IWin32Window owner = null)
        {
            if (HelperSystemConfig.IsDsOnline)
            {
                UbiLog.Debug($"OpenFileShowDialog : init: {dlg.InitialDirectory}\n{dlg.Filter}\n Stack : {Environment.StackTrace}");
                AzureFileDialog azureOpenFileDialog = new AzureFileDialog
                {
                    RestoreDirectory = dlg.RestoreDirectory,
                    Filter = dlg.Filter,
                    InitialDirectory = dlg.InitialDirectory,
                    Multiselect = dlg.Multiselect,
                    Text = dlg.Title
                };
                var dialogResult = azureOpenFileDialog.ShowDialog(owner);
                // dlg.FileName is updated only on OK, so on cancel it keeps the value it had
                // before.
                if (dialogResult == DialogResult.OK)
                    dlg.FileName = azureOpenFileDialog.FileName;
                return dialogResult;
            }
            return dlg.ShowDialog(owner);
        }

        /// <summary>
        /// ajouter une extension si non null
        /// </summary>
        private static string AddExtensionIfNull(AzureFileDialog azureOpenFileDialog)
        {
            // Only when the user typed a name with no extension is the filter's last extension
            // appended, e.g. "report" with filter "PDF|*.pdf" becomes "report.pdf".
            if (!string.IsNullOrEmpty(azureOpenFileDialog.Filter))
            {
                if (string.IsNullOrEmpty(System.IO.Path.GetExtension(azureOpenFileDialog.FileName)))
                {
                    azureOpenFileDialog.FileName = azureOpenFileDialog.FileName + "." + GetExtension(azureOpenFileDialog.Filter);
                }
            }

            return azureOpenFileDialog.FileName;
        }

        /// <summary>
        /// ajouter une extension s'il n'existe pas
        /// </summary>
        /// <param name="parametrageFichier">enregistrer le dialog</param>
        private static void AddExtensionIfNotExist(SaveFileDialog parametrageFichier)
        {
            if (!string.IsNullOrEmpty(parametrageFichier.Filter))
            {
                //recuperer les extensions a partir du filter
                string pattern = @"[|;]\*\.[^;|]+";
                List<string> listeExtension = new List<string>();
                foreach (Match match in Regex.Matches(parametrageFichier.Filter, pattern))
                {
                    if (!string.IsNullOrEmpty(match.Value))
                    {
                        // Dropping the first two characters leaves ".txt", the same form that
                        // Path.GetExtension returns.
                        listeExtension.Add(match.Value.Remove(0, 2));
                    }
                }
                string newExtension = System.IO.Path.GetExtension(parametrageFichier.FileName);
                //verifier s'il existe l'extension ou non
                if (!string.IsNullOrEmpty(newExtension))
                {
                    bool exist = false;
                    foreach (string item in listeExtension)
                    {
                        // Case-insensitive comparison, so ".TXT" matches ".txt".
                        if (string.Compare(newExtension, item, true) == 0)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        // If the name is "a.doc" and the filter allows only "*.pdf", the result is
                        // "a.doc.pdf".
                        parametrageFichier.FileName = parametrageFichier.FileName + "." + GetExtension(parametrageFichier.Filter);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the last segment of the filter and the text after its last dot: "PDF|*.pdf" gives
        /// "pdf", and "Text|*.txt;*.csv" gives "csv".
        /// </summary>
        private static string GetExtension (string Filter)
        {
            var s = Filter.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (s.Length > 0)
            {
                s = s[s.Length - 1].Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (s.Length > 0)
                    return s[s.Length - 1];
            }
                return null;
        }

        public static DialogResult SaveFileShowDialog(this SaveFileDialog dlg, IWin32Window owner = null)
        {
            DialogResult result = DialogResult.None;
            if (HelperSystemConfig.IsDsOnline)
            {
                UbiLog.Debug($"SaveFileShowDialog : init: {dlg.InitialDirectory}\n{dlg.Filter}\n Stack : {Environment.StackTrace}");
                // For save, the current FileName is passed in so the dialog opens with the
                // suggested name.
                AzureFileDialog azureOpenFileDialog = new AzureFileDialog(dlg.Title, "Enregistrer", AzureFileDialog.TypeOfDialogBox.SaveFileDialog)
                {
                    RestoreDirectory = dlg.RestoreDirectory,
                    Filter = dlg.Filter,
                    InitialDirectory = dlg.InitialDirectory,
                    Text = dlg.Title,
                    FileName = dlg.FileName
                };
                result =  azureOpenFileDialog.ShowDialog(owner);
                if (result  == DialogResult.OK)
                    dlg.FileName = AddExtensionIfNull(azureOpenFileDialog);
            }
            else
            {
                result = dlg.ShowDialog(owner);


            }
            // Runs on both paths and whatever the result, after AddExtensionIfNull on the online
            // path.
            AddExtensionIfNotExist(dlg);
            return result;
        }

        public static void SetDefaultPrinterToPdf()
        {
            if (HelperSystemConfig.IsDsOnline)
            {
                var printerName = string.Empty;
                UbiLog.Debug($"System.Drawing.Printing.PrinterSettings.InstalledPrinters:{PrinterSettings.InstalledPrinters.Count}");
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    UbiLog.Debug($"printer:{printer}");
                    // An exact name match wins at once and ends the loop.
                    if (printer.Equals("Imprimante PDF Sage V10"))
                    {
                        printerName = printer;
                        break;
                    }
                    else if (printer.StartsWith("Imprimante PDF Sage") && printer.CompareTo(printerName) > 0)
                    {
                        printerName = printer;
                    }
                }

                // If no printer matches, the default printer is left unchanged.
                if (!string.IsNullOrEmpty(printerName))
                {
                    SetDefaultPrinter(printerName);
                }

            }
           
        }
    }
}
