/*
 * Drives a file import wizard. It loads a file and builds a text preview, then picks a parsing
 * stream from the file type and the class being imported. It builds the working import model,
 * optionally starting from a saved preference, and matches header fields to the available columns
 * by string similarity. It then parses and inserts the data, either on a BackgroundWorker or on
 * the calling thread. The expected order is LoadFile, then setting ClassObjToImport and
 * InitCurrentImportModel, then Finish or FinishSync, which use the CommonStream and
 * CurrentBuilderImportModel set up by that earlier step, and finally
 * SuggestAndSaveUserImportModel.
 */
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    class ImportWizardHandler : IPaieNamedWizardHandler
    {
        private readonly IPaieMainManager _mainManager;
        

        /// <summary>
        /// Maximum number of lines read into the text preview for Pnm and Csv files; reaching it
        /// sets IsPartialView.
        /// </summary>
        public static readonly int NbMaxVisibleLines = 25;

        /// <summary>
        /// Pairs one value read from the file with the column it is mapped to; ColumnTitle and
        /// PrimaryKey come from that mapping and fall back to "" and false while MappedColumn is
        /// null.
        /// </summary>
        public class FieldRowData
        {
            public FieldRowData(string value)
            {
                Value = value;
            }

            public string Value { get; }

            public string ColumnTitle => MappedColumn == null ? "" : MappedColumn.Label;

            public bool PrimaryKey => MappedColumn == null ? false : MappedColumn.PrimaryKey;
            
            public ImportColumn MappedColumn { get; set; }
        }

        /// <summary>
        /// Set to true only by the completion handler when the insert count is above zero; nothing
        /// in this class sets it back to false.
        /// </summary>
        public bool DonneesImportees { get; private set; }

        /// <summary>
        /// The CSV and Excel helpers receive this handler in InitCurrentImportModel;
        /// FindAllHeadersSimilarColumn uses each header's index here as the column position.
        /// </summary>
        internal List<string> HeaderFields { get; private set; } = new List<string>();
        internal List<List<string>> AllLines { get; private set; } = new List<List<string>>();

        /// <summary>
        /// Replaced by the stream's column tree in InitCurrentImportModel; may contain nested
        /// Childs, which GetFlatAvailableColumns and FindSimilarColumn walk.
        /// </summary>
        public UbiList<ImportColumn> AvailableColumns { get; private set; } = new UbiList<ImportColumn>();

        private IPreference _userSelectedPreference;

        /// <summary>
        /// DoReset rebuilds ImportHelper from the same main manager and paie manager pair, which is
        /// why both are kept.
        /// </summary>
        public ImportWizardHandler(IPaieMainManager mainManager,  IPaieTransactable dadsuStockee, IBaseManager dadsuPaieManager)
        {
            _mainManager = mainManager;
            DadsuStockee = dadsuStockee;
            PaieManager = dadsuPaieManager;
            ImportHelper = new MainImportHelper(mainManager, dadsuPaieManager);
        }

        /// <summary>
        /// Chosen in InitCurrentImportModel from the class and file type; the Csv, Xls and Xlsx
        /// branches of the parse work cast it to a concrete stream type.
        /// </summary>
        internal ImportStreamCommon CommonStream { get; private set; }

        public MainImportHelper ImportHelper { get; private set; }

        public IPaieTransactable DadsuStockee { get; }

        public IBaseManager PaieManager { get; }


        public MainImportHelper.ClassToImport ClassObjToImport { get; set; }

        public IPreference UserSelectedPreference
        {
            get => _userSelectedPreference;
            // Setting a preference also deserializes its stored object into
            // UserSelectedImportModel, so both values always change together.
            set
            {
                _userSelectedPreference = value;
                UserSelectedImportModel = (ImportModel)PaieSettings.GetPreferenceObjValue(value);
            }
        }

        public ImportModel UserSelectedImportModel { get; private set; }

        public ImportModel CurrentBuilderImportModel { get; private set; }

        /// <summary>
        /// Cache for GetFlatAvailableColumns; InitCurrentImportModel sets it back to null whenever
        /// AvailableColumns is replaced.
        /// </summary>
        private UbiList<ImportColumn> _flatAvailableColumns = null;

        /// <summary>
        /// Returns only the leaf columns, depth-first and in order; a column that has children is
        /// left out and replaced by its descendants. For example, A (children B, and C with child
        /// D) followed by E gives B, D, E. The result is cached until the next
        /// InitCurrentImportModel.
        /// </summary>
        public UbiList<ImportColumn> GetFlatAvailableColumns()
        {
            if (_flatAvailableColumns != null)
            {
                return _flatAvailableColumns;
            }

            var list = new UbiList<ImportColumn>();

            foreach (var availableColumn in AvailableColumns)
            {
                var ubiList = availableColumn.Childs;
                if (ubiList != null && ubiList.Count > 0)
                {
                    _addChild(availableColumn.Childs, list);
                }
                else
                {
                    list.Add(availableColumn);
                }
            }

            _flatAvailableColumns = list;
            return list;
        }

        /// <summary>
        /// Recursive helper for GetFlatAvailableColumns that appends every leaf below childs to
        /// flatColumns in depth-first order.
        /// </summary>
        private void _addChild(UbiList<ImportColumn> childs, UbiList<ImportColumn> flatColumns)
        {
            if (childs != null && childs.Count > 0)
            {
                foreach (var col in childs)
                {
                    if (col.Childs != null && col.Childs.Count > 0)
                    {
                        _addChild(col.Childs, flatColumns);
                    }
                    else
                    {
                        flatColumns.Add(col);
                    }
                }
            }
        }

        public string FileContentPreview { get; private set; }

        //boolean pour savoir si l'aperçu de fichier affiche une vue partiel
        public bool IsPartialView { get; set; }

        /// <summary>
        /// Clears the import log, then runs the parse-and-insert work on a BackgroundWorker and
        /// returns false at once; the insert count arrives later in bw_RunWorkerCompleted. The
        /// boxed 0 passed here becomes the initial result.
        /// </summary>
        public bool Finish()
        {
            ImportHelper.Logs.Clear();
            int result = 0;
            var worker = new BackgroundWorker { WorkerSupportsCancellation = false };
            worker.DoWork += _doParseProcessWork;
            worker.RunWorkerCompleted += bw_RunWorkerCompleted;
            worker.RunWorkerAsync(result);
            return false;
        }

        /// <summary>
        /// Runs the same work and completion handler on the calling thread, wrapping the result as
        /// a completion with no error and no cancellation. Unlike Finish, it does not clear the
        /// import log first.
        /// </summary>
        public void FinishSync()
        {
            var workEventArgs = new DoWorkEventArgs(0);
            _doParseProcessWork(this, workEventArgs);


            bw_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(workEventArgs.Result, null, false));
        }

        /// <summary>
        /// The result is set in finally, so the completion handler always gets an int. On an
        /// exception it is 0 or whatever count was reached, and the message is added to the import log.
        /// </summary>
        private void _doParseProcessWork(object sender, DoWorkEventArgs e)
        {

            // Starts from the argument (0 from both callers), so a failure before any count is
            // assigned reports 0.
            var fRes = (int)e.Argument;

            try
            {
                // The progress display is initialised before the log handler is attached, so that
                // log lines forwarded to it have a display to go to.
                ImportWProcess.Instance.InitDisplayOnGoingProcess();

                //ajout d'un event
                ImportHelper.LogAdded += _logAdded;

                
                // Pnm files are parsed by the helper directly with the model; the other formats go
                // through CommonStream, and the count comes from its SuccessfullyInserted. A file
                // type with no case leaves the result unchanged.
                switch (ImportHelper.FileTypeToImport)
                {
                    case MainImportHelper.SeparatorFileType.Pnm:
                        fRes = ImportHelper.ParseSAGETextFileAndInsertDATA(CurrentBuilderImportModel);
                        break;
                    case MainImportHelper.SeparatorFileType.Csv:
                    {
                        var csvStream = (CSVStreamCommon)CommonStream;
                        csvStream.ParseAndInsertData(CurrentBuilderImportModel);
                        fRes = CommonStream.SuccessfullyInserted;
                    }
                        break;
                    case MainImportHelper.SeparatorFileType.Xls:
                    case MainImportHelper.SeparatorFileType.Xlsx:
                    {
                        var csvStream = (ExcelStreamCommon)CommonStream;
                        csvStream.ParseAndInsertData(CurrentBuilderImportModel);
                        fRes = CommonStream.SuccessfullyInserted;
                    }
                        break;
                }
            }
            catch (Exception ex)
            {
                UbiLog.Exception(ex);
                ImportHelper.AddLog(ex.Message);
               
            }
            finally
            {
                ImportHelper.LogAdded -= _logAdded;
                e.Result = fRes;
            }
        }

        /// <summary>
        /// The log text arrives as the sender; anything that is not a non-empty string is ignored.
        /// </summary>
        private void _logAdded(object sender, EventArgs e)
        {
            var log = sender as string;
            if (!string.IsNullOrEmpty(log))
            {
                ImportWProcess.Instance.ProgressAddLog(log);
            }
        }

        /// <summary>
        /// Shows the insert count and restores the default cursor on the parent form through a
        /// thread-safe helper, because with Finish this runs after background work.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = (int) e.Result;

            ImportWProcess.Instance.DisplayResult(result);
            if (ImportWProcess.Instance.ParentForm != null)
            {
                PaieNamedWizard.SetCursorThreadSafe(Cursors.Default, ImportWProcess.Instance.ParentForm);
            }
            if (result > 0)
            {
                DonneesImportees = true;
            }
        }

        /// <summary>
        /// Empties each inner line list and then the outer list, and sets AllLines, HeaderFields
        /// and AvailableColumns to null.
        /// </summary>
        private void FreeDatas()
        {
            if (AllLines != null)
            {
                foreach (var list in AllLines)
                {
                    list.Clear();
                }
                AllLines.Clear();
                AllLines = null;
            }
            HeaderFields?.Clear();
            HeaderFields = null;
            AvailableColumns?.Clear();
            AvailableColumns = null;
        }

        public bool Cancel()
        {
            FreeDatas();
            return true;
        }

        public void DoReset()
        {
            ImportHelper = new MainImportHelper(_mainManager, PaieManager);
        }

        /// <summary>
        /// Assigning ImportFile comes first because the preview reads ImportHelper.ImportFile and
        /// switches on ImportHelper.FileTypeToImport.
        /// </summary>
        internal void LoadFile(string filePath)
        {
            ImportHelper.ImportFile = new FileInfo(filePath);            //init metadatas
            InitRawTextFilePreview();
        }

        /// <summary>
        /// Only Pnm and Csv files get a text preview; for Excel files FileContentPreview keeps its
        /// previous value.
        /// </summary>
        internal void InitRawTextFilePreview()
        {
            switch (ImportHelper.FileTypeToImport)
            {
                case MainImportHelper.SeparatorFileType.Pnm:
                case MainImportHelper.SeparatorFileType.Csv:
                    FileContentPreview = GetFileContentPreview(ImportHelper.ImportFile.FullName, NbMaxVisibleLines);
                    break;
            }
        }

        /// <summary>
        /// Used for the fee and beneficiary classes, and the only initialiser with a Pnm stream.
        /// Xls uses ExcelStreamCommon and Xlsx uses ExcelXStreamCommon.
        /// </summary>
        private void InitModelHonoBeneDADSU(MainImportHelper.ClassToImport classToImport)
        {
            switch (ImportHelper.FileTypeToImport)
            {

                case MainImportHelper.SeparatorFileType.Pnm:
                    CommonStream = new PNMStreamCommon(ImportHelper, classToImport);
                    break;
                case MainImportHelper.SeparatorFileType.Csv:
                    CommonStream = new CSVStreamCommon(ImportHelper, classToImport);
                    break;
                case MainImportHelper.SeparatorFileType.Xls:
                    CommonStream = new ExcelStreamCommon(ImportHelper, classToImport);
                    break;
                case MainImportHelper.SeparatorFileType.Xlsx:
                    CommonStream = new ExcelXStreamCommon(ImportHelper, classToImport);
                    break;
            }
        }

        /// <summary>
        /// Has no Pnm case, and any type other than Xls or Xlsx falls to the CSV stream. It reads
        /// ClassObjToImport directly instead of taking a parameter.
        /// </summary>
        private void InitModelDADSUDonnees()
        {
            switch (ImportHelper.FileTypeToImport)
            {
                case MainImportHelper.SeparatorFileType.Csv:
                    CommonStream = new CSVStreamDADSUDonnees(ImportHelper, ClassObjToImport);
                    break;
                case MainImportHelper.SeparatorFileType.Xls:
                    CommonStream = new ExcelStreamDADSUDonnees(ImportHelper, ClassObjToImport);
                    break;
                case MainImportHelper.SeparatorFileType.Xlsx:
                    CommonStream = new ExcelXStreamDADSUDonnees(ImportHelper, ClassObjToImport);
                    break;
                default:
                    CommonStream = new CSVStreamDADSUDonnees(ImportHelper, ClassObjToImport);
                    break;
            }
        }

        /// <summary>
        /// Same mapping as the DADSU data initialiser, but with the common streams, and the default
        /// case also falls back to CSV.
        /// </summary>
        private void InitModelDefautDonnees(MainImportHelper.ClassToImport classToImport)
        {
            switch (ImportHelper.FileTypeToImport)
            {
                case MainImportHelper.SeparatorFileType.Csv:
                    CommonStream = new CSVStreamCommon(ImportHelper, classToImport);
                    break;
                case MainImportHelper.SeparatorFileType.Xls:
                    CommonStream = new ExcelStreamCommon(ImportHelper, classToImport);
                    break;
                case MainImportHelper.SeparatorFileType.Xlsx:
                    CommonStream = new ExcelXStreamCommon(ImportHelper, classToImport);
                    break;
                default:
                    CommonStream = new CSVStreamCommon(ImportHelper, classToImport);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the working model for the current class and file. CommonStream is cleared
        /// first, so a stream from an earlier class cannot survive: Mensualisation and any class
        /// without a case leave it null, which raises the exception below.
        /// </summary>
        internal void InitCurrentImportModel()
        {
            CurrentBuilderImportModel = new ImportModel(null);
            CommonStream = null;

            // When a saved model is selected, its clone replaces this object further down, so this
            // ClassName and the settings copied from the stream apply only when no model is
            // selected.
            CurrentBuilderImportModel.ClassName = ClassObjToImport.ToString();
            switch (ClassObjToImport)
            {
                case MainImportHelper.ClassToImport.HonorairesIndependants:
                case MainImportHelper.ClassToImport.HonorairesTravailDissimule:
                    InitModelHonoBeneDADSU(ClassObjToImport);
                    break;
                case MainImportHelper.ClassToImport.Honoraire:
                case MainImportHelper.ClassToImport.Honoraires:
                    InitModelHonoBeneDADSU(MainImportHelper.ClassToImport.IHonoraireDADSU);
                    break;
                case MainImportHelper.ClassToImport.Beneficiaire:
                case MainImportHelper.ClassToImport.Beneficiaires:
                    InitModelHonoBeneDADSU(MainImportHelper.ClassToImport.IBeneficiaireDADSU);
                    break;
                case MainImportHelper.ClassToImport.ArretsTravail:
                case MainImportHelper.ClassToImport.ContratsEmploi:
                case MainImportHelper.ClassToImport.Entreprises:
                case MainImportHelper.ClassToImport.Etablissements:
                case MainImportHelper.ClassToImport.ObjetsReclamation:
                case MainImportHelper.ClassToImport.Rectification:
                case MainImportHelper.ClassToImport.Remuneration:
                case MainImportHelper.ClassToImport.SIRETKO:
                case MainImportHelper.ClassToImport.Salaries:
                    InitModelDADSUDonnees();
                    break;
                case MainImportHelper.ClassToImport.Cotisations:
                case MainImportHelper.ClassToImport.Cotisations_sans_brut:
                case MainImportHelper.ClassToImport.Cotisations_Allegements:
                case MainImportHelper.ClassToImport.PeriodesMensuelles:
                    InitModelDefautDonnees(ClassObjToImport);
                    break;
                case MainImportHelper.ClassToImport.Mensualisation:
                    break;

            }

            //throw exception pour ne pas continuer si le stream est null
            if (CommonStream == null)
            {
               throw new UbiException("Format de fichier non géré");
            }


            // The new stream's columns become the available ones, and the flattened cache is
            // dropped so that it is rebuilt from them.
            AvailableColumns = CommonStream.Columns;
            _flatAvailableColumns = null;

            CurrentBuilderImportModel.Settings.FillFrom(CommonStream.GetImportModel().Settings);


            // liste des colonnes obligatoires qui ne varient pas
            var mandatoryColumnToApply = CommonStream.GetImportModel().MandatoryColumns;

            // Remplissage à partir du model d'import sauvegardé s'il y en a un
            if (UserSelectedImportModel != null)
            {
                // A clone is edited rather than the saved model itself, so
                // SuggestAndSaveUserImportModel can compare the two with Equals and detect
                // changes.
                CurrentBuilderImportModel = UserSelectedImportModel.Clone();
                
                // With a header, positions are worked out again from the new file:
                // FindAllHeadersSimilarColumn assigns a position only to columns whose Position is
                // null.
                if (CurrentBuilderImportModel.HasHeader)
                {
                    //CHO 2995 : remettre les valeurs de colonne à null afin de ne pas charger les informations de position dans le fichier d'import enregistré
                    foreach (ImportColumn column in CurrentBuilderImportModel.Columns)
                    {
                        column.Position = null;
                    }
                }


            }

            CurrentBuilderImportModel.MandatoryColumns.FillFrom(mandatoryColumnToApply);

            // For Pnm the stream's columns are copied straight into the model. For Csv the helper
            // gets the model's separators, text identifier and header flag, and for Excel only the
            // header flag, together with this handler.
            switch (ImportHelper.FileTypeToImport)
            {
                case MainImportHelper.SeparatorFileType.Pnm:
                    CurrentBuilderImportModel.Columns.FillFrom(CommonStream.Columns);
                    break;
                case MainImportHelper.SeparatorFileType.Csv:
                    ImportWizardCSVHelper.InitAllLines(CurrentBuilderImportModel.SeparatorsString,
                        CurrentBuilderImportModel.TextIdentifier, CurrentBuilderImportModel.HasHeader, this);
                    break;
                case MainImportHelper.SeparatorFileType.Xls:
                case MainImportHelper.SeparatorFileType.Xlsx:
                    ImportWizardExcelHelper.InitAllLines(this, CurrentBuilderImportModel.HasHeader);
                    break;
            }
        }

        internal void SuggestAndSaveUserImportModel()
        {
            // Pnm models are never offered for saving.
            if (ImportHelper.FileTypeToImport == MainImportHelper.SeparatorFileType.Pnm)
            {
                //on ne suggere pas pour le PNM
                return;
            }

            if (UserSelectedImportModel == null)
            {
                //si aucun model de choisi, on propose le suivant
                var x =
                    "Voulez-vous sauvegarder ce modèle d'import pour le réutiliser plus tard ?";

                // On Yes, the name dialog's ProfileName becomes the label of a new ImportModel
                // preference keyed by the class name; the setter then reloads
                // UserSelectedImportModel from it.
                if (PaieMessageBoxHelper.PaieMessageBoxYesNo(null, x) == DialogResult.Yes)
                {
                    // ouvertue de popup en lui donnant le label
                    var sae = new PreferenceName("Modèle d'import");
                    if (sae.ShowDialog() == DialogResult.OK)
                    {
                        UserSelectedPreference = PaieSettings.CreatePreference(sae.ProfileName,
                            TypePreference.ImportModel, ClassObjToImport.ToString(), CurrentBuilderImportModel);
                    }
                }
            }
            else
            {
                //sinon si le model a changé, on suggère une modification
                if (!UserSelectedImportModel.Equals(CurrentBuilderImportModel))
                {
                    var z =
                        $"Le modèle {UserSelectedPreference.Label} a changé : voulez-vous le sauvegarder ?";

                    if (PaieMessageBoxHelper.PaieMessageBoxYesNo(null, z) == DialogResult.Yes)
                    {
                        // Overwrites the in-memory model's Columns and Settings, so later
                        // comparisons in this session match, then persists the working model under
                        // the same preference id. MandatoryColumns is not copied here.
                        UserSelectedImportModel.Columns.Clear();
                        UserSelectedImportModel.Columns.FillFrom(CurrentBuilderImportModel.Columns);
                        UserSelectedImportModel.Settings.Clear();
                        UserSelectedImportModel.Settings.FillFrom(CurrentBuilderImportModel.Settings);
                        PaieSettings.UpdatePreference(UserSelectedPreference.InstanceId, CurrentBuilderImportModel);
                    }
                }
            }
        }

        /// <summary>
        /// Reads at most nFirstLines lines, ending each with "\n". For example, with 25 and a
        /// 40-line file it returns 25 lines and sets IsPartialView; with a 10-line file it returns
        /// all 10 and leaves the flag as it was.
        /// </summary>
        internal string GetFileContentPreview(string filename, int nFirstLines)
        {
            var fileContentPreview = "";
            // FileShare.ReadWrite lets the preview open a file that another program still has open
            // for writing.
            var stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Encoding.Default is used unless a byte order mark is found, because the true flag
            // enables detection.
            using (TextReader reader = new StreamReader(stream, System.Text.Encoding.Default, true))
            {
                string line;
                var i = 0;
                // ReadLine runs before the count test, so at the limit one more line is read and
                // discarded.
                while ((line = reader.ReadLine()) != null && i < nFirstLines)
                {
                    fileContentPreview += "" + line + "\n";
                    i++;
                }

                if (i == nFirstLines)
                {
                    //nous somme dans le cas d'une vue partiel
                    IsPartialView = true;
                }
            }

            stream?.Close();
            return fileContentPreview;
        }

        /// <summary>
        /// Caption and group prefix are set only for a non-empty data member; Tag always holds the
        /// data member and the tooltip always shows the caption.
        /// </summary>
        internal void AddColumn(GridEXTable table, string dataMember, string caption)
        {
            var expectedColumn1 = new GridEXColumn(dataMember, ColumnType.Text);
            if (!string.IsNullOrEmpty(dataMember))
            {
                expectedColumn1.Caption = caption;
                expectedColumn1.DefaultGroupPrefix = caption + " :";
            }

            expectedColumn1.Tag = dataMember;
            expectedColumn1.HeaderToolTip = caption;
            table.Columns.Add(expectedColumn1);
        }

        /// <summary>
        /// Turns a format into its French letters, case-sensitively: "dd/MM/yyyy" becomes
        /// "jj/MM/aaaa", while "D" and "Y" stay as they are.
        /// </summary>
        internal static string FrenchDateValue(string formatDate) => formatDate.Replace('d', 'j').Replace('y', 'a');

        /// <summary>
        /// Applies FrenchDateValue to each format and keeps the input order.
        /// </summary>
        internal static string[] FrenchDateValues(string[] formatDates)
        {
            var list = new List<string>();
            foreach (var formatDate in formatDates)
            {
                list.Add(FrenchDateValue(formatDate));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Reverse of FrenchDateValue that also accepts capitals and turns every lowercase m into
        /// M: "JJ/mm/aaaa" becomes "dd/MM/yyyy".
        /// </summary>
        internal static string NativeDateValue(string frenchFormatDate) => frenchFormatDate.Replace('a', 'y').Replace('A', 'y').Replace('j', 'd').Replace('J', 'd').Replace('m', 'M');

        /// <summary>
        /// Searches the whole available column tree from a best score of 0, so any match above the
        /// similarity threshold can win.
        /// </summary>
        public ImportColumn FindSimilarColumn(string headerField)
        {
            var score = 0.0;
            return FindSimilarColumn(headerField, AvailableColumns, ref score);
        }

        /// <summary>
        /// The score is shared by reference across the whole tree, so a column at any depth
        /// replaces the current best only if it beats the highest score seen so far. If a column
        /// scores 0.9 and a later one 0.85, the first is kept. A score of 1 or more stops the
        /// search at this level and at every level above it.
        /// </summary>
        private ImportColumn FindSimilarColumn(string headerField, UbiList<ImportColumn> columns, ref double score)
        {
            if (columns == null)
            {
                return null;
            }

            // We are sure that any column can't be found twice
            ImportColumn res = null;
            foreach (var column in columns)
            {
                // Each column is compared twice, once on its TitleKey and once on its Label with
                // the TitleKey text removed; the second check is skipped when it equals the key.
                var titleKey = column.TitleKey;
                string titleWithoutAsterix = null;
                if (!string.IsNullOrEmpty(column.TitleKey)
                    && !string.IsNullOrEmpty(column.Label))
                {
                    titleWithoutAsterix = column.Label.Replace(column.TitleKey, "");
                }

                double scoreTitle = 0;
                double scoreTitleWithoutAsterix = 0;
                if (!string.IsNullOrEmpty(titleKey))
                {
                    scoreTitle = _getScoreColumn(headerField, titleKey);
                }
                if (!string.IsNullOrEmpty(titleWithoutAsterix) && PaieOutils.CompareNullableProperty(titleKey, titleWithoutAsterix) != 0)
                {
                    scoreTitleWithoutAsterix = _getScoreColumn(headerField, titleWithoutAsterix);
                }

                var scoreMax = scoreTitle > scoreTitleWithoutAsterix ? scoreTitle : scoreTitleWithoutAsterix;
                if (scoreMax > score)
                {
                    score = scoreMax;
                    res = column;
                    if (score >= 1)
                    {
                        // Can't be better than that
                        break;
                    }
                }

                // A non-null result from a child level always means that child improved the shared
                // score, because a level's result starts as null.
                ImportColumn subColumn = FindSimilarColumn(headerField, column.Childs, ref score);
                if (subColumn != null)
                {
                    res = subColumn;
                    if (score >= 1)
                    {
                        // Can't be better than that
                        break;
                    }
                }
            }

            // Covers the case where nothing scored above zero.
            if (score <= 0D)
            {
                res = null;
            }

            return res;
        }

        /// <summary>
        /// Returns the similarity itself only above the 0.76 threshold, and 0 otherwise, so a 0.7
        /// match counts the same as no match.
        /// </summary>
        private double _getScoreColumn(string headerField, string columnName)
        {
            var score = 0.0;
            if (_isEqualsOrSimilar(columnName, headerField))
            {
                score = SimilarityCompare.CompareStrings(columnName, headerField);
            }
            return score;
        }

        /// <summary>
        /// The index counts every header, matched or not, so positions stay file column indexes.
        /// For example, headers "Nom", "X", "Prénom" with the first and last matched give positions
        /// 0 and 2. A position that is already set is kept.
        /// </summary>
        public List<ImportColumn> FindAllHeadersSimilarColumn()
        {
            List<ImportColumn> columns = new List<ImportColumn>();
            int index = 0;
            foreach (var headerField in HeaderFields)
            {
                ImportColumn col = FindSimilarColumn(headerField);
                if (col != null)
                {
                    if (col.Position == null)
                    {
                        col.Position = index;
                    }
                    columns.Add(col);
                }
                index++;
            }

            return columns;
        }

        /// <summary>
        /// The comparison is strict: a similarity of exactly 0.76 does not count, and a null or
        /// empty string on either side is never similar.
        /// </summary>
        private static bool _isEqualsOrSimilar(string titleKey, string headerField)
        {
            if (string.IsNullOrEmpty(titleKey) || string.IsNullOrEmpty(headerField))
            {
                return false;
            }

            if (SimilarityCompare.CompareStrings(titleKey, headerField) > 0.76)
            {
                return true;
            }
            return false;
        }
    }
}
