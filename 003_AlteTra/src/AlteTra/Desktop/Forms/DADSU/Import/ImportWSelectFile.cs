/*
 * Lets the user pick an import file and an optional saved import model, and passes both to a
 * shared ImportWizardHandler. The constructor shows the title and help labels that match the
 * handler's ClassObjToImport. Browsing or typing a path loads the file through the handler, and
 * each load or model change resets every page of the parent ImportWizard. PageLeave stores the
 * chosen model and calls InitCurrentImportModel once, then skips that work until DoReset sets
 * _firstInit again.
 */
#region using
using System;
using System.Windows.Forms;
using System.IO;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.HelperSystem.Desktop;
#endregion

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    internal partial class ImportWSelectFile : PaieUserControl, IPaieNamedWizardPage,IPaieWizardPage
    {
         /// <summary>
         /// The page reads the class to import and the loaded file from this handler, and writes
         /// the file and the selected preference back to it.
         /// </summary>
         private readonly ImportWizardHandler _wizardHandler;

        public ImportWSelectFile():this(null)
        {
         
        }

        /// <summary>
        /// True until PageLeave has stored the preference and initialized the import model; DoReset
        /// sets it back to true so the next PageLeave does that work again.
        /// </summary>
        private bool _firstInit = true;
        /// <summary>
        /// Used by default in _initFileDialog, which covers honoraire, bénéficiaire and any class
        /// not listed there; it is the only filter that offers .pnm.
        /// </summary>
        private readonly string _fileDialogFilterForHonoraireBene = "Fichier d'import (*.txt,*.pnm,*.csv,*.xls, xlsx)|*.txt;*.pnm;*.csv;*.xls;*xlsx|" +
                                            "CSV (*.csv, *.txt)|*.csv; *.txt| Excel (*.xls, *.xlsx)|*.xls";
        /// <summary>
        /// Same three filter entries without .pnm, chosen for the establishment, employee, function
        /// and Dsn classes.
        /// </summary>
        private readonly string _fileDialogFilterForDADSUDonnees = "Fichier d'import (*.txt,*.csv,*.xls, xlsx)|*.txt;*.csv;*.xls;*xlsx|" +
                                  "CSV (*.csv, *.txt)|*.csv; *.txt| Excel (*.xls, *.xlsx)|*.xls";

        /// <summary>
        /// Requires a non-null handler, because ClassObjToImport is read right after the controls
        /// are built.
        /// </summary>
        public ImportWSelectFile(ImportWizardHandler wizardHandler)
        {
            InitializeComponent();
            // When IsDsOnline is set the path box cannot be typed into, so the path comes only
            // from the Browse dialog.
            if (HelperSystemConfig.IsDsOnline)
                this._tbFilePath.ReadOnly = true;

            _wizardHandler = wizardHandler;
            // Clears the designer placeholder text so no error shows until validation fails.
            _lbErrorMessage.Text = "";

            // The HOBE and DSN titles sit at the same location, so each group hides the others. A
            // class with no case keeps the designer state, in which all three titles are visible.
            switch (_wizardHandler .ClassObjToImport )
            {
                case MainImportHelper.ClassToImport.Honoraire:
                case MainImportHelper.ClassToImport.Beneficiaire :
                    {
                        this._lbHOBEImportTitle.Visible = true;
                        this._lbDADSUImportTitle.Visible = false;
                        this._lbDSNImportTitle.Visible = false;
                        this._lbTypeHOBEToImport.Visible = true;
                        this._lbTypeDADSUToImport.Visible = false;
                        break;
                    }
                case MainImportHelper.ClassToImport.DsnCurrentMonth :
                case MainImportHelper.ClassToImport.DsnPreviousMonth:
                case MainImportHelper.ClassToImport.DsnEtablissement:
                case MainImportHelper.ClassToImport.DsnSalarie:
                case MainImportHelper.ClassToImport.DsnContrat:
                    {
                        this._lbDSNImportTitle.Visible = true;
                        this._lbHOBEImportTitle.Visible = false;
                        this._lbDADSUImportTitle.Visible = false;
                        this._lbTypeHOBEToImport.Visible = false;
                        this._lbTypeDADSUToImport.Visible = true;
                        // Turns "Extensions autorisées: .pnm, .txt, .csv, .xls" into "Extensions
                        // autorisées: .txt, .csv, .xls", which matches the filter chosen for these
                        // classes.
                        this._lbAutorizedExtentions.Text = this._lbAutorizedExtentions.Text.Replace(".pnm, ", "");
                        break;
                    }
                case MainImportHelper.ClassToImport.Etablissement:
                case MainImportHelper.ClassToImport.EtablisssementSalarie:
                case MainImportHelper.ClassToImport.Salarie:
                case MainImportHelper.ClassToImport.SalarieEntree:
                case MainImportHelper.ClassToImport.Fonction:
                    {
                        this._lbHOBEImportTitle.Visible = false;
                        this._lbDSNImportTitle.Visible = false;
                        this._lbDADSUImportTitle.Visible = true;
                        this._lbAutorizedExtentions.Text = this._lbAutorizedExtentions.Text.Replace(".pnm, ", "");
                        this._lbTypeHOBEToImport.Visible = false;
                        this._lbTypeDADSUToImport.Visible = true;
                        break;
                    }
                // Only hides the DADSU help label and rewrites the HOBE help text; the titles and
                // the extension list keep their designer values.
                case MainImportHelper.ClassToImport.CotOrgaSanteEtab:
                    {
                        this._lbTypeDADSUToImport.Visible = false;
                        this._lbTypeHOBEToImport.Text = "Vous pouvez créer grâce à votre import, les cotisations établissement de votre société.";
                        break;
                    }
            }
        }


        #region IPaieNamedWizardPage Members

        public string PageName
        {
            get { return "ImportWSelectFile"; }
        }

        /// <summary>
        /// All four known file types lead to the same "ImportWTextFormat" page; any other value
        /// returns null.
        /// </summary>
        public string NextPageName
        {
            get
            {
                var fileType = this._wizardHandler .ImportHelper.FileTypeToImport;
                switch (fileType)
                {
                    case MainImportHelper.SeparatorFileType.TEXT:
                        return "ImportWTextFormat";
                    case MainImportHelper.SeparatorFileType.None:
                    case MainImportHelper.SeparatorFileType.CSV :
                        return "ImportWTextFormat";
                    case MainImportHelper.SeparatorFileType .EXCEL :  
                        return "ImportWTextFormat";
                    case MainImportHelper.SeparatorFileType .PNM  :
                        return "ImportWTextFormat";
                    default:
                        return null;
                }
            }
        }
        #endregion


        #region IPaieWizardPage Members

        /// <summary>
        /// Rebinds the model combo on every entry, so models saved since the last visit appear.
        /// </summary>
        public void PageEnter(bool forwardDirection)
        {
            _initModelPanel();
        }

        public void PageLeave(bool forwardDirection)
        {
            // Snapshot taken before InitCurrentImportModel; if the class differs afterwards, all
            // pages are reset but the loaded file is kept.
            var currentClass = _wizardHandler.ClassObjToImport;
            if (_firstInit)
            {
                // Only an IPreference selection is copied; otherwise the handler keeps its current
                // UserSelectedPreference.
                if (this._CBImportModel .SelectedItem != null && 
                    this._CBImportModel .SelectedItem is IPreference)
                {
                    this._wizardHandler.UserSelectedPreference = (IPreference)this._CBImportModel .SelectedItem;
                }
                this._wizardHandler.InitCurrentImportModel();
                this._firstInit = false;
            }

            if (_wizardHandler.ClassObjToImport  != currentClass)
            {
                _DoResetAllPages(false); 
            }
        }

        public void DoReset()
        {
            this._firstInit = true; 
        }


        #endregion

        #region Events of form
        /// <summary>
        /// Builds a new dialog on each call. The classes that get the DADSU filter are the same
        /// ones whose extension label drops .pnm in the constructor. CheckFileExists makes the
        /// dialog accept only existing files.
        /// </summary>
        private System.Windows.Forms.FileDialog _initFileDialog()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = this._fileDialogFilterForHonoraireBene;
            var classToimp = _wizardHandler.ClassObjToImport;
            if (classToimp == MainImportHelper.ClassToImport.Etablissement ||
               classToimp == MainImportHelper.ClassToImport.EtablisssementSalarie ||
               classToimp == MainImportHelper.ClassToImport.Salarie ||
                classToimp == MainImportHelper.ClassToImport.SalarieEntree ||
                classToimp == MainImportHelper.ClassToImport.Fonction ||
                classToimp == MainImportHelper.ClassToImport.DsnCurrentMonth ||
                classToimp == MainImportHelper.ClassToImport.DsnPreviousMonth ||
                classToimp == MainImportHelper.ClassToImport.DsnEtablissement ||
                classToimp == MainImportHelper.ClassToImport.DsnSalarie ||
                classToimp == MainImportHelper.ClassToImport.DsnContrat)
                dialog.Filter = this._fileDialogFilterForDADSUDonnees;

            dialog.CheckFileExists = true;
            dialog.RestoreDirectory = false;
            return dialog;
        }

        private void _ButtonBrowse_Click(object sender, EventArgs e)
        {
            var dialog = this._initFileDialog(); 
            // The reset runs before LoadFile, so the handler and all pages are cleared before the
            // new file is read.
            if (HelperFileDialog.OpenFileShowDialog((OpenFileDialog)dialog, this) == DialogResult.OK)
            {
                this._DoResetAllPages(true); 
                this._tbFilePath.Text = dialog.FileName;
                this._wizardHandler .LoadFile(dialog.FileName);
            }
        }

        /// <summary>
        /// With resetFileToo, the handler's own DoReset runs first. Then every page of the parent
        /// ImportWizard, this one included, gets DoReset. The cast requires this page to be hosted
        /// in an ImportWizard.
        /// </summary>
        private void _DoResetAllPages(bool resetFileToo)
        {
            if (resetFileToo)
                this._wizardHandler.DoReset();
            var v = (ImportWizard)this.PaieParentForm;
            foreach (IPaieWizardPage page in v.Pages)
                page.DoReset();
        }

        /// <summary>
        /// Reloads in two cases: nothing is loaded and a path is typed, or the loaded file's
        /// FullName differs from the text. For example, if a.csv is loaded and the box holds b.csv,
        /// b.csv is loaded; if the box matches, it returns true without reloading. Empty text also
        /// returns true and is left to IsValid.
        /// </summary>
        private bool _loadFileByTextIfNecessary()
        {
            var isOK = true;
            if (this._wizardHandler.ImportHelper.ImportFile == null 
                && !string.IsNullOrEmpty(this._tbFilePath .Text))
            { //on a taper le nom du fichier et cliquer sur suivant.
                isOK =this._loadFile(this._tbFilePath.Text);
            }
            else
                if (this._wizardHandler.ImportHelper.ImportFile != null &&
                    !string.IsNullOrEmpty(this._tbFilePath.Text)
                    && this._wizardHandler.ImportHelper.ImportFile.FullName  != this._tbFilePath.Text)
                {//on a taper un nouveau nom de fichier et cliquer sur suivant         
                    isOK = this._loadFile(this._tbFilePath.Text);
                }
            return isOK;
        }

        /// <summary>
        /// An existing file is loaded after a full reset. A directory opens the dialog inside it,
        /// and cancelling returns false. Anything else sets the error label and returns false. An
        /// empty path returns false with no message.
        /// </summary>
        private bool _loadFile(string  filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                return false; 
            var isOK = true;
            if (System.IO.File.Exists(filePath))
            {
                this._DoResetAllPages(true);
                this._wizardHandler.LoadFile(filePath);
            }
            else 
                if (Directory.Exists(filePath))
                {
                    var dialog = this._initFileDialog();
                    dialog.InitialDirectory = filePath;
                    if (HelperFileDialog.OpenFileShowDialog((OpenFileDialog)dialog, this) == DialogResult.OK)
                    {
                        this._DoResetAllPages(true);
                        this._tbFilePath.Text = dialog.FileName;
                        this._wizardHandler.LoadFile(dialog.FileName);
                    }
                    else
                        isOK = false; 
                }
                else
                {
                    _lbErrorMessage.Text = string.Format("Le fichier {0} n'existe pas, ou n'est pas accessible.", filePath);
                    isOK = false;
                }
            return isOK;
        }


        private void _initModelPanel()
        {
            // Saved import preferences are looked up by the class name as a string; the panel is
            // disabled when there are none.
            var datas = PaieSettings.GetPreferences(TypePreference.Import, this._wizardHandler.ClassObjToImport.ToString());
            this._CBImportModel.DataSource = datas;
            this._CBImportModel.DisplayMember = "Label";
            this._panelImportModel.Enabled = datas.Count > 0;
        }

        private void _CBImportModel_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null SelectedValue casts to null and clears the preference. Pages are reset
            // without the file, so later pages rebuild with the new model.
            this._wizardHandler.UserSelectedPreference = (IPreference)this._CBImportModel.SelectedValue;
            this._DoResetAllPages(false);
        }

        #endregion

        #region Implementation of IPaieWizardPage

        /// <summary>
        /// First page of the wizard: Previous and Finish are refused, while Next and Cancel are
        /// always allowed.
        /// </summary>
        public bool AllowsPrevious()
        {
            return false;
        }

        public bool AllowsFinish()
        {
            return false;
        }

        public bool AllowsNext()
        {
            return true;
        }

        public bool AllowsCancel()
        {
            return true;
        }

        /// <summary>
        /// Clearing the label first keeps an old message from showing. With an empty box the load
        /// step returns true, and the check below sets the selection message and returns false.
        /// </summary>
        public bool IsValid()
        {
            this._lbErrorMessage.Text = "";
            var isOK = _loadFileByTextIfNecessary();

            if (string.IsNullOrEmpty(this._tbFilePath.Text))
            {
                this._lbErrorMessage.Text = "Veuillez sélectionner un fichier d'importation.";
                isOK = false;
            }
            return isOK;
        }
        #endregion

        /// <summary>
        /// Opens the model manager as a modal dialog, disposed by the using block, with the current
        /// preference preselected. On OK the combo is rebound so added or removed models show.
        /// </summary>
        private void _btManageImportModels_Click(object sender, EventArgs e)
        {
            using (var f = new ImportManageModels(this._wizardHandler.ClassObjToImport,(PaieForm)this.ParentForm ))
            {
                f.SelectedPreference = this._wizardHandler.UserSelectedPreference;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    _initModelPanel();
                }
            }
        }
    }
}
