/*
 * Runs an external control program on a DADSU flux text and keeps the parsed XML report along with
 * its total error count. Each instance picks a random temporary folder and file name.
 * ControlerFlux writes the flux there in ISO-8859-1 and launches either the DADSU-CTL executable
 * or, for OPS messages, an OAC batch file. It then waits for the program to finish, loads the
 * report and deletes the folder. AfficheErreurs shows the loaded report in a DADSU_CTLReport
 * window; from the assistant or editor, that window is held in a static field shared by all
 * instances until DialogueErreursFermee clears it. AfficheXLSTFormat rebuilds the folder with
 * stylesheet files and opens the result in Internet Explorer.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.IO;

using AlteTra.Velnefen.Main;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using System.Threading;
using Sage.Common.Tools.Configuration;


namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal class DADSUCTLHelper
    {
        /// <summary>
        /// Static, so there is at most one non-modal report window, reused by every helper instance
        /// until DialogueErreursFermee sets it back to null.
        /// </summary>
        private static DADSU_CTLReport _ctlReport;

        /// <summary>
        /// Set once in the constructor from random names; the declaration and report paths are both
        /// built from this folder and _tmpFileName.
        /// </summary>
        private readonly string _tmpReportFolder;
        private readonly string _tmpFileName;

        /// <summary>
        /// Stays null until a report file has been found and loaded.
        /// </summary>
        private XmlDocument _xmlDADSUBilan;
        /// <summary>
        /// Stays at 0 for a new instance. It becomes -1 when the counter value is missing or an
        /// exception occurs in ControlerFlux.
        /// </summary>
        private int _nbTotalErreurs;

        /// <summary>
        /// Checks that the control program for this version and message kind exists. For OAC-CTL,
        /// _getCTLExe can return null, and File.Exists then returns false.
        /// </summary>
        public static bool CTLActif(VersionDADSU version, MessageDADSU message)
        {
            return File.Exists(_getCTLExe(version.ToString(), _isDadsuCtl(message)));
        }

        private string _getNomFichierDeclaration()
        {
            return Path.Combine(_tmpReportFolder, _tmpFileName + ".txt");
        }

        private string _getNomFichierRapport()
        {
            return Path.Combine(_tmpReportFolder, _tmpFileName + "_BILAN.xml");
        }

        private bool _makeTmpReportFolder()
        {
            try
            {
                Directory.CreateDirectory(_tmpReportFolder);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the folder recursively. Errors are only logged, so this cleanup, called from
        /// finally blocks, never replaces the outcome of the caller.
        /// </summary>
        private void _deleteTmpReportFolder()
        {
            try
            {
                if (!string.IsNullOrEmpty(_tmpReportFolder) && Directory.Exists(_tmpReportFolder))
                {
                    Directory.Delete(_tmpReportFolder, true);
                    UbiLog.Debug("Directory " + _tmpReportFolder + " deleted.");
                }
            }
            catch (Exception e) { UbiLog.Exception(e); }
        }

        /// <summary>
        /// Only OPS messages go to OAC-CTL; every other message kind uses DADSU-CTL.
        /// </summary>
        private static bool _isDadsuCtl(MessageDADSU message)
        {
            return (message != MessageDADSU.OPS);
        }

        /// <summary>
        /// Path.GetRandomFileName returns a name of the form "xxxxxxxx.yyy". The folder keeps the
        /// whole name, while the file name keeps only the part before the dot.
        /// </summary>
        public DADSUCTLHelper()
        {
            _tmpReportFolder = Path.Combine(PaieOutils.DSGlobalTempFolderPath, Path.GetRandomFileName());
            _tmpFileName = Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
        }

        private void _process_ErrorOutputHandler(UbiProcess sender, string line)
        {
            UbiLog.Debug(line);
        }

        /// <summary>
        /// Copies the brand-specific parameter file under the fixed name PARAM_DADSU_CTL.txt, plus
        /// the native libraries, into the working directory. A failure stops the remaining copies
        /// and is only logged.
        /// </summary>
        private void _copyMandatoryCTLReportFiles()
        {
            string sourceFolder = _getCTLLibsFolder();
            string destinationFolder = _tmpReportFolder;
            try
            {
                UbiFile.Copy(Path.Combine(sourceFolder, "PARAM_DADSU_CTL" + PaieSettings.Marque.ToString() + ".txt"), Path.Combine(destinationFolder, "PARAM_DADSU_CTL.txt"), true);
                UbiFile.Copy(Path.Combine(sourceFolder, "iconv.dll"), Path.Combine(destinationFolder, "iconv.dll"), true);
                UbiFile.Copy(Path.Combine(sourceFolder, "libexslt.dll"), Path.Combine(destinationFolder, "libexslt.dll"), true);
                UbiFile.Copy(Path.Combine(sourceFolder, "libxml2.dll"), Path.Combine(destinationFolder, "libxml2.dll"), true);
                UbiFile.Copy(Path.Combine(sourceFolder, "libxslt.dll"), Path.Combine(destinationFolder, "libxslt.dll"), true);
                UbiFile.Copy(Path.Combine(sourceFolder, "rexxxml.dll"), Path.Combine(destinationFolder, "rexxxml.dll"), true);
                UbiFile.Copy(Path.Combine(sourceFolder, "zlib1.dll"), Path.Combine(destinationFolder, "zlib1.dll"), true);
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
            }
        }

        /// <summary>
        /// Overwrites the declaration file in ISO-8859-1. Returns true only when the write finishes
        /// without an exception.
        /// </summary>
        private bool _writeDADSU(string fluxDADSU)
        {
            try
            {
                using (TextWriter textWriter = new StreamWriter(_getNomFichierDeclaration(), false, Encoding.GetEncoding("ISO-8859-1")))
                {
                    textWriter.Write(fluxDADSU);
                    return true;
                }
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
            }
            return false;
        }

        /// <summary>
        /// DADSU-CTL report format: the count comes from the ERRTOT attribute and is -1 when that
        /// attribute is absent. When the node itself is absent, the count is left unchanged. A
        /// non-numeric value makes int.Parse throw, and ControlerFlux turns that into -1.
        /// </summary>
        private void _loadDADSUNbErreurs()
        {
            XmlNode xnCompteurs = _xmlDADSUBilan.SelectSingleNode("/FILE/COMPTEURS");

            if (xnCompteurs != null)
            {
                _nbTotalErreurs = (xnCompteurs.Attributes["ERRTOT"] != null) ? int.Parse(xnCompteurs.Attributes["ERRTOT"].Value) : -1;
            }
        }

        /// <summary>
        /// OAC-CTL report format: the count is the node text. When the node is missing, the count
        /// is left unchanged. Non-numeric text throws and ends up as -1 in ControlerFlux.
        /// </summary>
        private void _loadOACNbErreurs()
        {
            XmlNode xnCompteurs = _xmlDADSUBilan.SelectSingleNode("bilanAnomalies/anomalies/nombreAnomaliesDetectees");

            if (xnCompteurs != null)
            {
                _nbTotalErreurs = (xnCompteurs.InnerText != null) ? int.Parse(xnCompteurs.InnerText) : -1;
            }
        }

        private void _loadNbErreurs(bool dadsuCtl)
        {
            if (dadsuCtl)
            {
                _loadDADSUNbErreurs();
                return;
            }
            _loadOACNbErreurs();
        }

        /// <summary>
        /// When no report file exists, this only logs, leaving both _xmlDADSUBilan and the count as
        /// they were. Otherwise the loaded document is cloned and kept in memory, since the folder
        /// is deleted right after.
        /// </summary>
        private void _loadXMLReportAndFillInDATA(bool dadsuCtl)
        {
            string bilanDADSUPath = _getNomFichierRapport();

            if (!File.Exists(bilanDADSUPath)) {
                UbiLog.Debug("Bilan XML introuvable (" + bilanDADSUPath + ")");
                return;
            }

            _xmlDADSUBilan = (XmlDocument)UbiFile.LoadXmlDocument(bilanDADSUPath).Clone();
            _loadNbErreurs(dadsuCtl);
        }

        /// <summary>
        /// Steps run in order: folder, libraries (DADSU-CTL only), declaration file, external run,
        /// deletion of the declaration, then report parsing. An empty flux or a failed write
        /// returns false before anything is launched.
        /// </summary>
        public bool ControlerFlux(string flux, VersionDADSU version, MessageDADSU message)
        {
            try
            {
                bool dadsuCtl = _isDadsuCtl(message);

                if (string.IsNullOrEmpty(flux))
                {
                    UbiLog.Debug("Le fichier DADSU est vide. Lancement DADSU-CTL abandonné.");
                    return false;
                }

                _makeTmpReportFolder(); // fonctionne aussi si le dossier temporaire existe déjà

                if (dadsuCtl)
                {
                    _copyMandatoryCTLReportFiles(); // pas de contrainte pour OAC-CTL
                }

                if (!_writeDADSU(flux))
                {
                    UbiLog.Debug("Erreur lors de l'enregistrement du fichier DADSU. Lancement DADSU-CTL abandonné.");
                    return false;
                }

                UbiProcess monProc = new UbiProcess();
                monProc.ProvideLogs = false;

                monProc.StartInfo.UseShellExecute = false;
                monProc.StartInfo.CreateNoWindow = true;
                monProc.StartInfo.FileName = _getCTLExe(version.ToString(), dadsuCtl);
                monProc.StartInfo.WorkingDirectory = _tmpReportFolder;

                // DADSU-CTL gets /CTLS followed by the declaration path. OAC-CTL gets the quoted
                // declaration path, the quoted report path and XML mode, so its report is written
                // at _getNomFichierRapport.
                if (dadsuCtl)
                {
                    monProc.StartInfo.Arguments = "/CTLS " + _getNomFichierDeclaration();
                }
                else
                {
                    monProc.StartInfo.Arguments = "\"" + _getNomFichierDeclaration() + "\" -rapport" + " \"" + _getNomFichierRapport() + "\" -mode XML";
                }

                monProc.ErrorOutput += _process_ErrorOutputHandler;
                monProc.Start();
                // The report exists only once the program has exited, so the declaration is
                // deleted and the report read only after this wait.
                monProc.WaitForExit();
                File.Delete(_getNomFichierDeclaration());
                _loadXMLReportAndFillInDATA(dadsuCtl);
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                _nbTotalErreurs = -1;
            }
            finally
            {
                // The folder is removed in every case, so only the in-memory _xmlDADSUBilan
                // survives; this is why _copyXSLTReportFiles writes it back to disk.
                _deleteTmpReportFolder();
            }

            // Success means exactly zero errors; a missing report leaves the count at its previous
            // value, 0 for a fresh instance, and an exception sets it to -1.
            return (_nbTotalErreurs == 0);
        }

        /// <summary>
        /// From the assistant or editor, the first call creates the shared non-modal window. Later
        /// calls load the new report into it, restore it if minimized and bring it to the front.
        /// From any other owner, a new modal window opens each time and is not stored. dadsu must
        /// not be null, since its Message is read.
        /// </summary>
        public void AfficheErreurs(PaieForm formOwner, IDADSU dadsu, DeclarationsHelper.Blocage blocage)
        {

            if (formOwner is AssistantDADSU || formOwner is EditeurDADSU) // Appel depuis l'assistant ou l'éditeur DADSU
            {
                if (_ctlReport == null)
                {
                    _ctlReport = new DADSU_CTLReport(_xmlDADSUBilan, _isDadsuCtl(dadsu.Message), true, this, dadsu, formOwner, formOwner.PaieOwnerForm, blocage);
                    _ctlReport.Show(); // non-modal
                }
                else
                {
                    _ctlReport.InitDadsuBilan(_xmlDADSUBilan, this, dadsu);
                    if (_ctlReport.WindowState == FormWindowState.Minimized)
                    {
                        _ctlReport.WindowState = FormWindowState.Normal;
                    }
                    _ctlReport.BringToFront();
                }

            }
            else // Appel depuis l'etat de controle
            {
                DADSU_CTLReport frm = new DADSU_CTLReport(_xmlDADSUBilan, _isDadsuCtl(dadsu.Message), false, this, dadsu, formOwner, formOwner, blocage);
                frm.ShowDialog(); // modal par défaut
            }
        }

        /// <summary>
        /// Does nothing when no shared window is open.
        /// </summary>
        public static void BringToFrontCtlReportSiExiste()
        {
            if (_ctlReport == null)
                return;
            _ctlReport.BringToFront();
        }

        /// <summary>
        /// Does nothing when no shared window is open.
        /// </summary>
        public static void FermeFormErreurs()
        {
            if (_ctlReport == null)
                return;
            _ctlReport.Close();
        }

		/// <summary>
		/// Clears the shared reference so that the next AfficheErreurs call builds a new window
		/// instead of reusing a closed one.
		/// </summary>
		public void DialogueErreursFermee()
		{
			_ctlReport = null;
		}

        /// <summary>
        /// Recreates the report content in the temporary folder: it saves the in-memory report,
        /// then copies the brand-specific result page, CSS, XSLT and image folder under
        /// brand-neutral names that Resultat.xml can use. Copy failures are only logged, and the
        /// folder path is returned either way.
        /// </summary>
        private string _copyXSLTReportFiles()
        {
            string sourceFolder = _getCTLLibsFolder();
            string destinationFolder = _tmpReportFolder;

            if (File.Exists(Path.Combine(destinationFolder, "Resultat.xml")) && Directory.Exists(Path.Combine(destinationFolder, "DADSU_BILAN.xml")) && Directory.Exists(Path.Combine(destinationFolder, "IMAGES")))
            {
                return destinationFolder;
            }

            try
            {
                UbiFile.SaveXmlDocument(Path.Combine(destinationFolder, "DADSU_BILAN.xml"), _xmlDADSUBilan);
                UbiFile.Copy(Path.Combine(sourceFolder, "Resultat.xml"), Path.Combine(destinationFolder, "Resultat.xml"), true);
                UbiFile.Copy(Path.Combine(sourceFolder, "StyleDADSU" + PaieSettings.Marque.ToString() + ".css"), Path.Combine(destinationFolder, "StyleDADSU.css"), true);
                UbiFile.Copy(Path.Combine(sourceFolder, "XsltDADSU" + PaieSettings.Marque.ToString() + ".xslt"), Path.Combine(destinationFolder, "XsltDADSU.xslt"), true);
                UbiDirectory.Copy(Path.Combine(sourceFolder, "IMAGES" + PaieSettings.Marque.ToString()), Path.Combine(destinationFolder, "IMAGES"));
            }
            catch (Exception e) { UbiLog.Exception(e); }

            return destinationFolder;
        }

        /// <summary>
        /// Opens Resultat.xml with iexplore.exe from the process's Program Files folder. The
        /// calling thread then sleeps five seconds, whether or not the launch succeeded, so the
        /// browser can read the files before the folder is deleted.
        /// </summary>
        public void AfficheXLSTFormat()
        {
            string targetPath = Path.Combine(_copyXSLTReportFiles(), "Resultat.xml");

            if (File.Exists(targetPath))
            {
                try
                {
                    string targetOS32 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Internet Explorer");
                    targetOS32 = Path.Combine(targetOS32, "iexplore.exe");

                    UbiProcess monProc = new UbiProcess
                    {
                        StartInfo =
                            {
                                CreateNoWindow = false,
                                UseShellExecute = false,
                                FileName = targetOS32,
                                Arguments = "\"" + targetPath + "\""
                            }
                    };

                    monProc.ErrorOutput += _process_ErrorOutputHandler;
                    monProc.Start();
                }
                catch (Exception e)
                {
                    UbiLog.Exception(e);
                    AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBox(null, "Un problème est survenu lors de l'ouverture du rapport : " + e.Message);
                }
                finally
                {
                    //attente de 5sec avant de supprimer le répertoire temporaire
                    Thread.Sleep(5000);
                    _deleteTmpReportFolder();
                }
            }
            else
            {
                UbiLog.Debug(targetPath + " doesn't exist");
            }
        }
        
        /// <summary>
        /// In a 32-bit process, the ProgramFiles special folder already points to the 32-bit
        /// Program Files, including on 64-bit Windows.
        /// </summary>
        private static string _getProgramFiles32()
        {
            if (IntPtr.Size == 4) //Il faut tester si l'on est en 64 ou en 32 bits !!!
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }
            // From a 64-bit process the 32-bit folder comes from ProgramFiles(x86), which is null
            // on a 32-bit Windows and outside Windows: the process's ProgramFiles folder then.
            return Environment.GetEnvironmentVariable("ProgramFiles(x86)") ?? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        /// <summary>
        /// From a 64-bit process, ProgramW6432 gives the native folder and is null where that
        /// variable is not defined.
        /// </summary>
        private static string _getProgramFiles64()
        {
            if (IntPtr.Size == 4) //Il faut tester si l'on est en 64 ou en 32 bits !!!
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }
            return Environment.GetEnvironmentVariable("ProgramW6432");
        }

        /// <summary>
        /// The folder is looked up first in the client settings, then under the "DADSU-CTL" key of
        /// sct.config, and otherwise defaults to DADSU-CTL-&lt;version&gt; under the 32-bit Program
        /// Files. One trailing backslash is removed, so "C:\Tools\" becomes "C:\Tools".
        /// </summary>
        private static string _getDADSUCTLFolder(string version)
        {
            // En priorité, les paramètres client
            string DADSUCTLFolder = ClientSettings.Instance.CheminDADSUCTL;

            // puis le fichier sct.config
            if (string.IsNullOrEmpty(DADSUCTLFolder)) {
                DADSUCTLFolder = SctConfiguration.GetStringValue("DADSU-CTL", null);
            }

            if (string.IsNullOrEmpty(DADSUCTLFolder)) {
                return Path.Combine(_getProgramFiles32(), "DADSU-CTL-" + version);
            }
            
            if (DADSUCTLFolder.EndsWith("\\")) {
                return DADSUCTLFolder.Substring(0, DADSUCTLFolder.Length - 1);
            }
            return DADSUCTLFolder;
        }

        /// <summary>
        /// A configured path is returned whatever tryOS32 is, minus one trailing backslash. Without
        /// one, true gives the process's Program Files, false gives ProgramW6432, each followed by
        /// OAC\&lt;version&gt;\bin. The result is null when ProgramW6432 is not set.
        /// </summary>
        private static string _getOACCTLFolder(string version, bool tryOS32)
        {
            // En priorité, les paramètres client
            string OACCTLFolder = ClientSettings.Instance.CheminOACCTL;

            // puis le fichier sct.config
            if (string.IsNullOrEmpty(OACCTLFolder)) {
                OACCTLFolder = SctConfiguration.GetStringValue("OAC-CTL", null);
            }

            if (string.IsNullOrEmpty(OACCTLFolder))
            {
                if (tryOS32)
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "OAC" + "\\" + version + "\\bin");
                }

                string targetOS64 = Environment.GetEnvironmentVariable("ProgramW6432");

                if (!string.IsNullOrEmpty(targetOS64))
                    return Path.Combine(targetOS64, "OAC" + "\\" + version + "\\bin");

            }
            else
            {
                if (OACCTLFolder.EndsWith("\\"))
                {
                    return OACCTLFolder.Substring(0, OACCTLFolder.Length - 1);
                }
                return OACCTLFolder;
            }
            return null;
        }

        /// <summary>
        /// For DADSU-CTL, the .exe path is returned without checking that it exists. For OAC-CTL,
        /// the batch file under the 32-bit location is returned only if it exists. Otherwise the
        /// 64-bit path is returned unchecked, or null when no 64-bit folder is known.
        /// </summary>
        private static string _getCTLExe(string DADSUVersion, bool dadsuCtl)
        {

            if (dadsuCtl)
            {
                return Path.Combine(_getDADSUCTLFolder(DADSUVersion), ("DADSU-CTL-" + DADSUVersion + ".exe"));
            }

            string texte = string.Empty;
            string monFolderOAC = _getOACCTLFolder(DADSUVersion, true);
            if (!string.IsNullOrEmpty(monFolderOAC))
                texte = Path.Combine(monFolderOAC, ("OAC_" + DADSUVersion + ".bat"));

            if (!string.IsNullOrEmpty(texte))
            {
                if (File.Exists(texte))
                    return texte;
            }


            monFolderOAC = _getOACCTLFolder(DADSUVersion, false);

            if (!string.IsNullOrEmpty(monFolderOAC))
                return Path.Combine(monFolderOAC, ("OAC_" + DADSUVersion + ".bat"));

            return null;
        }

        /// <summary>
        /// Read from the common application setting, with a default of Resources\DADSU-CTL under
        /// the application base directory.
        /// </summary>
        private static string _getCTLLibsFolder()
        {
            return UbiApplicationData.GetCommonStringSetting("Paie.DADSU_CTLLIBS_Path", AppDomain.CurrentDomain.BaseDirectory + "Resources\\DADSU-CTL");
        }
    }
}
