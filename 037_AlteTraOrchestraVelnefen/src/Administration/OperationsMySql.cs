/*
 * Saves, restores, lists and deletes compressed archives of a company's MySQL database, and drops
 * the database itself. Backup fills a Tmp folder under the backup directory, then encrypts each
 * file in place and zips the folder into <code>-DD-MM-YYYY-HHMMSS.zip before deleting Tmp. The Tmp
 * content is either one server-written text file per table or a single .sql file from
 * MySqlDump.exe. Restore unzips into the same Tmp folder, decrypts, then reloads the tables or
 * runs the .sql through MySql.exe. Because both use one shared Tmp folder, each wipes it on entry
 * and deletes it when done.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.IO;
namespace AlteTra.Orchestra.Velnefen.Administration
{
    public static class OperationsMySql
    {
        public static string ExtensionFichierSauvegarde = ".SAV";

        /// <summary>
        /// IF EXISTS turns the drop into a no-op when the database named by NomBase is absent.
        /// </summary>
        internal static void DeleteBD(IBaseSociete baseSociete, UbiErrorContainer errorContainer)
        {
            using (var connection = ((PaieOrchestraMainManagerObject)baseSociete.MainManager).Cache.AllocDbConnection())
            {
                connection.ExecuteNonQuery(string.Format(@"DROP DATABASE IF EXISTS {0}", ProtegeIdentifiant(baseSociete.NomBase)));
            }

        }

        /// <summary>
        /// Quotes a name as a MySQL identifier by wrapping it in backticks and doubling inner
        /// backticks: a`b gives `a``b`, and null gives ``.
        /// </summary>
        private static string ProtegeIdentifiant(string nom)
        {
            return "`" + (nom ?? string.Empty).Replace("`", "``") + "`";
        }

        /// <summary>
        /// Strips double quotes so the value cannot close the quoted command-line argument it is
        /// placed in: my"db gives mydb, and null gives "".
        /// </summary>
        private static string ProtegeArgument(string valeur)
        {
            return valeur == null ? string.Empty : valeur.Replace("\"", string.Empty);
        }

        /// <summary>
        /// Read once when the type initialises; the value is null when the setting is missing.
        /// </summary>
        private static readonly string _backupDir = SctConfiguration.GetStringValue("Cache.MySql.StandaloneServer.BackupDir", null);

        /// <summary>
        /// Falls back to &lt;installation parent&gt;\MySQL Backup. Otherwise it replaces
        /// %%HOME_DIR%%, so "%%HOME_DIR%%\Sav" under parent C:\App gives C:\App\Sav.
        /// </summary>
        internal static string BackupDir
        {
            get
            {
                if (string.IsNullOrEmpty(_backupDir))
                    return UbiApplicationData.ParentInstallationFolder + "\\MySQL Backup";
                return _backupDir.Replace(@"%%HOME_DIR%%", UbiApplicationData.ParentInstallationFolder);
            }
        }

        private static readonly string _baseDir = SctConfiguration.GetStringValue("Cache.MySql.StandaloneServer.BaseDir", null);

        /// <summary>
        /// Same rule as BackupDir, with \Bin appended in both cases, because MySqlDump.exe and
        /// MySql.exe are started from this folder.
        /// </summary>
        internal static string BaseDir
        {
            get
            {
                if (string.IsNullOrEmpty(_baseDir))
                    return UbiApplicationData.ParentInstallationFolder + "\\MySQL Mini\\Bin";
                return _baseDir.Replace(@"%%HOME_DIR%%", UbiApplicationData.ParentInstallationFolder) + "\\Bin";
            }
        }

        internal static string GetNomDossierSauvegarde()
        {
            return BackupDir;
        }

        internal static string GetNomDossierTemporaire()
        {
            return Path.Combine(GetNomDossierSauvegarde(), "Tmp");
        }

        /// <summary>
        /// Produces &lt;backup dir&gt;\&lt;code&gt;-DD-MM-YYYY-HHMMSS.zip, with each field
        /// zero-padded. ListeFichiersSauvegarde reads the code back as the text before the first
        /// '-'.
        /// </summary>
        internal static string GetNomFichierSauvegarde(string codeBaseSociete)
        {
            return string.Format("{0}" + Path.DirectorySeparatorChar + "{1}-{2}{3}{4}{5}{6}-{7}{8}{9}.zip",
                                 GetNomDossierSauvegarde(),
                                 codeBaseSociete,
                                 DateTime.Today.Day.ToString().PadLeft(2, '0'), //jour
                                 '-',
                                 DateTime.Today.Month.ToString().PadLeft(2, '0'), //mois
                                 '-',
                                 DateTime.Today.Year.ToString().PadLeft(4, '0'), // année
                                 DateTime.Now.Hour.ToString().PadLeft(2, '0'), //heure
                                 DateTime.Now.Minute.ToString().PadLeft(2, '0'), //minute
                                 DateTime.Now.Second.ToString().PadLeft(2, '0')); //seconde
        }

        /// <summary>
        /// The same key is used by CrypteFichiers and DecrypteFichiers, so an archive can only be
        /// restored with the key that was in place when it was made.
        /// </summary>
        private static readonly string _keyCryptage = "<encryption-key>";

        /// <summary>
        /// Every file in the Tmp folder is read as text and overwritten with its encrypted form
        /// under the same name.
        /// </summary>
        private static void CrypteFichiers(string dirSauvegardeDossier)
        {
            string contenuFichier;
            System.IO.FileInfo[] bmpFichiers = new DirectoryInfo(GetNomDossierTemporaire()).GetFiles();

            foreach (FileInfo f in bmpFichiers)
            {
                using (StreamReader sr = new StreamReader(f.FullName))
                {
                    contenuFichier = sr.ReadToEnd();
                }
                UbiFile.SaveEncryptedText(f.FullName, contenuFichier, _keyCryptage);
            }
        }

        /// <summary>
        /// Inverse of CrypteFichiers: each Tmp file is decrypted and rewritten as plain text in
        /// place.
        /// </summary>
        private static void DecrypteFichiers(string dirSauvegardeDossier)
        {
            System.IO.FileInfo[] bmpFichiers = new DirectoryInfo(GetNomDossierTemporaire()).GetFiles();

            foreach (FileInfo f in bmpFichiers)
            {
                string contenuFichier = UbiFile.LoadEncryptedText(f.FullName, _keyCryptage);
                using (StreamWriter writer = new StreamWriter(f.FullName))
                {
                    writer.Write(contenuFichier);
                }
            }
        }

        /// <summary>
        /// Returns true whenever it finishes without throwing. The connection stays open for the
        /// whole backup, so the table export runs on it.
        /// </summary>
        internal static bool Backup(IBaseSociete baseSociete, MethodeSauveRestaure methode, UbiErrorContainer errorContainer)
        {
            PaieMainManagerObject mainManager = (PaieMainManagerObject)baseSociete.PaieMainManager;
            using (var connection = mainManager.Cache.AllocDbConnection())
            {
                if (!Directory.Exists(GetNomDossierSauvegarde()))
                {
                    System.IO.Directory.CreateDirectory(GetNomDossierSauvegarde());
                }

                if (Directory.Exists(GetNomDossierSauvegarde()))
                {
                    // Leftovers from an earlier run are removed so the archive holds only this
                    // backup's files.
                    if (System.IO.Directory.Exists(GetNomDossierTemporaire()))
                    {
                        System.IO.Directory.Delete(GetNomDossierTemporaire(), true);
                    }
                    System.IO.Directory.CreateDirectory(GetNomDossierTemporaire());

                    // MySQL is given forward-slash paths in its file statements.
                    string dirSauvegarde = GetNomDossierTemporaire().Replace(@"\", @"/");
                    if (methode.Equals(MethodeSauveRestaure.CmdSQL))
                    {
                        // One file per table, named after it, as the restore reloads them.
                        List<string> tables = new List<string>();
                        // Table names are collected before any export so the result set is
                        // disposed before the next statements run on the same connection.
                        using (UbiSqlResultSet rs = connection.ExecuteQuery("SHOW TABLES"))
                            while (rs.MoveNext())
                                tables.Add(rs.GetString(0));
                        foreach (string table in tables)
                            connection.ExecuteNonQuery("SELECT * INTO OUTFILE '" + (dirSauvegarde + "/" + table + ".txt").Replace("'", "''") + "' FROM " + ProtegeIdentifiant(table));
                    }
                    if (methode.Equals(MethodeSauveRestaure.OutilsExterne))
                    {
                        ProcessStartInfo processStartInfo = new ProcessStartInfo();
                        processStartInfo.FileName = BaseDir + @"\MySqlDump.exe";
                        processStartInfo.WorkingDirectory = BaseDir;
                        processStartInfo.CreateNoWindow = true;
                        processStartInfo.UseShellExecute = false;
                        processStartInfo.Arguments =
                            "-uroot -p<mysql-password> --host=localhost --pipe --socket=Mutualisation" +
                            " --databases \"" + ProtegeArgument(baseSociete.NomBase) + "\"" +
                            " --result-file=\"" + GetNomDossierTemporaire() + @"\" + ProtegeArgument(baseSociete.NomBase) + ".sql\"";

                        Process process = Process.Start(processStartInfo);
                        // The call blocks until the dump process ends, so the .sql file is
                        // complete before encryption and zipping.
                        process.WaitForExit();
                    }

                    CrypteFichiers(dirSauvegarde);
                    UbiIO.CreateZipFile(dirSauvegarde, GetNomFichierSauvegarde(baseSociete.Code));

                    System.IO.Directory.Delete(GetNomDossierTemporaire(), true);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null rather than an empty list when the manager is null or no file matches. A
        /// name with no '-' makes Substring throw; the empty catch skips that file.
        /// </summary>
        public static List<string> ListeFichiersSauvegarde(IPaieMainManager paieMainManager,string codeBaseSociete)
        {
            List<string> result = null;
            if (paieMainManager != null)
            {
                string[] listeFilesNames = Directory.GetFiles(OperationsMySql.GetNomDossierSauvegarde());
                foreach (string fileName in listeFilesNames)
                {
                    try
                    {
                        var inputFileName = Path.GetFileNameWithoutExtension(fileName);
                        codeBaseSociete = inputFileName.Substring(0, inputFileName.IndexOf(@"-"));

                        // For example, SOC1-05-03-2024-140709.zip yields SOC1, which must equal
                        // the base's Code exactly. A name starting with '-' yields an empty code
                        // and is kept.
                        if (string.IsNullOrEmpty(codeBaseSociete) || (paieMainManager as PaieMainManagerObject).PaieOrchestraBaseSociete.Code.CompareTo(codeBaseSociete) == 0)
                        {
                            if (result == null)
                                result = new List<string>();

                            result.Add(fileName);
                        }
                    }
                    catch
                    {  
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Failures are reported in errorContainer instead of being thrown. The archive must have
        /// been made with the same methode, because each method expects its own file layout.
        /// </summary>
        public static void Restore(IBaseSociete baseSociete, string nomFichierZip, MethodeSauveRestaure methode, UbiErrorContainer errorContainer)
        {
            #region purge des repertoires
            if (System.IO.Directory.Exists(GetNomDossierTemporaire()))
            {
                System.IO.Directory.Delete(GetNomDossierTemporaire(), true);
            }
            #endregion
            try
            {
                System.IO.Directory.CreateDirectory(GetNomDossierTemporaire());

                #region Désarchivage des fichiers
                Valdera.Kernel.IO.UbiIO.ExtractZipFile(nomFichierZip, GetNomDossierTemporaire());
                #endregion

                using (var connection = ((PaieMainManagerObject)baseSociete.PaieMainManager).Cache.AllocDbConnection())
                {
                    #region Restauration des fichiers
                    if (System.IO.Directory.Exists(GetNomDossierTemporaire()))
                    {
                        #region Décryptage des fichiers
                        DecrypteFichiers(GetNomDossierTemporaire());
                        #endregion

                        # region Réinjecte les fichiers dans la base
                        if (methode == MethodeSauveRestaure.CmdSQL)
                        {
                            FileInfo[] tablesFichiers = new DirectoryInfo(GetNomDossierTemporaire()).GetFiles();

                            foreach (FileInfo f in tablesFichiers)
                            {
                                string nomFichier = f.FullName.Replace(@"\", @"/");
                                // The table name is the file name up to its first dot, so
                                // salarie.txt restores table salarie, matching the names Backup
                                // gives its files.
                                string nomTable = f.Name.Remove(f.Name.IndexOf(@"."));

                                // The table is locked for writing, plus a read lock under an alias
                                // named after the table with a 1 added, before its rows are
                                // replaced.
                                connection.ExecuteNonQuery("LOCK TABLES " + ProtegeIdentifiant(nomTable) + " WRITE, " + ProtegeIdentifiant(nomTable) + " AS " + ProtegeIdentifiant(nomTable + "1") + " READ");
                                // The table is emptied first, so its final content is exactly the
                                // rows of the file.
                                connection.ExecuteNonQuery("DELETE FROM " + ProtegeIdentifiant(nomTable));
                                connection.ExecuteNonQuery("LOAD DATA INFILE '" + nomFichier.Replace("'", "''") + "' REPLACE INTO TABLE " + ProtegeIdentifiant(nomTable));
                            }

                            // A single UNLOCK TABLES after the loop releases the locks taken
                            // during it.
                            connection.ExecuteNonQuery("UNLOCK TABLES");
                        }
                        else if (methode == MethodeSauveRestaure.OutilsExterne)
                        {
                            ProcessStartInfo processStartInfo = new ProcessStartInfo();
                            processStartInfo.FileName = BaseDir + @"\MySql.exe";
                            processStartInfo.WorkingDirectory = BaseDir;
                            processStartInfo.CreateNoWindow = true;
                            processStartInfo.UseShellExecute = false;
                            processStartInfo.Arguments =
                                " -uroot -p<mysql-password> --host=localhost --pipe --socket=Mutualisation" +
                                " -D \"" + ProtegeArgument(baseSociete.NomBase) + "\"" +
                                " -e \"source " + GetNomDossierTemporaire() + @"\" + ProtegeArgument(baseSociete.NomBase) + ".sql\"";

                            Process process = Process.Start(processStartInfo);
                            process.WaitForExit();
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception, including from unzip or decryption, is reduced to its message in
                // the container.
                errorContainer.AddError(ex.Message);
            }
            finally
            {
                // Runs whether or not the restore succeeded, so decrypted table data is not left
                // behind in Tmp.
                System.IO.Directory.Delete(GetNomDossierTemporaire(), true);
            }
        }

        public static void SupprimeSauvegardes(List<string> ListeSauvegardes, UbiErrorContainer errorContainer)
        {
            // Paths that no longer exist are skipped, so listing the same file twice or deleting
            // an already removed backup does not fail.
            foreach (string fileName in ListeSauvegardes)
            {
                if (File.Exists(fileName))
                {

                    File.Delete(fileName);
                }
            }
        }

        /// <summary>
        /// CmdSQL uses server-side per-table text files; OutilsExterne uses one .sql script per
        /// database, made and replayed by the external MySQL tools.
        /// </summary>
        public enum MethodeSauveRestaure
        {
            CmdSQL,
            OutilsExterne
        }
    }
}
