/*
 * A modal payroll form that exports DSN declarations, or PASRAU ones when opened in that mode, for
 * a chosen month range and set of establishments, and packs them into a zip. On load, every
 * establishment is checked and the last destination is restored from the saved layout. The
 * establishment list is filtered so that only those whose monthly DSN type fits the current mode
 * remain. On OK, the input is validated and a temporary folder is rebuilt with one subfolder per
 * month. The checked establishment ids and an empty result list are then published through static
 * fields before MigrationCielCloud.ExporterDSN runs, and the result list is read back afterwards
 * to build the report. Finally the folder is zipped to the destination (online, the zip is wrapped
 * in a second zip at the chosen file path), and the destination is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using FicheType = AlteTra.Desktop.Forms.Tools.Templates.PaieFiche.TypeFiche;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using UDate = Valdera.Kernel.DateTime;
using UbiIO = Valdera.Kernel.IO;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal class ExportDSN : PaieFiche
    {
        #region Constantes

        /// <summary>
        /// Key of the last destination path in the form's saved layout dictionary; OnLoad reads it
        /// and a successful export writes it.
        /// </summary>
        internal const string CheminRepertoireExportDsn = "RepertoireExportDsn";

        #endregion

        #region Champs

        /// <summary>
        /// Filled by UserSettingsHelper.LoadFormLayout in OnLoad; while it is null, the destination
        /// is neither restored nor saved.
        /// </summary>
        Dictionary<string, object> dicLayout;

        /// <summary>
        /// Static and set by each constructor call, so it holds the mode of the latest form opened;
        /// it drives both the establishment filter and the zip name prefix.
        /// </summary>
        public static bool IsPASRAU;

        /// <summary>
        /// Replaced on every export with the InstanceId of each checked establishment, before
        /// ExporterDSN is called.
        /// </summary>
        public static UbiList<Guid> listEtabGuidExport;
        /// <summary>
        /// Reset to an empty list before ExporterDSN; each string it holds afterwards becomes one
        /// line of the final report.
        /// </summary>
        public static UbiList<string> listFichiersGeneres;

        #endregion

        #region Propriétés

        /// <summary>
        /// Online mode makes the destination a .zip file path picked with a SaveFileDialog instead
        /// of a folder, and moves the work folder under the system temp path.
        /// </summary>
        static bool _isOnline;
        /// <summary>
        /// Concatenated into the zip file name; this class never assigns it, and a null value adds
        /// nothing, which leaves two consecutive underscores in the name.
        /// </summary>
        public static string raisonSocialeDossier = null;

        /// <summary>
        /// Folder that receives the final zip: the text box value offline, or the folder part of
        /// the chosen file path online.
        /// </summary>
        public static string _repertoireFichierDSN_Migration = null;
        /// <summary>
        /// Work folder that gets zipped, exposed through GetInfosMigrationCiel; online, after
        /// zipping it is rewritten to its own parent folder.
        /// </summary>
        public static string _repertoireTempExport = null;

        #endregion

        #region Constructeur

        private ExportDSN(PaieForm owner, bool isParau)
            : base(FicheType.OKAnnuler, owner)
        {
            // Statics are set before InitializeComponent so that they are already in place when
            // the controls are built.
            IsPASRAU = isParau;
            _isOnline = AlteTra.HelperSystem.Model.HelperSystemConfig.IsDsOnline;

            InitializeComponent();
            // Hooked after InitializeComponent because the combo box exists only from then on.
            _cbEtablissementsExport.FiltreDataSourceMethod = _filtreEtablissementsNePasDeclarer;

            // Paramétrage Fiche
            Titre = "Export DSN";
            Title = "Déclarations Sociales";
            BtOK.CustomText = "Exporter DSN";
            BtOK.Click += BtOk_Click;
        }

        #endregion

        #region Surcharge

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Checks every establishment that survived the filter, so by default the export covers
            // all of them.
            _cbEtablissementsExport.CheckAll();

            // Passed by ref so the helper can assign the dictionary.
            UserSettingsHelper.LoadFormLayout(UserSettingsDocument, GetTypeFormExportDSN(), ref dicLayout);

            if (dicLayout != null)
            {
                if (dicLayout.ContainsKey(CheminRepertoireExportDsn))
                    _tbRepertoireExport.Text = dicLayout[CheminRepertoireExportDsn].ToString();
            }
        }

        /// <summary>
        /// Retourne la chaine du type de fomulaire
        /// </summary>
        /// <returns></returns>
        internal static string GetTypeFormExportDSN()
        {
            // The same key is used to load and to save the layout; changing it would lose the
            // previously saved destination.
            return "AlteTra.Desktop.Forms.Common.Tools.ExportDSN";
        }

        private void _filtreEtablissementsNePasDeclarer(object dataSource)
        {
            // A null data source leaves the list untouched.
            List<EtablissementBindingObject> etablissements = (List<EtablissementBindingObject>)dataSource;
            if (etablissements != null)
            {
                // Walks backwards so that removing an item does not shift items not yet visited.
                // In PASRAU mode only NeantPASRAU and NormalPASRAU are kept; otherwise only Normal
                // and Neant are kept.
                for (int i = etablissements.Count - 1; i >= 0; i--)
                {
                    EtablissementBindingObject binding = etablissements[i];
                    TypeDeclarationDSNEtablissement typeEtablissement = DSNPaieHelper.GetEtablissementTypeDSNMensuelle(binding.EtablissementInstance, CurrentPaieMainManager);

                    bool isNonDeclarationEtab = typeEtablissement == TypeDeclarationDSNEtablissement.NePasDeclarer;
                    bool isExluEtab = IsPASRAU && !(typeEtablissement == TypeDeclarationDSNEtablissement.NeantPASRAU || typeEtablissement == TypeDeclarationDSNEtablissement.NormalPASRAU)
                        || (!IsPASRAU && typeEtablissement != TypeDeclarationDSNEtablissement.Normal && typeEtablissement != TypeDeclarationDSNEtablissement.Neant);
                    if (isExluEtab || isNonDeclarationEtab)
                    {
                        etablissements.Remove(binding);
                    }
                }
            }
        }

        public static void GetInfosMigrationCiel(ref string pathMigration, ref string periodeDSN)
        {
            // Both ref arguments are overwritten whatever they held; the period is the current
            // time in the sortable "s" pattern.
            pathMigration = _repertoireTempExport;
            periodeDSN = DateTime.Now.ToString("s");
        }

        #endregion Surcharge

        #region Evenement

        #region Bouton

        private void BtOk_Click(object sender, EventArgs e)
        {
            // Checks run in order: destination, both dates, start not after end, checked items not
            // null. Each failure shows its message and stops the export.
            if (!string.IsNullOrEmpty(_tbRepertoireExport.Text))
            {
                if (!string.IsNullOrEmpty(_dpDateDebutExport.Text) && !string.IsNullOrEmpty(_dpDateFinExport.Text))
                {
                    UDate.UbiDate dateDebut = UDate.UbiDate.FromNullableDateTime(_dpDateDebutExport.Value);
                    UDate.UbiDate dateFin = UDate.UbiDate.FromNullableDateTime(_dpDateFinExport.Value);
                    if (dateDebut <= dateFin)
                    {
                        if (_cbEtablissementsExport.CheckedItems != null)
                        {
                            string noNameFile = null;
                            // Built by plain concatenation, so it relies on BaseDirectory ending
                            // with a separator.
                            _repertoireTempExport = AppDomain.CurrentDomain.BaseDirectory + "TmpExport";
                            _repertoireFichierDSN_Migration = _tbRepertoireExport.Text;

                            if (_isOnline)
                            {
                                _repertoireTempExport = Path.GetTempPath() + "TmpExport";
                                // Splits the chosen file path at its last backslash:
                                // "C:\Exports\dsn.zip" gives noNameFile "dsn.zip" and destination
                                // folder "C:\Exports".
                                noNameFile = _repertoireFichierDSN_Migration.Substring(_repertoireFichierDSN_Migration.LastIndexOf("\\")).Remove(0, 1);
                                _repertoireFichierDSN_Migration = _repertoireFichierDSN_Migration.Substring(0, _repertoireFichierDSN_Migration.LastIndexOf("\\"));
                            }

                            // Removes leftovers from an earlier run so that only this run's files
                            // end up in the zip.
                            if (Directory.Exists(_repertoireTempExport))
                                Directory.Delete(_repertoireTempExport, true);

                            Directory.CreateDirectory(_repertoireTempExport);

                            UbiErrorContainer erreurs = new UbiErrorContainer();

                            // Création des repertoires
                            int numberMonth = dateDebut.Month;
                            int year = dateDebut.Year;
                            // Steps month by month from the first day of the start month while it
                            // is still on or before the end date, so the end month is included.
                            // Start month 11 with end month 2 of the next year creates 11-Y, 12-Y,
                            // 01-Y+1 and 02-Y+1.
                            UDate.UbiDate presiousDate = new UDate.UbiDate(year, numberMonth, 1);

                            while (presiousDate <= dateFin)
                            {
                                // The month is padded to two digits, giving folder names such as
                                // "03-" followed by the year.
                                string pathPeriode = Path.Combine(_repertoireTempExport, numberMonth.ToString().PadLeft(2, '0') + "-" + year.ToString());

                                if (Directory.Exists(pathPeriode))
                                    Directory.Delete(pathPeriode, true);

                                Directory.CreateDirectory(pathPeriode);

                                numberMonth += 1;
                                if (numberMonth > 12)
                                {
                                    numberMonth = 1;
                                    year += 1;
                                }

                                presiousDate = new UDate.UbiDate(year, numberMonth, 1);
                            }

                            // Replaced on each run so that ids and results from a previous export
                            // are not reused.
                            listEtabGuidExport = new UbiList<Guid>();
                            listFichiersGeneres = new UbiList<string>();

                            foreach (EtablissementBindingObject etab in _cbEtablissementsExport.CheckedItems)
                            {
                                listEtabGuidExport.Add(etab.InstanceId);
                            }

                            // The label uses unpadded month numbers, e.g. start month 3 and end
                            // month 5 give "3-Y_5-Y".
                            MigrationCielCloud migrationCiel = new MigrationCielCloud(this, _repertoireTempExport, null, 0, $"{_dpDateDebutExport.Value.Month}-{_dpDateDebutExport.Value.Year}_{_dpDateFinExport.Value.Month}-{_dpDateFinExport.Value.Year}");

                            migrationCiel.ExporterDSN();


                            #region Création du fichier .zip

                            string filePath = string.Empty;

                            // The leading backslash lets the name be appended to a folder path.
                            // Colons from the "s" timestamp are replaced with dashes because
                            // Windows file names cannot contain them.
                            if (IsPASRAU)
                                filePath = "\\PASRAU_" + raisonSocialeDossier + "_" + DateTime.Now.ToString("s").Replace(":", "-") + ".zip";
                            else
                                filePath = "\\DSN_" + raisonSocialeDossier + "_" + DateTime.Now.ToString("s").Replace(":", "-") + ".zip";

                            string pathGen = null;

                            if (!_isOnline)
                            {
                                // Substring(1) drops the leading backslash, since Path.Combine
                                // would treat a rooted second argument as the whole result.
                                filePath = Path.Combine(_repertoireFichierDSN_Migration, filePath.Substring(1));
                                UbiIO.UbiIO.CreateZipFile(_repertoireTempExport, filePath);
                                Directory.Delete(_repertoireTempExport, true);
                            }
                            else
                            {
                                // Online, the DSN zip is first written next to the work folder, in
                                // its parent folder, and the work folder is then deleted.
                                UbiIO.UbiIO.CreateZipFile(_repertoireTempExport, _repertoireTempExport.Substring(0, _repertoireTempExport.LastIndexOf("\\")) + filePath);
                                Directory.Delete(_repertoireTempExport, true);

                                _repertoireTempExport = _repertoireTempExport.Substring(0, _repertoireTempExport.LastIndexOf("\\"));
                                // Names a folder after the chosen file minus its last four
                                // characters (".zip"), so "dsn.zip" gives "dsn".
                                pathGen = _repertoireTempExport + "\\" + noNameFile.Substring(0, noNameFile.Length - 4);
                                Directory.CreateDirectory(pathGen);
                                // Directory.Move also moves files; the inner zip goes into that
                                // folder, which is then zipped to the user's path. The user
                                // therefore receives a zip that contains the DSN zip.
                                Directory.Move($"{_repertoireTempExport}{filePath}", $"{pathGen}\\{filePath.Substring(filePath.LastIndexOf("\\")).Remove(0, 1)}");

                                UbiIO.UbiIO.CreateZipFile(pathGen, _repertoireFichierDSN_Migration + "\\" + noNameFile);

                                Directory.Delete(pathGen, true);
                            }

                            #endregion Création du fichier .zip

                            #region Enregistrement chemin dernier enregistrement

                            // Reached only after the export and zipping, so a failed run saves
                            // nothing.
                            if (dicLayout != null)
                            {
                                if (dicLayout.ContainsKey(CheminRepertoireExportDsn))
                                    dicLayout[CheminRepertoireExportDsn] = _tbRepertoireExport.Text;
                                else
                                    dicLayout.Add(CheminRepertoireExportDsn, _tbRepertoireExport.Text);

                                UserSettingsHelper.SaveFormLayout(UserSettingsDocument, GetTypeFormExportDSN(), dicLayout);
                            }

                            #endregion Enregistrement chemin dernier enregistrement

                            #region MessagBox

                            // The report names the outer zip online and the direct zip offline,
                            // followed by one line per entry in listFichiersGeneres.
                            if (_isOnline)
                            {
                                erreurs.AddInformation("Un fichier compressé " + _repertoireFichierDSN_Migration + "\\" + noNameFile + " a été généré, il contient un fichier .zip des dsn suivantes :\r\n");
                            }
                            else
                            {
                                erreurs.AddInformation("Un fichier compressé " + filePath + " a été généré, il contient les dsn suivantes :\r\n");
                            }

                            foreach (string s in listFichiersGeneres)
                                erreurs.AddInformation(s);

                            if (!_isOnline)
                                erreurs.AddInformation("\r\nL'explorateur windows va maintenant s'ouvrir, bonne migration !");

                            // Shows only Information entries, the only kind added here.
                            PaieErreursPage.ShowModal("Export DSN", erreurs, new UbiError.SeverityEnum[] { UbiError.SeverityEnum.Information }, this, "Rapport : Export DSN...");

                            #endregion

                            // Offline, Explorer opens on the folder that holds the new zip.
                            if (!_isOnline)
                                System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(filePath));

                            return;
                        }
                        else
                        {
                            PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez choisir au moins un établissement pour exporter les dsn.");
                            return;
                        }
                    }
                    else
                    {
                        PaieMessageBoxHelper.PaieMessageBox(this, "Vous avez saisi une date de début d'export supérieure à la date de fin.");
                        return;
                    }
                }
                else
                {
                    PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez choisir une période valide pour exporter les dsn.");
                    return;
                }
            }
            else
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez choisir un répertoire de destination pour exporter les dsn.");
            }
        }

        #endregion Bouton

        #endregion Evenement

        #region Methodes

        #region Static

        private void _btRepertoireExport_Click(object sender, EventArgs e)
        {
            // Online, the user picks a target .zip file; offline, a folder.
            if (_isOnline)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.RestoreDirectory = true;
                dialog.Filter = "Fichier zip (*.zip)|*.zip";

                if (HelperFileDialog.SaveFileShowDialog(dialog, this) == DialogResult.OK)
                {
                    _tbRepertoireExport.Text = dialog.FileName;
                }
            }
            else
            {
                GetFolder(_tbRepertoireExport);
            }
        }

        private void GetFolder(PaieTextBox tb)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Preselects the current text only when it names an existing folder.
                if (Directory.Exists(tb.Text))
                    dialog.SelectedPath = tb.Text;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    tb.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Affiche la fiche modale.
        /// </summary>
        public static void AfficheModale(PaieForm owner, bool isPasrau)
        {
            // The constructor sets the static mode and online flag, and the whole export runs
            // inside BtOk_Click while the dialog is shown.
            using (ExportDSN fiche = new ExportDSN(owner, isPasrau))
            {
                if (fiche == null || fiche.IsDisposed) return;
                if (fiche.ShowDialog() == DialogResult.OK)
                {
                    Cursor oldCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                }
            }
        }

        #endregion Static

        #region Dispose

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal; the base class then
            // releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose

        #endregion Methodes

        #region Designer

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDSN));
            this._pnExportDSN = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSelectionDonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbExport = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbRepertoireExport = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._btRepertoireExport = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbPeriodeDebutExport = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbPeriodeFinExport = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpDateDebutExport = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateFinExport = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbEtablissementExport = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbEtablissementsExport = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsExport_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnFicheContainer.SuspendLayout();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnExportDSN.PnContenu.SuspendLayout();
            this._pnExportDSN.SuspendLayout();
            this._pnSelectionDonnees.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnExportDSN);
            this.PnFicheContainer.Size = new System.Drawing.Size(654, 152);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(674, 152);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 152);
            // 
            // _pnExportDSN
            // 
            this._pnExportDSN.Collapsable = false;
            this._pnExportDSN.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnExportDSN.Location = new System.Drawing.Point(1, 2);
            this._pnExportDSN.Name = "_pnActivitePartielle";
            // 
            // _pnExportDSN.PnContenu
            // 
            this._pnExportDSN.PnContenu.Controls.Add(this._pnSelectionDonnees);
            this._pnExportDSN.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnExportDSN.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnExportDSN.PnContenu.Name = "Contenu";
            this._pnExportDSN.PnContenu.Size = new System.Drawing.Size(651, 300);
            this._pnExportDSN.Size = new System.Drawing.Size(651, 170);
            this._pnExportDSN.TabIndex = 6;
            this._pnExportDSN.Titre = "L\'export des données permet de générer des fichiers au format txt.";
            // 
            // _pnSelectionDonnees
            // 
            this._pnSelectionDonnees.Location = new System.Drawing.Point(0, 0);
            this._pnSelectionDonnees.Name = "_pnSelectionDonnees";
            this._pnSelectionDonnees.Controls.Add(this._lbExport);
            this._pnSelectionDonnees.Controls.Add(this._tbRepertoireExport);
            this._pnSelectionDonnees.Controls.Add(this._btRepertoireExport);
            this._pnSelectionDonnees.Controls.Add(this._lbPeriodeDebutExport);
            this._pnSelectionDonnees.Controls.Add(this._lbPeriodeFinExport);
            this._pnSelectionDonnees.Controls.Add(this._dpDateDebutExport);
            this._pnSelectionDonnees.Controls.Add(this._dpDateFinExport);
            this._pnSelectionDonnees.Controls.Add(this._lbEtablissementExport);
            this._pnSelectionDonnees.Controls.Add(this._cbEtablissementsExport);
            this._pnSelectionDonnees.Size = new System.Drawing.Size(651, 170);
            this._pnSelectionDonnees.TabIndex = 2;
            // 
            // _lbExport
            // 
            this._lbExport.AutoEllipsis = true;
            this._lbExport.AutoSize = true;
            this._lbExport.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbExport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbExport.Location = new System.Drawing.Point(20, 23);
            this._lbExport.Name = "_lbExport";
            this._lbExport.Size = new System.Drawing.Size(270, 14);
            this._lbExport.TabIndex = 10;
            this._lbExport.Text = "Ces fichiers sont générés dans le répertoire suivant :";
            // 
            // _tbRepertoireExport
            // 
            this._tbRepertoireExport.DecimalKeepZero = false;
            this._tbRepertoireExport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRepertoireExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbRepertoireExport.Location = new System.Drawing.Point(320, 20);
            this._tbRepertoireExport.Name = "_tbRepertoireExport";
            this._tbRepertoireExport.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbRepertoireExport.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbRepertoireExport.Size = new System.Drawing.Size(268, 39);
            this._tbRepertoireExport.TabIndex = 11;
            this._tbRepertoireExport.TbAssocie = null;
            this._tbRepertoireExport.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _btRepertoireExport
            // 
            this._btRepertoireExport.ActionBindingSource = this.BindingSource;
            this._btRepertoireExport.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._btRepertoireExport.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this._btRepertoireExport.Location = new System.Drawing.Point(590, 20);
            this._btRepertoireExport.Name = "_btRepertoireExport";
            this._btRepertoireExport.Size = new System.Drawing.Size(23, 22);
            this._btRepertoireExport.TabIndex = 12;
            this._btRepertoireExport.Text = "...";
            this._btRepertoireExport.UseThemes = false;
            this._btRepertoireExport.Click += new System.EventHandler(this._btRepertoireExport_Click);
            // 
            // _lbPeriodeDebutExport
            // 
            this._lbPeriodeDebutExport.AutoEllipsis = true;
            this._lbPeriodeDebutExport.AutoSize = true;
            this._lbPeriodeDebutExport.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeDebutExport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeDebutExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeDebutExport.Location = new System.Drawing.Point(20, 68);
            this._lbPeriodeDebutExport.Name = "_lbPeriodeDebutExport";
            this._lbPeriodeDebutExport.Size = new System.Drawing.Size(290, 14);
            this._lbPeriodeDebutExport.TabIndex = 13;
            this._lbPeriodeDebutExport.Text = "Période de";
            // 
            // _dpDateDebutExport
            // 
            this._dpDateDebutExport.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateDebutExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateDebutExport.Location = new System.Drawing.Point(105, 65);
            this._dpDateDebutExport.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebutExport.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebutExport.Name = "_dpDateDebutExport";
            this._dpDateDebutExport.NullButtonText = "Aucune";
            this._dpDateDebutExport.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpDateDebutExport.Size = new System.Drawing.Size(90, 20);
            this._dpDateDebutExport.TabIndex = 14;
            this._dpDateDebutExport.TodayButtonText = "Aujourd\'hui";
            this._dpDateDebutExport.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbPeriodeFinExport
            // 
            this._lbPeriodeFinExport.AutoEllipsis = true;
            this._lbPeriodeFinExport.AutoSize = true;
            this._lbPeriodeFinExport.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeFinExport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeFinExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeFinExport.Location = new System.Drawing.Point(220, 68);
            this._lbPeriodeFinExport.Name = "_lbPeriodeFinExport";
            this._lbPeriodeFinExport.Size = new System.Drawing.Size(290, 14);
            this._lbPeriodeFinExport.TabIndex = 15;
            this._lbPeriodeFinExport.Text = "à";
            // 
            // _dpDateFinExport
            // 
            this._dpDateFinExport.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateFinExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateFinExport.Location = new System.Drawing.Point(245, 65);
            this._dpDateFinExport.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFinExport.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFinExport.Name = "_dpDateDebutExport";
            this._dpDateFinExport.NullButtonText = "Aucune";
            this._dpDateFinExport.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpDateFinExport.Size = new System.Drawing.Size(90, 20);
            this._dpDateFinExport.TabIndex = 16;
            this._dpDateFinExport.TodayButtonText = "Aujourd\'hui";
            this._dpDateFinExport.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbEtablissementExport
            // 
            this._lbEtablissementExport.AutoEllipsis = true;
            this._lbEtablissementExport.AutoSize = true;
            this._lbEtablissementExport.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementExport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementExport.Location = new System.Drawing.Point(20, 108);
            this._lbEtablissementExport.Name = "_lbEtablissementExport";
            this._lbEtablissementExport.Size = new System.Drawing.Size(290, 14);
            this._lbEtablissementExport.TabIndex = 17;
            this._lbEtablissementExport.Text = "Etablissement";
            // 
            // _cbEtablissementsExport
            // 
            this._cbEtablissementsExport.ButtonCancelText = "Annuler";
            this._cbEtablissementsExport.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsExport.Confidentialite = null;
            this._cbEtablissementsExport.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsExport.DataSourceExterne = null;
            _cbEtablissementsExport_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
            this._cbEtablissementsExport.DesignTimeLayout = _cbEtablissementsExport_DesignTimeLayout;
            this._cbEtablissementsExport.EnumDatasource = null;
            this._cbEtablissementsExport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsExport.Location = new System.Drawing.Point(120, 105);
            this._cbEtablissementsExport.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsExport.ParentForm = null;
            this._cbEtablissementsExport.SaveSettings = false;
            this._cbEtablissementsExport.Size = new System.Drawing.Size(215, 22);
            this._cbEtablissementsExport.TabIndex = 18;
            this._cbEtablissementsExport.ValueAsEnums = null;
            this._cbEtablissementsExport.ValuesDataMember = null;
            this._cbEtablissementsExport.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // ExportDSN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDSN";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnFicheContainer.ResumeLayout(false);
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnExportDSN.PnContenu.ResumeLayout(false);
            this._pnExportDSN.ResumeLayout(false);
            this._pnSelectionDonnees.ResumeLayout(false);
            this._pnSelectionDonnees.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Déclarations

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PaieCollapsiblePanel _pnExportDSN;
        private PaiePanelNew _pnSelectionDonnees;

        private PaieTextBox _tbRepertoireExport;
        private PaieLabelNew _lbExport;
        private PaieButton _btRepertoireExport;
        private PaieLabelNew _lbPeriodeDebutExport;
        private PaieLabelNew _lbPeriodeFinExport;
        private PaieCBDate _dpDateDebutExport;
        private PaieCBDate _dpDateFinExport;
        private PaieLabelNew _lbEtablissementExport;
        private PaieCheckedComboBox _cbEtablissementsExport;
        #endregion
    }
}
