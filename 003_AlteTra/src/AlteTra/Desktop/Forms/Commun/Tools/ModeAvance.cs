/*
 * Backs an advanced-settings dialog in which several options are switched on by the presence of
 * marker files in the application's base directory: checking a box creates the file, unchecking
 * deletes it, and the static properties report a flag as on only while its file exists. Other
 * options are written straight to PaieSettings or UpdateSettings on each toggle, with no
 * confirmation step. The constructor reads the current flags to set the checkboxes and hides
 * controls that do not apply to the current mode or database engine. Buttons gather today's log
 * files into a zip, sort a DADSU or DSN text file into a sibling .bis file, and run a database
 * extraction on SQL Server.
 */
#region Usings

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Sage.Common.Tools.Configuration;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.SourceTxt;
using AlteTra.CalculsDADSU.SourceTxt.DSN;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.SageUpdate;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.Declarations;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;
using Valdera.Kernel.IO;

#endregion Usings

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class ModeAvance : PaieFicheModale
    {
        /// <summary>
        /// Created on the first click of the options button and kept for the life of the form, so
        /// the choices persist across later DADSU sorts; while it is still null, DADSU sorting uses
        /// no truncation and no filter.
        /// </summary>
        TriOptions _triOptions;

        /// <summary>
        /// Chains to the public constructor with a null owner.
        /// </summary>
        private ModeAvance() : this(null) { }

        public ModeAvance(PaieForm owner)
            : base(TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            ShowHeader = false;
            Title = "Mode avancé";

            // Gestion réparation
            _ckActiverReparation.Checked = ReparationActivee;

            // Gestion traces (SCT)
            _ckActiverTraces.Checked = TracesActivees;
            // The copy button is only usable while the trace marker file exists; the trace handler
            // re-applies this after every toggle.
            _btCopierTraces.Enabled = TracesActivees;

            // Gestion déblocage réseau
            if (DeclarationsHelper.EstModeProxy(CurrentPaieMainManager) == false)
                _ckDeblocageReseau.Visible = false; // Cacher le déblocage réseau si LOCAL
            else
                _ckDeblocageReseau.Checked = PaieSettings.Autorise_DeblocageReseau;

            //Gestion de la désactivation des mises à jour automatique
            if (PaieSettings.Autorise_SageUpdate)
                _ckDesactiverMisesAJour.Checked = UpdateSettings.Instance.GetAutoUpdateNeverAsk();
            else
                _ckDesactiverMisesAJour.Visible = false;

            // Extraction base
            if (PaieDesktopManager.TypeSGBD != TypeSGBD.MSSQLServer)
            {
                // The separator panel, both explanatory labels and the button are hidden together,
                // so the extraction block disappears as a whole on any engine other than SQL
                // Server.
                _pnExtraction.Visible = false;
                _lbDuplicationBase.Visible = false;
                _lbDuplicationBase2.Visible = false;
                _btDupliquerBase.Visible = false;
            }

            // Gestion du tri
            _btTrierDADSU.Visible = _triActive;
            // All three sort controls depend on the Tri.txt marker, so sorting stays hidden unless
            // that file is present in the base directory.
            _btTrierDSN.Visible = _triActive;
            _btTriOptions.Visible = _triActive;
        }

        #region Options de tri

        /// <summary>
        /// Recomputed on every read from the base directory; nothing is cached, so creating or
        /// deleting the file from outside takes effect the next time the flag is read.
        /// </summary>
        private static string _fichierTri { get { return AppDomain.CurrentDomain.BaseDirectory + "\\Tri.txt"; } }
        private static bool _triActive { get { return File.Exists(_fichierTri); } }

        #endregion

        #region Réparation

        private static string _fichierReparation { get { return AppDomain.CurrentDomain.BaseDirectory + "\\Reparation.txt"; } }
        /// <summary>
        /// Public so other code can test the repair flag without opening this form; it is true
        /// exactly while Reparation.txt exists.
        /// </summary>
        public static bool ReparationActivee { get { return File.Exists(_fichierReparation); } }

        #endregion

        #region Traces

        private static string _fichierTraces { get { return AppDomain.CurrentDomain.BaseDirectory + "\\DebugCnx.txt"; } }
        public static bool TracesActivees { get { return File.Exists(_fichierTraces); } }

        private static string _fichierImportPaie { get { return AppDomain.CurrentDomain.BaseDirectory + "\\ImportPaie.txt"; } }

        public static bool ImportPaieActive
        {
            // Reports true while ImportPaie.txt exists; no control on this form creates or deletes
            // that file.
            get { return File.Exists(_fichierImportPaie); }
        }

        private void _ckActiverTraces_CheckedChanged(object sender, EventArgs e)
        {
            if (_ckActiverTraces.Checked == true)
            {
                // Activation des traces
                if (TracesActivees == false)
                {
                    // The file is created empty and its writer is disposed at once; only the
                    // file's existence matters, not its content.
                    using (File.CreateText(_fichierTraces))
                    { }
                }
            }
            else
            {
                // Désactivation des traces
                File.Delete(_fichierTraces);
            }

            // Read back from disk rather than from the checkbox, so the button follows whether the
            // marker file really exists after the create or delete.
            _btCopierTraces.Enabled = TracesActivees;
            return;
        }

        /// <summary>
        /// Unlike the marker-file paths, no separator is added here before the folder name.
        /// </summary>
        private static string _repertoireTraces { get { return AppDomain.CurrentDomain.BaseDirectory + "TmpTraces"; } }

        /// <summary>
        /// Evaluated on each access from the current date, so every use within one click normally
        /// yields the same day-stamped zip name, and a second export on the same day replaces the
        /// earlier zip.
        /// </summary>
        private static string _fichierZip { get { return _repertoireTraces + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + ".zip"; } }

        private void _copieLogs(string origine, string destination)
        {
            #region Constitution du chemin

            // Logs are looked up under the common application data folder, in origine\log\
            // followed by a year-month subfolder for the current month.
            string repOrigine = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            repOrigine = repOrigine + @"\" + origine + @"\log\" + DateTime.Now.ToString("yyyy-MM") + @"\";
            // The wildcard keeps only files whose names begin with today's year-month-day stamp,
            // so logs from earlier days of the month are not copied.
            string nomFichier = DateTime.Now.ToString("yyyy-MM-dd") + "*.*";

            #endregion Constitution du chemin

            #region Copie

            // A product whose log folder is absent is skipped silently, leaving its destination
            // subfolder empty rather than failing the whole export.
            if (Directory.Exists(repOrigine) == false)
                return;

            DirectoryInfo dir = new DirectoryInfo(repOrigine);
            // The overwrite flag set to true lets a file already present in the destination be
            // replaced instead of raising an error.
            foreach (FileInfo file in dir.GetFiles(nomFichier))
                File.Copy(file.FullName, destination + @"\" + file.Name, true);

            #endregion Copie
        }

        private void _btCopierTraces_Click(object sender, EventArgs e)
        {
            // Flushes buffered log entries to disk first, so today's log files copied below
            // include the most recent records.
            HelperSystemConfig.FlushLog4NetBuffers();

            // Création du répertoire s'il n'existe pas
            if (Directory.Exists(_repertoireTraces) == false)
                Directory.CreateDirectory(_repertoireTraces);

            // Recherche d'un répertoire temporaire non existant
            string destination = _repertoireTraces + @"\tmp" + DateTime.Now.ToString("yyyy-MM-dd");
            // Any leftover temporary folder from an earlier export the same day is removed with
            // its contents, so the zip holds only this run's copies.
            if (Directory.Exists(destination))
                Directory.Delete(destination, true);
            Directory.CreateDirectory(destination);

            // Recherche Repertoire DS
            string tmpDestDS = destination + @"\DS";
            Directory.CreateDirectory(tmpDestDS);
            // The DS log folder name comes from configuration, falling back to the default path
            // given here when the key is absent.
            _copieLogs(SctConfiguration.GetStringValue("Application.DataFolder", @"Sage\DeclarationsSociales"), tmpDestDS);

            // Repertoire COM
            string tmpDestCOM = destination + @"\COM";
            Directory.CreateDirectory(tmpDestCOM);
            _copieLogs(@"Sage\Generic Application", tmpDestCOM);

            // Repertoire Service
            string tmpDestSRV = destination + @"\SERVICE";
            Directory.CreateDirectory(tmpDestSRV);
            _copieLogs(@"Sage\DeclarationsSociales_Service", tmpDestSRV);

            // Zip du répertoire
            if (File.Exists(_fichierZip))
                File.Delete(_fichierZip);

#pragma warning disable CS0618 // Le type ou le membre est obsolète
            // Zips the whole temporary tree, with its DS, COM and SERVICE subfolders, into the
            // dated zip; any existing zip of that name was deleted just above.
            UbiIO.CreateZipFile(destination, _fichierZip);
#pragma warning restore CS0618 // Le type ou le membre est obsolète
            // The temporary copies are removed once zipped, leaving only the zip in TmpTraces.
            Directory.Delete(destination, true);

            PaieMessageBoxHelper.PaieMessageBox(this, "Un fichier compressé " + _fichierZip + " qui contient les traces d'exécution des informations de " +
                "diagnostic a été généré.\r\n\r\nL'explorateur windows va maintenant s'ouvrir, merci de transmettre ce dossier à notre assistance.");
            // Opens the folder holding the zip, which is TmpTraces under the base directory.
            Process.Start("explorer.exe", Path.GetDirectoryName(_fichierZip));
        }

        #endregion Traces

        #region Réparation

        /// <summary>
        /// Mirrors the trace handler: creates Reparation.txt when checked and deletes it when
        /// unchecked; File.Delete does not throw when the file is already absent.
        /// </summary>
        private void _ckActiverReparation_CheckedChanged(object sender, EventArgs e)
        {
            if (_ckActiverReparation.Checked == true)
            {
                // Activation du mode réparation
                if (ReparationActivee == false)
                {
                    using (File.CreateText(_fichierReparation))
                    { }
                }
            }
            else
            {
                // Désactivation du mode réparation
                File.Delete(_fichierReparation);
            }
        }

        #endregion Réparation

        #region Trier

        private void _btTrierDADSU_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Fichier texte (*.txt)|*.txt";
            f.RestoreDirectory = true;
            if (HelperFileDialog.OpenFileShowDialog(f, this) == DialogResult.OK)
            {
                // The output goes beside the input with the extension replaced, so a chosen file
                // "decl.txt" produces "decl.bis" in the same folder, overwriting nothing else.
                string nouveauFichier = Path.Combine(Path.GetDirectoryName(f.FileName), Path.GetFileNameWithoutExtension(f.FileName) + ".bis");
                using (DADSUStreamReader stream = new DADSUStreamReader(f.FileName))
                {
                    DADSUTxtManager txtManager = new DADSUTxtManager();
                    string tri = null;
                    txtManager.Charger(stream, true);
                    if (_triOptions != null)
                    {
                        // Picks the filtered-rubric list that matches the loaded file's version;
                        // V01X06 to V01X11 have their own lists, and any other version falls
                        // through to the V01X12 list.
                        if (txtManager.Dadsu.Version == VersionDADSU_Cahier.V01X06)
                            tri = txtManager.Trier(_triOptions.TronquerMontants, _triOptions.RubriquesFiltreesV01X06);
                        else if (txtManager.Dadsu.Version == VersionDADSU_Cahier.V01X07)
                            tri = txtManager.Trier(_triOptions.TronquerMontants, _triOptions.RubriquesFiltreesV01X07);
                        else if (txtManager.Dadsu.Version == VersionDADSU_Cahier.V01X08)
                            tri = txtManager.Trier(_triOptions.TronquerMontants, _triOptions.RubriquesFiltreesV01X08);
                        else if (txtManager.Dadsu.Version == VersionDADSU_Cahier.V01X09)
                            tri = txtManager.Trier(_triOptions.TronquerMontants, _triOptions.RubriquesFiltreesV01X09);
                        else if (txtManager.Dadsu.Version == VersionDADSU_Cahier.V01X10)
                            tri = txtManager.Trier(_triOptions.TronquerMontants, _triOptions.RubriquesFiltreesV01X10);
                        else if (txtManager.Dadsu.Version == VersionDADSU_Cahier.V01X11)
                            tri = txtManager.Trier(_triOptions.TronquerMontants, _triOptions.RubriquesFiltreesV01X11);
                        else
                            tri = txtManager.Trier(_triOptions.TronquerMontants, _triOptions.RubriquesFiltreesV01X12);
                    }
                    else
                        tri = txtManager.Trier(false, null);
                    using (DADSUStreamWriter writer = new DADSUStreamWriter(nouveauFichier))
                    {
                        // The sorted text is written in full once the reader has finished loading,
                        // inside the reader's using block.
                        writer.Write(tri);
                        writer.Close();
                    }
                }
                PaieMessageBoxHelper.PaieMessageBox(this, "Tri terminé -> fichier *.bis généré");
            }
        }

        private void _btTrierDSN_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Fichier texte (*.txt)|*.txt";
            f.RestoreDirectory = true;
            if (HelperFileDialog.OpenFileShowDialog(f, this) == DialogResult.OK)
            {
                string nouveauFichier = Path.Combine(Path.GetDirectoryName(f.FileName), Path.GetFileNameWithoutExtension(f.FileName) + ".bis");
                using (DADSUStreamReader stream = new DADSUStreamReader(f.FileName))
                {
                    DSNTxtManager txtManager = new DSNTxtManager();
                    string tri = null;
                    txtManager.Charger(stream, true);
                    // DSN sorting always runs without truncation or filtering; the options set
                    // through the options button apply only to DADSU.
                    tri = txtManager.Trier(false, null);
                    using (DADSUStreamWriter writer = new DADSUStreamWriter(nouveauFichier))
                    {
                        writer.Write(tri);
                        writer.Close();
                    }
                }
                PaieMessageBoxHelper.PaieMessageBox(this, "Tri terminé -> fichier *.bis généré");
            }
        }

        #endregion Trier

        #region Déblocage réseau

        private void _ckDeblocageReseau_CheckedChanged(object sender, EventArgs e)
        {
            // Written straight to the settings on every toggle, with no separate save step.
            PaieSettings.Autorise_DeblocageReseau = _ckDeblocageReseau.Checked;
        }

        #endregion Déblocage réseau

        private void _btTriOptions_Click(object sender, EventArgs e)
        {
            if (_triOptions == null)
                _triOptions = new TriOptions();
            // Shown modally; the same instance is reused, so values entered earlier are still
            // shown the next time.
            _triOptions.ShowDialog(this);
        }

        private void _btDupliquerBase_Click(object sender, EventArgs e)
        {
            // Rechecked here even though the button is hidden on other engines.
            if (PaieDesktopManager.TypeSGBD == TypeSGBD.MSSQLServer)
            {
                // Test si connexion unique
                var maBase = (CurrentPaieMainManager as AlteTra.Velnefen.Main.PaieMainManagerObject).PaieOrchestraBaseSociete;
                // NbConnexions is only read for a non-null base; a null base falls through to the
                // check below. More than one connection blocks the extraction; exactly one is
                // taken to be the current session.
                if (maBase != null && maBase.NbConnexions > 1)
                {
                    // A warning is shown and no extraction is attempted.
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Traitement impossible : Des utilisateurs sont connectés à ce dossier.");
                }
                else
                {
                    // When no base is found, the click does nothing and shows no message.
                    if (maBase != null)
                    {
                        string mdp = null;
                        string nomDossier = null;
                        UbiErrorContainer errContainer = new UbiErrorContainer();
                        // DuplicationBase fills the folder name and password through its ref
                        // parameters and reports problems into errContainer; its boolean result
                        // only decides whether the two information lines are added.
                        if ((CurrentPaieMainManager as AlteTra.Velnefen.Main.PaieMainManagerObject).PaieOrchestraMainManager.AdministrationManager.DuplicationBase(maBase, errContainer, ref mdp, ref nomDossier))
                        {
                            // Résultat : ajout d'un rapport d'information
                            errContainer.AddInformation("Base dupliquée : " + nomDossier);
                            // The password is written into the report so the user can read it from
                            // the dialog.
                            errContainer.AddInformation("Mot de passe   : " + mdp);
                        }
                        // Affichage du rapport
                        var schemasToShow = new[] { UbiError.SeverityEnum.Information };
                        // The report is shown whether or not duplication succeeded, passing only
                        // the Information severity in the list given to the page.
                        PaieErreursPage.ShowModal(@"Extraction de base...", errContainer, schemasToShow, this, @"Rapport : Extraction de base...");
                    }
                }
            }
        }

        private void _ckDesactiverMisesAJour_CheckedChanged(object sender, EventArgs e)
        {
            // Stored on every toggle, like the network-unblocking setting; this checkbox is only
            // visible when Autorise_SageUpdate is set.
            UpdateSettings.Instance.SetAutoUpdateNeverAsk(_ckDesactiverMisesAJour.Checked);
        }
    }
}
