/*
 * Manages the on-disk file of a company's SQL Server Compact database: finding it, deleting it,
 * zipping a copy into a backup folder and restoring it from such an archive. The file path comes
 * from the company's server name and base name, with the client settings' folder used when the
 * server name is null. Backup and Restore share one naming rule: inside the zip, the database is
 * stored under its file name with a .bak extension. Most failures are written to the
 * UbiErrorContainer and signalled by a false or null result.
 */
using System;
using System.IO;
using AlteTra.Velnefen.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.IO;
using Valdera.Kernel.Sql;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    public class OperationsSQLServerCE
    {
        private static readonly string _keyCryptage = "<ENCRYPTION_KEY>";

        /// <summary>
        /// A missing file is not reported. A failed delete adds the exception message to the
        /// container instead of throwing.
        /// </summary>
        internal static void DeleteBD(IBaseSociete baseSociete, UbiErrorContainer errorContainer)
        {
            string fileName = GetBDFileName(baseSociete);
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception e)
                {
                    errorContainer.AddError(e.Message);
                }
            }
        }

        /// <summary>
        /// The configured backup folder is passed through PatchHomeDir. When the result is empty, a
        /// Backup folder under the directory part of the database path is used instead.
        /// </summary>
        public static string GetBackupDir()
        {
            string backupDir = ClientSettings.Instance.CheminBackups;
            backupDir = SbfSqlServerCompactDialect.PatchHomeDir(backupDir);
            if (string.IsNullOrEmpty(backupDir))
            {
                backupDir = Path.GetDirectoryName(SbfSqlServerCompactDialect.GetDataBaseDir(null)) + "\\Backup";
            }
            return backupDir;
        }

        /// <param name="create">si vrai, crée le dossier de backup a défaut</param>
        public static bool VerifyBackupDir(string backupDir, bool create, UbiErrorContainer errorContainer)
        {
            // An existing folder gives true without any further checks. With create false, the
            // method only tests whether the folder exists.
            if (Directory.Exists(backupDir))
            {
                return true;
            }
            if (!create)
            {
                return false;
            }
            try
            {
                Directory.CreateDirectory(backupDir);
                return true;
            }
            catch (Exception e)
            {
                errorContainer.AddError(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns null when the backup folder cannot be ensured. The name is NomBase, then an
        /// underscore, then the date and time in yyyy-MM-dd_HH'h'mm form, with a .zip extension.
        /// </summary>
        public static string GetDefaultBackupName(IBaseSociete baseSociete, UbiErrorContainer errorContainer)
        {
            string backupDir = GetBackupDir();
            if (!VerifyBackupDir(backupDir, true, errorContainer))
            {
                return null;
            }
            return backupDir + "\\" + baseSociete.NomBase + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH\\hmm") + ".zip";
        }

        /// <summary>
        /// CrypteFichier and DecrypteFichier pass the same key to UbiFile, so a file written by one
        /// can be read back by the other.
        /// </summary>
        static void CrypteFichier(string fileOrigine, string fileDest)
        {
            using (StreamReader reader = new StreamReader(fileOrigine))
            {
                string texte = reader.ReadToEnd();
                UbiFile.SaveEncryptedText(fileDest, texte, _keyCryptage);
            }
        }

        static void DecrypteFichier(string fileOrigine, string fileDest)
        {
			string texte = UbiFile.LoadEncryptedText(fileOrigine, _keyCryptage);
			using (StreamWriter writer = new StreamWriter(fileDest))
			{
				writer.Write(texte);
			}
        }

        /// <summary>
        /// NomServeur takes priority over the configured folders path. A null company yields null,
        /// and Restore relies on that to switch to its archive-scan mode.
        /// </summary>
        static string GetBDFileName(IBaseSociete baseSociete)
        {
            if (baseSociete == null)
                return null;

            string datasource = baseSociete.NomServeur ?? SbfSqlServerCompactDialect.PatchHomeDir(ClientSettings.Instance.CheminDossiers);
            return SbfSqlServerCompactDialect.GetDatasource(datasource, baseSociete.NomBase, false);
        }

        internal static void Backup(IBaseSociete baseSociete, string backupName, UbiErrorContainer errorContainer)
        {
            string backupDir = GetBackupDir();
            if (!VerifyBackupDir(backupDir, true, errorContainer))
            {
                return;
            }

            // For example, a database file named Compta with any extension is copied to
            // backupDir\Compta.bak, zipped under the name backupName, and the .bak copy is then
            // removed. Exceptions from these file operations are not caught here.
            string fileNameAutorisee = GetBDFileName(baseSociete);
            string fileNameBackup = backupDir + "\\" + Path.GetFileNameWithoutExtension(fileNameAutorisee) + ".bak";
            File.Copy(fileNameAutorisee, fileNameBackup, true);
            UbiIO.CreateZipFile(backupDir, Path.GetFileName(fileNameBackup), backupName);
            File.Delete(fileNameBackup);
        }

        /// <summary>
        /// Returns the path of the restored database file, or null after recording an error in the
        /// container.
        /// </summary>
        internal static string Restore(IBaseSociete baseSociete, string backupName, Guid? idSynchroDemande, UbiErrorContainer errorContainer)
        {
            if (!File.Exists(backupName))
            {
                errorContainer.AddError("Le fichier " + backupName + " n'existe pas");
                return null;
            }

            string fileNameAutorisee = GetBDFileName(baseSociete);
            // Extraction goes into a randomly named folder beside the archive so that it cannot
            // clash with other files there. The finally block deletes this folder on every path
            // out.
            string workDir = Path.Combine(Path.GetDirectoryName(backupName), Path.GetRandomFileName());
            try
            {
                Directory.CreateDirectory(workDir);
                UbiIO.ExtractZipFile(backupName, workDir);
                string sdbFileName = null;
                // With a known company, the archive must contain exactly that company's file name
                // with .bak. Without one, the first .bak file found in the archive is taken.
                if (baseSociete != null)
                {
                    sdbFileName = workDir + "\\" + Path.GetFileNameWithoutExtension(fileNameAutorisee) + ".bak";
                    if (!File.Exists(sdbFileName))
                    {
                        errorContainer.AddError("Cette sauvegarde n'est pas valide.");
                        return null;
                    }
                }
                else
                {
                    string[] files = Directory.GetFiles(workDir, "*.bak");
                    if (files.Length == 0)
                    {
                        errorContainer.AddError("Cette sauvegarde n'est pas valide.");
                        return null;
                    }
                    sdbFileName = files[0];
                }
                // The .bak file is copied to an .sdf file in the same folder, and the id check
                // runs on that copy. If this copy fails, the error is recorded and the method
                // still goes on to the check.
                string tmpRestoreFile = Path.ChangeExtension(sdbFileName, "sdf");
                try
                {
                    File.Copy(sdbFileName, tmpRestoreFile, true);
                }
                catch (Exception e)
                {
                    errorContainer.AddError("Restauration impossible : " + e.Message);
                }

                // on modifie l'id synchronisation du dossier
				StatutConnexion statutConnexion;
				string username = null;

				// A false result ends the restore with null before the live database file is
				// overwritten.
				if (!AdministrationDossiers.VerifieIdSynchro(tmpRestoreFile, idSynchroDemande, baseSociete != null ? baseSociete.TypeSGBD : TypeSGBD.SqlServerCE, errorContainer, out statutConnexion, username))
                    return null;

                // Without a company, the target is built from the configured folders path and the
                // extracted file's base name. For example, Compta.sdf gives the datasource for
                // Compta.
                if (fileNameAutorisee == null)
                {
                    fileNameAutorisee = SbfSqlServerCompactDialect.GetDatasource(ClientSettings.Instance.CheminDossiers, Path.GetFileNameWithoutExtension(tmpRestoreFile), false);
                }
                try
                {
                    // The copy overwrites an existing database file at the target path.
                    File.Copy(sdbFileName, fileNameAutorisee, true);
                }
                catch (Exception e)
                {
                    errorContainer.AddError("Restauration impossible : " + e.Message);
                    return null;
                }
                return fileNameAutorisee;
            }
            finally
            {
                // Failures while cleaning up are swallowed so that they cannot replace the result
                // or error that was already produced.
                try
                {
                    if (workDir != null)
                        Directory.Delete(workDir, true);
                }
                catch
                {
                }
            }
        }
    }
}
