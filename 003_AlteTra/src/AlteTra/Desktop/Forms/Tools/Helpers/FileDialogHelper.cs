using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.HelperSystem.Desktop;

namespace AlteTra.Desktop.Forms.Tools.Helpers
{
    /// <summary>
    /// Classe static permettant d'obtenir le bon path du fichier global ou local choisi
    /// </summary>
    internal static class FileDialogHelper
    {
        /// <summary>
        /// Remplit le OpenFileDialog en fonction du type de fichier choisi et rend le résultat : fichier choisi ou null
        /// </summary>
        public static string GetOpenFileName(PaieForm paieForm, string[] filteredExt, string initialDirectory)
        {
            // Builds one filter entry per extension, so the user picks one file type at a time.
            var dialogue = new OpenFileDialog();
            // With a null array the Filter is left unset and every file is shown.
            if (filteredExt != null)
            {
                string parameterName = null;
                for (int i = 0; i < filteredExt.Length; i++)
                {
                    // For {"xml", "txt"} this gives "Fichier xml (*.xml)|*.xml|Fichier txt
                    // (*.txt)|*.txt".
                    parameterName += String.Format("Fichier {0} (*.{0})|*.{0}", filteredExt[i]);
                    // The "|" separator goes only between entries, because a trailing one would
                    // leave an incomplete description/pattern pair.
                    if (i < filteredExt.Length - 1)
                    {
                        parameterName += "|";
                    }
                }
                dialogue.Filter = parameterName;
            }

            if (!String.IsNullOrEmpty(initialDirectory))
            {
                dialogue.InitialDirectory = initialDirectory;
            }

            // On utilise le dossier courant tant que l'utilisateur ne demande pas de changer
            dialogue.RestoreDirectory = true;
            // The dialog only accepts files that already exist.
            dialogue.CheckFileExists = true;

            DialogResult res = HelperFileDialog.OpenFileShowDialog(dialogue, paieForm);
            // Null means the user cancelled or closed the dialog.
            return res == DialogResult.OK ? dialogue.FileName : null;
        }

        /// <summary>
        /// Remplit le OpenFileDialog en fonction des types (extension) de fichier choisi(s) et rend le résultat : fichier choisi ou null
        /// </summary>
        public static string GetOpenFileNameMultipleExtensions(PaieForm paieForm, string nomFichier, string[] filteredExt, string initialDirectory)
        {
            // Builds a single filter entry that matches every given extension at once.
            var dialogue = new OpenFileDialog();
            if (filteredExt != null)
            {
                string extention = null;
                for (int i = 0; i < filteredExt.Length; i++)
                {
                    // For "Paie" and {"xml", "csv"} the filter becomes "Paie *.xml
                    // *.csv|*.xml;*.csv".
                    nomFichier = nomFichier + " " + String.Format("*.{0}", filteredExt[i]);
                    extention += String.Format("*.{0}", filteredExt[i]);
                    if (i < filteredExt.Length - 1)
                    {
                        // Patterns within one entry are joined with ";" so the one entry matches
                        // them all.
                        extention += ";";
                    }
                }
                dialogue.Filter = nomFichier + "|" + extention;
            }

            if (!String.IsNullOrEmpty(initialDirectory))
            {
                dialogue.InitialDirectory = initialDirectory;
            }

            // On utilise le dossier courant tant que l'utilisateur ne demande pas de changer
            dialogue.RestoreDirectory = true;
            dialogue.CheckFileExists = true;

            DialogResult res = HelperFileDialog.OpenFileShowDialog(dialogue, paieForm);
            // Null means the user cancelled or closed the dialog.
            return res == DialogResult.OK ? dialogue.FileName : null;
        }
    }
}
