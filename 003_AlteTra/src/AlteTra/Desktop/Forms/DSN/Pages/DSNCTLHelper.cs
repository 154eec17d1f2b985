using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.IO;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Velnefen.Main;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using Sage.Common.Tools.Configuration;


namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Runs the DSN check tools (DSN-Val and DSN-FPOC, outside programs named by the client
    /// settings, or eContrôles through the declaration manager) and shows their report.
    /// </summary>
    internal class DSNCTLHelper
    {
        public enum TypeControle
        {
            DSNVal,
            eControles,
            DSNFPOC
        }

        /// <summary>
        /// Static so that only one non-modal report window exists across all helper instances;
        /// DialogueErreursFermee clears it when that window closes.
        /// </summary>
        private static DSN_CTLReport _ctlReport;

        private readonly Dictionary<Guid, DSNCTLDatas> _rapportsParDSN;
        private readonly string _tmpReportFolder;
        private readonly string _tmpFileName;

        private XmlDocument _xmlDSNBilan;

        public int NbTotalErreurs { get; private set; }
        public int NbErreursNonBloquante { get; private set; }

        public DSNCTLHelper(Dictionary<Guid, DSNCTLDatas> rapportsParDSN)
        {
            _rapportsParDSN = rapportsParDSN;
            _tmpReportFolder = Path.Combine(PaieOutils.DSGlobalTempFolderPath, Path.GetRandomFileName());
            _tmpFileName = Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
        }

        /// <summary>
        /// The tool counts as active only when its program exists at the resolved path.
        /// </summary>
        public static bool CTLActif(VersionDSN version)
        {
            return File.Exists(_getCTLExe(version.ToString()));
        }

        public static bool CTLFPOCActif(VersionDSN version)
        {
            return File.Exists(_getFPOCExe());
        }

        /// <summary>
        /// The path to DSN-Val must be set (client settings or sct.config) and lead to the program.
        /// </summary>
        public static bool ParametrageDSNValidateurOk(VersionDSN version)
        {
            return !string.IsNullOrEmpty(_getDSNCTLSetting()) && CTLActif(version);
        }

        public static bool ParametrageDSNFPOCOk(VersionDSN version)
        {
            return !string.IsNullOrEmpty(ClientSettings.Instance.CheminOutilControlFPOC) && CTLFPOCActif(version);
        }

        /// <summary>
        /// A tool path names either the tool's command file itself or the folder holding it.
        /// </summary>
        public static bool EstFichierCommandeDSNCTL(string nomFichier)
        {
            string extension = Path.GetExtension(nomFichier ?? string.Empty).ToLowerInvariant();
            return extension == ".exe" || extension == ".bat" || extension == ".cmd";
        }

        private string _getNomFichierDeclaration()
        {
            return Path.Combine(_tmpReportFolder, _tmpFileName + ".dsn");
        }

        private string _getNomFichierRapport()
        {
            return Path.Combine(_tmpReportFolder, _tmpFileName + "_BILAN.xml");
        }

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

        private void _process_ErrorOutputHandler(UbiProcess sender, string line)
        {
            UbiLog.Debug(line);
        }

        private bool _writeDSN(string fluxDSN)
        {
            try
            {
                Directory.CreateDirectory(_tmpReportFolder);
                // The declaration is written in ISO-8859-1, as it is sent.
                using (TextWriter textWriter = new StreamWriter(_getNomFichierDeclaration(), false, Encoding.GetEncoding("ISO-8859-1")))
                {
                    textWriter.Write(fluxDSN);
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
        /// Counts the report's anomalies the way the report window does: every envoi and
        /// declaration anomaly, blocking when its category is "bloquant".
        /// </summary>
        private void _loadNbErreurs()
        {
            NbTotalErreurs = 0;
            NbErreursNonBloquante = 0;
            foreach (XmlNode anomalie in _xmlDSNBilan.SelectNodes("//envoi/envoi_anomalie | //declaration/declaration_anomalie"))
            {
                NbTotalErreurs++;
                XmlNode categorie = anomalie.SelectSingleNode("description/categorie");
                if (categorie == null || categorie.InnerText != "bloquant")
                {
                    NbErreursNonBloquante++;
                }
            }
        }

        /// <summary>
        /// Runs the program on the declaration written in the temporary folder and reads the report
        /// it writes; returns the program's exit code, -1 when it could not run.
        /// </summary>
        private int _lanceOutil(string flux, string exe, string arguments)
        {
            int retour = -1;
            _xmlDSNBilan = null;
            try
            {
                if (string.IsNullOrEmpty(flux) || !_writeDSN(flux))
                {
                    UbiLog.Debug("Le fichier DSN est vide ou n'a pu être enregistré. Lancement du contrôle abandonné.");
                    return retour;
                }

                UbiProcess monProc = new UbiProcess();
                monProc.ProvideLogs = false;
                monProc.StartInfo.UseShellExecute = false;
                monProc.StartInfo.CreateNoWindow = true;
                monProc.StartInfo.FileName = exe;
                monProc.StartInfo.WorkingDirectory = _tmpReportFolder;
                monProc.StartInfo.Arguments = arguments;
                monProc.ErrorOutput += _process_ErrorOutputHandler;
                monProc.Start();
                monProc.WaitForExit();
                retour = monProc.ExitCode;

                if (File.Exists(_getNomFichierRapport()))
                {
                    _xmlDSNBilan = (XmlDocument)UbiFile.LoadXmlDocument(_getNomFichierRapport()).Clone();
                }
                else
                {
                    UbiLog.Debug("Bilan XML introuvable (" + _getNomFichierRapport() + ")");
                }
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
            }
            finally
            {
                _deleteTmpReportFolder();
            }
            return retour;
        }

        /// <summary>
        /// DSN-Val: true when the report holds no anomaly.
        /// </summary>
        public bool ControlerFlux(string flux, VersionDSN version)
        {
            _lanceOutil(flux, _getCTLExe(version.ToString()), "\"" + _getNomFichierDeclaration() + "\" \"" + _getNomFichierRapport() + "\"");
            if (_xmlDSNBilan == null)
            {
                return false;
            }
            _loadNbErreurs();
            return NbTotalErreurs == 0;
        }

        /// <summary>
        /// DSN-FPOC with the folder of the organisations' parameter sheets; returns the tool's exit
        /// code (31, 41, 42, 43, 91, 99 are its errors).
        /// </summary>
        public int ControlerFluxFPOC(string flux, string cheminRepFicheParam, VersionDSN version)
        {
            return _lanceOutil(flux, _getFPOCExe(), "\"" + _getNomFichierDeclaration() + "\" \"" + cheminRepFicheParam + "\" \"" + _getNomFichierRapport() + "\"");
        }

        public bool EControlerFluxAvecRapport(PaieForm form, IPaieMainManager mainManager, IDSNAncetre dsn, Blocage blocage, string flux, VersionDSN version, bool pasrau)
        {
            return _eControler(form, mainManager, dsn, blocage, flux, version, pasrau, null);
        }

        public bool EControlerFluxAvecRapport(PaieForm form, IPaieMainManager mainManager, DSNPaieManager dsnPaieManager, Blocage blocage, string flux, VersionDSN version, bool pasrau, List<RubriqueDonnee> rubriqueAvertissements)
        {
            return _eControler(form, mainManager, dsnPaieManager.Dsn.DSNStockee, blocage, flux, version, pasrau, rubriqueAvertissements);
        }

        /// <summary>
        /// eContrôles: the report comes back from the control service; with a report list given,
        /// it is kept there under the declaration's id.
        /// </summary>
        private bool _eControler(PaieForm form, IPaieMainManager mainManager, IDSNAncetre dsn, Blocage blocage, string flux, VersionDSN version, bool pasrau, List<RubriqueDonnee> rubriqueAvertissements)
        {
            string rapport = PaieAppelsMainManagerHelper.DSN.EControlerDSN(form, mainManager, flux, version.ToString(), true, pasrau, blocage);
            if (string.IsNullOrEmpty(rapport))
            {
                return false;
            }

            try
            {
                _xmlDSNBilan = new XmlDocument();
                _xmlDSNBilan.LoadXml(rapport);
            }
            catch (XmlException e)
            {
                UbiLog.Exception(e);
                _xmlDSNBilan = null;
                return false;
            }

            _loadNbErreurs();
            if (_rapportsParDSN != null)
            {
                _rapportsParDSN[dsn.InstanceId] = new DSNCTLDatas(_xmlDSNBilan, rubriqueAvertissements);
            }
            return true;
        }

        public void AfficheErreurs(PaieForm formOwner, IDSNAncetre dsn, DSNPaieManager dsnPaieManager, Blocage blocage, bool pasrau,
            ListeRubriquesBases listeRubriques, TypeControle typeControle, List<RubriqueDonnee> rubriqueAvertissements, DSNCtlFluxItemId ctlFlux)
        {
            // From the wizard the report is a single shared non-modal window that is reused and
            // refreshed; otherwise a new modal window is shown each time.
            if (formOwner is AssistantDSN)
            {
                if (_ctlReport == null)
                {
                    _ctlReport = new DSN_CTLReport(_xmlDSNBilan, _rapportsParDSN, true, true, this, dsn, dsnPaieManager, formOwner, formOwner.PaieOwnerForm, blocage, pasrau, listeRubriques, typeControle, rubriqueAvertissements, ctlFlux);
                    _ctlReport.Show(); // non-modal
                }
                else
                {
                    _ctlReport.TypeControle = typeControle;
                    _ctlReport.CtlFlux = ctlFlux;
                    _ctlReport.InitDsnBilan(_xmlDSNBilan, _rapportsParDSN, this, dsn, rubriqueAvertissements);
                    if (_ctlReport.WindowState == FormWindowState.Minimized)
                    {
                        _ctlReport.WindowState = FormWindowState.Normal;
                    }
                    _ctlReport.BringToFront();
                }
            }
            else
            {
                using (DSN_CTLReport frm = new DSN_CTLReport(_xmlDSNBilan, _rapportsParDSN, true, false, this, dsn, dsnPaieManager, formOwner, formOwner, blocage, pasrau, listeRubriques, typeControle, rubriqueAvertissements, ctlFlux))
                {
                    frm.ShowDialog(); // modal par défaut
                }
            }
        }

        public static void FermeFormErreurs()
        {
            if (_ctlReport == null)
                return;
            _ctlReport.Close();
        }

        public void DialogueErreursFermee()
        {
            _ctlReport = null;
        }

        /// <summary>
        /// Order: client settings, then the sct.config key.
        /// </summary>
        private static string _getDSNCTLSetting()
        {
            string dsnCtl = ClientSettings.Instance.CheminDSNCTL;
            if (string.IsNullOrEmpty(dsnCtl))
            {
                dsnCtl = SctConfiguration.GetStringValue("DSN-CTL", null);
            }
            return dsnCtl;
        }

        /// <summary>
        /// The setting names the program itself, or its folder (default: the DSN-CTL folder of
        /// the 32-bit program files) holding DSN-CTL-&lt;version&gt;.exe.
        /// </summary>
        private static string _getCTLExe(string version)
        {
            string chemin = _getDSNCTLSetting();
            if (!string.IsNullOrEmpty(chemin) && EstFichierCommandeDSNCTL(chemin))
            {
                return chemin;
            }
            if (string.IsNullOrEmpty(chemin))
            {
                chemin = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "DSN-CTL");
            }
            return Path.Combine(chemin, "DSN-CTL-" + version + ".exe");
        }

        /// <summary>
        /// The FPOC setting names the program itself or its folder holding DSN-FPOC.exe; null when
        /// not set.
        /// </summary>
        private static string _getFPOCExe()
        {
            string chemin = ClientSettings.Instance.CheminOutilControlFPOC;
            if (string.IsNullOrEmpty(chemin) || EstFichierCommandeDSNCTL(chemin))
            {
                return chemin;
            }
            return Path.Combine(chemin, "DSN-FPOC.exe");
        }
    }
}
