/*
 * Shows every archived declaration in a grid and lets the user delete the checked ones inside a
 * transaction or export them as text files. RemplitListe builds DeclarationArchivee snapshots from
 * the declarations manager and binds them to the grid. It runs from the constructor, from the
 * button click and from the factory-modified handler, the last only while _canRefreshListe is
 * true. Deletion clears that flag and restores it in a finally block, which reloads the list once.
 * Export writes each declaration's flux into a chosen folder, or, when _isOnline is set, into a
 * temporary folder that is then zipped to the chosen file and removed.
 */
#region USING

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;

#endregion

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    /// <summary>
    /// Liste les déclarations archivées
    /// </summary>
    internal partial class DeclarationsArchivees : PaieFiche
    {
        #region DATA

        /// <summary>
        /// Gate checked by _refreshListe: while false, reloads requested through
        /// FactoryModifiedEventHandler are skipped rather than queued.
        /// </summary>
        private bool _canRefreshListe = true;

        /// <summary>
        /// Row object bound to the grid. The export and delete paths use only
        /// IdDeclarationArchivee, to fetch the full archive again, because the flux bytes are not
        /// kept here.
        /// </summary>
        private class DeclarationArchivee
        {
            /// <summary>
            /// Primary key passed to GetDeclarationArchiveByPK when a row is exported or deleted.
            /// </summary>
            public Guid IdDeclarationArchivee { get; }
            public UbiDate Datedeclaration { get; }
            public UbiDate DateArchive { get; }
            public UbiDate DateEnvoi { get; }
            public string Description { get; }
            public string DesignationObjetPaie { get; }
            /// <summary>
            /// Values are read once here, so the grid keeps showing them until RemplitListe builds
            /// new instances.
            /// </summary>
            public DeclarationArchivee(IDeclarationArchive declaration)
            {
                IdDeclarationArchivee = declaration.InstanceId;
                Datedeclaration = declaration.DateDeclaration;
                DateArchive = declaration.DateArchivage;
                DateEnvoi = declaration.DateEnvoi;
                Description = declaration.Description;
                DesignationObjetPaie = declaration.DesignationObjetPaie;
            }
        }

        /// <summary>
        /// Read from HelperSystemConfig.IsDsOnline in the constructor and only used by the export,
        /// to choose between a zip file and a plain folder.
        /// </summary>
        bool _isOnline;

        #endregion

        #region PROTECTED FUNCTION

        /// <summary>
        /// Each read adds CstDeclarationArchive.EntiteModel to the grid's factory list again, then
        /// returns an array holding just this grid.
        /// </summary>
        protected override PaieGrille[] GrillesRegisteredForProxies
        {
            get
            {
                _grilleDeclarationsArchivees.FactoriesRegisteredForProxies.Add(CstDeclarationArchive.EntiteModel);
                return new[] { _grilleDeclarationsArchivees };
            }
        }

        /// <summary>
        /// Signature matches _refreshListe so that Invoke can marshal the call onto the UI thread.
        /// The instance is created on the first cross-thread call and reused after that.
        /// </summary>
        private delegate void _synchroProxyDelegate(bool keepSelection);
        private _synchroProxyDelegate _synchroProxy;


        /// <summary>
        /// Turning the gate back on also reloads at once, which catches up on any refresh skipped
        /// while it was off.
        /// </summary>
        private void _activeRefresh()
        {
            _canRefreshListe = true;
            RemplitListe();
        }


        private void _desactiveRefresh()
        {
            _canRefreshListe = false;
        }

        /// <summary>
        /// The bool argument is ignored. It exists only to fit _synchroProxyDelegate.
        /// </summary>
        private void _refreshListe(bool bidon)
        {
            if (_canRefreshListe)
            {
                RemplitListe();
            }
        }

        /// <summary>
        /// The grid must be touched from the thread that created it. A call from another thread is
        /// therefore sent through Invoke, which waits for _refreshListe to finish on the UI thread.
        /// </summary>
        protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
        {
            // On a été appelé par des threads asynchrones
            if (InvokeRequired)
            {
                // On synchronise
                if (_synchroProxy == null)
                {
                    _synchroProxy = _refreshListe;
                }
                Invoke(_synchroProxy, true);
            }
            else
            {
                _refreshListe(true);
            }
        }
        #endregion

        #region PUBLIC FUNCTION

        /// <summary>
        /// Affiche la modale
        /// </summary>
        public static void AfficheModale(PaieForm owner)
        {
            // The using block disposes the form once the modal dialog has closed.
            using (DeclarationsArchivees frmSuiviPaieSalarie = new DeclarationsArchivees(owner))
            {
                if (frmSuiviPaieSalarie == null || frmSuiviPaieSalarie.IsDisposed)
                    return;
                frmSuiviPaieSalarie.ShowDialog();
            }
        }
        #endregion

        #region CONSTRUCTOR

        private DeclarationsArchivees() : this(null)
        { }

        /// <summary>
        /// InitializeComponent must run before any control is touched. InitialiseGrille must define
        /// the columns before RemplitListe binds the data. The employee-selection panel and its
        /// label stay hidden.
        /// </summary>
        private DeclarationsArchivees(PaieForm owner) : base(TypeFiche.CustomBtn, owner)
        {
            InitializeComponent();
            // The form opens at half of the main form width given by CstDesign.
            Width = CstDesign.DSN_MainFormWidth / 2;
            _pnSelectionSalarie.Visible = false;
            _lbSelectionSalarie.Visible = false;
            Titre = "Déclarations archivées";
            this.Title = "Déclarations sociales";

            _grilleDeclarationsArchivees.DataSource = null;

            InitialiseGrille();
            RemplitListe();
            _isOnline = HelperSystemConfig.IsDsOnline;
        }

        /// <summary>
        /// Adds two extra buttons: "Fermer" closes the form and "Enregister sous..." starts the
        /// export of the checked rows.
        /// </summary>
        public override List<PaieButton> GetFreeButtons()
        {
            var buttonsList = new List<PaieButton>();
            var danSuppr = GetNewFreeButton("Fermer", 2);
            danSuppr.Click += BtFermer_Click;
            buttonsList.Add(danSuppr);

            var danSelect = GetNewFreeButton("Enregister sous...", 1);
            danSelect.Click += EnregistrerSous_Click;
            buttonsList.Add(danSelect);

            return buttonsList;
        }

        private void BtFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void EnregistrerSous_Click(object sender, EventArgs e)
        {
            string file = null;
            string tempFolder = null;
            if (_isOnline)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Filter = "Fichier zip (*.zip)|*.zip";
                if (HelperFileDialog.SaveFileShowDialog(saveFileDialog1, this) == DialogResult.OK)
                {
                    file = saveFileDialog1.FileName;
                    // The fixed TmpExport folder under the user temp path is wiped if it exists,
                    // so files left from an earlier export do not end up in the new zip.
                    tempFolder = System.IO.Path.GetTempPath() + "TmpExport";
                    if (System.IO.Directory.Exists(tempFolder))
                    {
                        System.IO.Directory.Delete(tempFolder, true);
                    }

                    System.IO.Directory.CreateDirectory(tempFolder);
                }
            }
            else
            {
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    if (!System.IO.Directory.Exists(PaieOutils.DSGlobalArchiveFolderPath))
                    {
                        System.IO.Directory.CreateDirectory(PaieOutils.DSGlobalArchiveFolderPath);
                    }

                    folderBrowserDialog.Description = "Sélection d'un dossier de sauvegarde des déclarations archivées";
                    folderBrowserDialog.SelectedPath = PaieOutils.DSGlobalArchiveFolderPath;
                    folderBrowserDialog.RootFolder = Environment.SpecialFolder.CommonApplicationData;

                    // In this branch, file holds the chosen folder path, not a file name.
                    if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                        file = folderBrowserDialog.SelectedPath;
                }
            }

            // Cancelling either dialog leaves file null, so nothing is written.
            if (!string.IsNullOrEmpty(file))
            {
                try
                {
                    // Every checked row is written, then all checks are cleared. An exception from
                    // any row stops the loop and is shown in an error box.
                    foreach (GridEXRow row in _grilleDeclarationsArchivees.GetLignesSelectionnees())
                    {
                        EnregistrerDeclaration(row, _isOnline ? tempFolder : file);
                    }
                    _grilleDeclarationsArchivees.UnCheckAllRecords();
                    if (_isOnline)
                    {
                        // The whole temporary folder is zipped into the file chosen in the save
                        // dialog, then deleted.
                        UbiIO.CreateZipFile(tempFolder, file);
                        System.IO.Directory.Delete(tempFolder, true);
                    }
                }
                catch (Exception except)
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Erreur lors de l'enregistrement. \nErreur : " + except.Message);
                }
            }
        }

        /// <summary>
        /// Only Record rows whose DataRow is a DeclarationArchivee are written. A missing archive,
        /// or a null file name from DeclarationsHelper, skips the row without error.
        /// </summary>
        private void EnregistrerDeclaration(GridEXRow row, string path)
        {
            if(row.RowType == RowType.Record)
            {
                if(row.DataRow is DeclarationArchivee declarationArchivee)
                {
                    var instanceDeclaration = CurrentPaieMainManager.DeclarationsManager.GetDeclarationArchiveByPK(declarationArchivee.IdDeclarationArchivee);
    
                    if (instanceDeclaration != null)
                    {
                        // The stored flux bytes are decoded as ISO-8859-1 into a string before
                        // they are written out.
                        string fluxDeclaration = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(instanceDeclaration.FluxDeclaration);
                        string fileName = GetNomFichierFluxDeclaration(instanceDeclaration);
                        if (fileName != null)
                        {
                            fileName = path + "\\" + fileName + ".txt";
                            // If name.txt already exists, the name is rebuilt without the
                            // extension and GetDuplicateFileName picks the first free numbered
                            // variant.
                            if (System.IO.File.Exists(fileName))
                            {
                                fileName = GetDuplicateFileName(path + "\\" + GetNomFichierFluxDeclaration(instanceDeclaration));
                            }
                            
                            using (DADSUStreamWriter fileWriter = new DADSUStreamWriter(fileName))
                            {
                                fileWriter.Write(fluxDeclaration);
                                fileWriter.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbering starts at 1 and never returns the plain name. For example, with decl_1.txt
        /// present and decl_2.txt absent, "dir\decl" gives "dir\decl_2.txt".
        /// </summary>
        private string GetDuplicateFileName(string nomFichier)
        {
            string result = nomFichier;
            int count = 1;
            result = nomFichier + string.Format("_{0}", count) + ".txt";
            while (System.IO.File.Exists(result))
            {
                count++;
                result = nomFichier + string.Format("_{0}", count) + ".txt";
            }

            return result;
        }
       
        private string GetNomFichierFluxDeclaration(IDeclarationArchive archive)
        {
            return DeclarationsHelper.GetNomFichierFluxDeclaration(archive.InfosDeclaration);
        }

        #endregion

        #region Initialisation

        /// <summary>
        /// Initialisation de la grille de la liste des déclarations archivées
        /// </summary>
        private void InitialiseGrille()
        {
            // Editing is enabled so that rows can be checked. Filtre and Supprimer are the only
            // grid actions, and Supprimer is routed to SupprimerDeclarationsArchivees.
            _grilleDeclarationsArchivees.AllowEdit = InheritableBoolean.True;
            _grilleDeclarationsArchivees.Actions = PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Supprimer;
            _grilleDeclarationsArchivees.GroupByBoxVisible = false;

            //Evenements grille
            _grilleDeclarationsArchivees.SupprimerLignes = SupprimerDeclarationsArchivees;

            //Colonnes de la grille des déclarations archivées.
            _grilleDeclarationsArchivees.ColumnAdd("DateDeclaration", "Date", 82, true);
            // Each column is bound by its first argument, which is the name of a
            // DeclarationArchivee property. The second argument is the header text and the third
            // is the width.
            _grilleDeclarationsArchivees.ColumnAdd("DateArchive", "Date Archive", 82, true);
            _grilleDeclarationsArchivees.ColumnAdd("DateEnvoi", "Date Envoi", 82, true);
            _grilleDeclarationsArchivees.ColumnAdd("Description", "Type", 200, true, typeof(string), true);
            _grilleDeclarationsArchivees.ColumnAdd("DesignationObjetPaie", "Description", 200, true, typeof(string), true);


            // The plural message carries a {0} placeholder for the number of selected rows.
            _grilleDeclarationsArchivees.ConfirmDeleteRowMessage = "Confirmez-vous la suppression de la déclaration archivée sélectionnée ?";
            _grilleDeclarationsArchivees.ConfirmDeleteRowsMessage = "Confirmez-vous la suppression des {0} déclarations archivées sélectionnées ?";
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Refresh is switched off for the whole deletion, and the finally block switches it back
        /// on and reloads, even if a delete throws.
        /// </summary>
        private void SupprimerDeclarationsArchivees(List<GridEXRow> rows)
        {
            try
            {
                _desactiveRefresh();
                using (UbiTransactionScope tScope = new UbiTransactionScope(CurrentPaieMainManager))
                {

                    foreach (GridEXRow row in rows)
                    {
                        // Each row's archive is fetched again by key, and rows whose archive no
                        // longer exists are skipped.
                        var instanceDeclaration = CurrentPaieMainManager.DeclarationsManager.GetDeclarationArchiveByPK((row.DataRow as DeclarationArchivee).IdDeclarationArchivee);
                        if(instanceDeclaration != null)
                            instanceDeclaration.Delete();
                    }
                    // Commit runs only after every row has been processed. An exception skips it
                    // and goes straight to the finally block.
                    tScope.Commit();
                }
            }
            finally
            {
                _activeRefresh();
            }
        }
        /// <summary>
        /// A new employee choice empties the grid and updates the text box linked to the combo
        /// (_tbNomSalarie, through its CbAssocie).
        /// </summary>
        private void _cbSalarie_ValueChanged(object sender, EventArgs e)
        {
            _grilleDeclarationsArchivees.DataSource = null;
            _cbSalarie.MajTextBoxAssociees();
        }

        #endregion

        #region Remplissage grille

        /// <summary>
        /// Loads every archived declaration with no filter, then replaces the grid's data source
        /// with a new list of snapshots.
        /// </summary>
        private void RemplitListe()
        {
            UbiList<IDeclarationArchive> declarations = CurrentPaieMainManager.DeclarationsManager.GetAllDeclarationArchives();
            List<DeclarationArchivee> lclDeclarations = new List<DeclarationArchivee>();
            foreach (IDeclarationArchive declaration in declarations)
            {
                lclDeclarations.Add(new DeclarationArchivee(declaration));
            }
            _grilleDeclarationsArchivees.DataSource = lclDeclarations;
        }

        #endregion

        /// <summary>
        /// Reloads the full list. The employee picked in _cbSalarie does not filter it.
        /// </summary>
        private void _btAfficherBulletins_Click(object sender, EventArgs e)
        {
            RemplitListe();
        }
    }
}
