/*
 * Implements the import wizard page where the user sets how a text, CSV or spreadsheet file is
 * read: date, decimal and true/false formats, fixed-width or delimited layout, header row and
 * first data line, with a text or grid preview. PageEnter runs one-time setup from the handler's
 * shared import model and file type, then subscribes to file-change notifications. Control events
 * write choices back into CurrentBuilderImportModel and rebuild the grid preview. PageLeave copies
 * the final choices into the model. ImportHelper.FileTypeToImport is both read and overwritten
 * here, and it decides the next page and whether Next or Finish is offered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    /// <summary>
    /// Wizard page control; the wizard drives it through the IPaieNamedWizardPage members
    /// (PageEnter, PageLeave, Allows*, IsValid, DoReset, FreeDatas).
    /// </summary>
    internal class ImportWTextFormat : UserControl, IPaieNamedWizardPage
    {
        /// <summary>
        /// Makes _initAllControls do its work only once, including the FileChanged subscription,
        /// until DoReset sets it back to true.
        /// </summary>
        private bool _firstInit = true;
        readonly ImportWizardHandler _wizardHandler;
        /// <summary>
        /// Time of the last file change that was handled; starts at construction time, so a change
        /// within 5 seconds of creating the page is also ignored.
        /// </summary>
        private DateTime _lastChanged = DateTime.Now;
        private IContainer components;
        private PaieLabel _lbFilepath;
        private PaieRadioButton _rbFixWidthColumns;
        private PaieRadioButton _rbSeparatorChar;
        private PaieLabel _lbStartAtLineNumber;
        private NumericUpDown _firstLineNumber;
        private PaieCheckBox _cbHasHeader;
        private PaieLabel _lbComment;
        private PaiePanel _panelTextHeadSettings;
        private ImportNumberedTextBoxUC _rtBoxFile2Import;
        private UbiPanel _panelSeparatorType;
        private PaieLabel _lbFormatDate;
        private PaieCBEnum _cbTrueFalse;
        private PaieCBEnum _cbDecimal;
        private PaieCBEnum _cbDateFormat;
        private PaieLabel _lbFormatDecimal;
        private PaieLabel _lbFormatTrueFalse;
        private GridEX _gridCSVFields;
        private PaieCBEnum _CBSeparator;
        private TabControl _tabControlPreview;
        private TabPage _tabPageText;
        private TabPage _tabPageGrid;
        private PaieLabel _lbDateSample;
        private PaieCollapsiblePanel _collapsiblePanelFormatSettings;
        private PaieCollapsiblePanel _collapsiblePanelSeparatorType;
        private PaieCollapsiblePanel _collapsiblePanelHeaderSettings;
        private PaieCollapsiblePanel _collapsiblePanelPreview;
        private PaieLabel _lbDecimalSample;
        /// <summary>
        /// Leaves _wizardHandler null, while nearly every other member dereferences it, so working
        /// use requires the handler constructor.
        /// </summary>
        public ImportWTextFormat()
        {
            InitializeComponent();
        }

        public ImportWTextFormat(ImportWizardHandler handler)
        {
            InitializeComponent();
            _wizardHandler = handler;
        }

        /// <summary>
        /// Identifier the wizard uses for this page; NextPageName returns other pages' identifiers
        /// of the same kind.
        /// </summary>
        public string PageName
        {
            get { return "ImportWTextFormat"; }
        }

        /// <summary>
        /// Spreadsheet and grid-preview CSV sources always go to field mapping; for text sources
        /// the delimited radio picks field mapping and fixed width goes straight to ImportWProcess.
        /// </summary>
        public string NextPageName
        {
            get
            {
                switch (_wizardHandler.ImportHelper.FileTypeToImport)
                {
                    case MainImportHelper.SeparatorFileType.ExcelFile:
                    case MainImportHelper.SeparatorFileType.CSVInGridPreview:
                        return "ImportWFieldMapping";
                }
                return _rbSeparatorChar.Checked ? "ImportWFieldMapping" : "ImportWProcess";
            }
        }
        /// <summary>
        /// Layout is suspended around setup so the many control changes cause one relayout;
        /// forwardDirection is not used.
        /// </summary>
        public void PageEnter(bool forwardDirection)
        {
            SuspendLayout();

            _initAllControls();

            ResumeLayout();
        }

        /// <summary>
        /// Saves the format choices into the model; the date format is converted from the displayed
        /// form back to its native form with NativeDateValue.
        /// </summary>
        public void PageLeave(bool forwardDirection)
        {
            _wizardHandler.CurrentBuilderImportModel.FormatDecimal = _cbDecimal.Text;
            _wizardHandler.CurrentBuilderImportModel.FormatDate = ImportWizardHandler.NativeDateValue(_cbDateFormat.Text);
            _wizardHandler.CurrentBuilderImportModel.FormatTrueFalse = _cbTrueFalse.Text;
            // Converts the 1-based line shown to the user into lines to skip. With a header, 5
            // gives 3 (header plus two lines); without, 5 gives 4. Results below zero are clamped
            // to 0.
            int skipNbLinesAtStart = _cbHasHeader.Checked ? (int)_firstLineNumber.Value - 2 : (int)_firstLineNumber.Value - 1;
            if (skipNbLinesAtStart < 0)
                skipNbLinesAtStart = 0;
            _wizardHandler.CurrentBuilderImportModel.StartFromLine = skipNbLinesAtStart;
            _wizardHandler.CurrentBuilderImportModel.HasHeader = _cbHasHeader.Checked;
        }

        /// <summary>
        /// Makes the next PageEnter rerun full setup and clears the preview text, path and comment
        /// label.
        /// </summary>
        public void DoReset()
        {
            _firstInit = true;
            _rtBoxFile2Import.Text = "";
            _lbFilepath.Text = "";
            _lbComment.Visible = false;
        }

        /// <summary>
        /// Detaches the grid's data so its rows can be released.
        /// </summary>
        public void FreeDatas()
        {
            if (_gridCSVFields != null)
            {
                _gridCSVFields.DataSource = null;
            }
        }

        /// <summary>
        /// Fills the format, separator and line controls from the model. Each list DataSource is
        /// replaced only when the model offers a choice list, and it is set before the selection so
        /// the selected value can match an item.
        /// </summary>
        private void _initCommonSettings()
        {
            if (_wizardHandler.CurrentBuilderImportModel.FormatDateChoice != null)
            {
                // Date formats are shown in display form (FrenchDateValues/FrenchDateValue) while
                // the model keeps native format strings.
                _cbDateFormat.DataSource = ImportWizardHandler.FrenchDateValues(_wizardHandler.CurrentBuilderImportModel.FormatDateChoice);
            }
            _cbDateFormat.SelectedValue = ImportWizardHandler.FrenchDateValue(_wizardHandler.CurrentBuilderImportModel.FormatDate);
            _lbDateSample.Text = DateTime.Now.ToString(_wizardHandler.CurrentBuilderImportModel.FormatDate);
            if (_wizardHandler.CurrentBuilderImportModel.FormatDecimalChoice != null)
            {
                _cbDecimal.DataSource = _wizardHandler.CurrentBuilderImportModel.FormatDecimalChoice;
            }
            _cbDecimal.SelectedValue = _wizardHandler.CurrentBuilderImportModel.FormatDecimal;
            _cbDecimal.Text = _wizardHandler.CurrentBuilderImportModel.FormatDecimal;
            _lbDecimalSample.Text = _translateSeparator(_wizardHandler.CurrentBuilderImportModel.FormatDecimal);
            if (_wizardHandler.CurrentBuilderImportModel.FormatTrueFalseChoice != null)
            {
                _cbTrueFalse.DataSource = _wizardHandler.CurrentBuilderImportModel.FormatTrueFalseChoice;
            }
            _cbTrueFalse.SelectedValue = _wizardHandler.CurrentBuilderImportModel.FormatTrueFalse;
            _cbTrueFalse.Text = _wizardHandler.CurrentBuilderImportModel.FormatTrueFalse;

            // The separator selection is only applied when the model has one; an empty value keeps
            // the combo's current selection.
            _CBSeparator.DataSource = _wizardHandler.CurrentBuilderImportModel.SeparatorsChoice;
            if (!string.IsNullOrEmpty(_wizardHandler.CurrentBuilderImportModel.SeparatorsString))
            {
                _CBSeparator.SelectedValue = _wizardHandler.CurrentBuilderImportModel.SeparatorsString;
                _CBSeparator.Text = _wizardHandler.CurrentBuilderImportModel.SeparatorsString;
            }
            _lbFilepath.Text = _wizardHandler.ImportHelper.ImportFile.FullName;
            int startFromLine = _wizardHandler.CurrentBuilderImportModel.StartFromLine;
            bool hasHeader = _wizardHandler.CurrentBuilderImportModel.HasHeader;
            _cbHasHeader.Checked = hasHeader;
            // Inverse of PageLeave: StartFromLine 3 with a header shows 5, without a header shows
            // 4.
            _firstLineNumber.Value = hasHeader ? startFromLine + 2 : startFromLine + 1;

            // The placeholder is filled once; after formatting, the text no longer contains {0}
            // and is left alone.
            if (_lbComment.Text.Contains("{0}"))
                _lbComment.Text = string.Format(_lbComment.Text, ImportWizardHandler.NbMaxVisibleLines);
            _lbComment.Visible = _wizardHandler.IsPartialView;
        }

        private string _getExcelFileAlreadyOpenMessage()
        {
            return String.Format("Veuillez fermer votre fichier {0} afin de poursuivre l'opération", _wizardHandler.ImportHelper.ImportFile.Name);
        }

        /// <summary>
        /// Turns a decimal separator into a French word for the sample label; values other than
        /// comma, semicolon and period give an empty string.
        /// </summary>
        private string _translateSeparator(string separator)
        {
            if (string.IsNullOrEmpty(separator))
                return "";
            if (separator == ",")
                return "Virgules";
            if (separator == ";")
                return "Points virgules";
            if (separator == ".")
                return "Points";
            return "";
        }
        delegate void _printErrorMessageDelegate(string message);
        /// <summary>
        /// Can be called off the UI thread (from _fileHasChanged); Invoke re-enters this method on
        /// the label's thread and returns. An empty message still makes the label visible.
        /// </summary>
        private void _printErrorMessage(string message)
        {
            if (_lbComment.InvokeRequired)
            {
                _lbComment.Invoke(new _printErrorMessageDelegate(_printErrorMessage), message);
                return;
            }
            _lbComment.Text = message;
            _lbComment.Visible = true;
        }
        /// <summary>
        /// Sets up tabs, radios and separator controls for the current file type. Setting a radio's
        /// Checked here can raise _rbFixedWidthColumns_CheckedChanged, which rewrites
        /// FileTypeToImport and reloads the preview.
        /// </summary>
        private void _initAllControls()
        {
            if (_firstInit)
            {
                _initCommonSettings();

                switch (_wizardHandler.ImportHelper.FileTypeToImport)
                {
                    // Fixed-width text: text tab only, separator combo off, fixed width
                    // preselected.
                    case MainImportHelper.SeparatorFileType.RawTextFile:
                        _tabControlPreview.TabPages[0].Show();
                        _rtBoxFile2Import.Text = _wizardHandler.FileContentPreview;
                        _tabControlPreview.SelectedTab = _tabPageText;
                        if (!_tabControlPreview.TabPages.Contains(_tabPageText))
                            _tabControlPreview.TabPages.Add(_tabPageText);
                        if (_tabControlPreview.TabPages.Contains(_tabPageGrid))
                            _tabControlPreview.TabPages.Remove(_tabPageGrid);
                        _collapsiblePanelSeparatorType.Visible = true;
                        _collapsiblePanelSeparatorType.Collapsed = false;
                        _rbFixWidthColumns.Checked = true;

                        _CBSeparator.Enabled = false;

                        // Extensions are compared case-insensitively; .pnm files cannot switch to
                        // delimited, and a .txt file moves to delimited when the PNM format check
                        // returns false, which may show a message box.
                        if (_wizardHandler.ImportHelper.ImportFile.Extension.Equals(".pnm", StringComparison.CurrentCultureIgnoreCase))
                        {
                            _rbSeparatorChar.Enabled = false;
                        }
                        else if (_wizardHandler.ImportHelper.ImportFile.Extension.Equals(".txt", StringComparison.CurrentCultureIgnoreCase) && !_isAValidSAGEPNMFileFormat())
                        {
                            _rbSeparatorChar.Checked = true;
                        }
                        break;
                    // CSV: both tabs, grid selected; the separator panel and combo are only
                    // offered for .txt files, and the grid is built with the current header
                    // setting.
                    case MainImportHelper.SeparatorFileType.CSVFile:
                        if (!_tabControlPreview.TabPages.Contains(_tabPageText))
                            _tabControlPreview.TabPages.Add(_tabPageText);
                        if (!_tabControlPreview.TabPages.Contains(_tabPageGrid))
                            _tabControlPreview.TabPages.Add(_tabPageGrid);
                        _rtBoxFile2Import.Text = _wizardHandler.FileContentPreview;
                        _tabControlPreview.SelectedTab = _tabPageGrid;
                        _rbSeparatorChar.Enabled = true;
                        _rbSeparatorChar.Checked = true;
                        bool displaySeparatorRadioButtons = _wizardHandler.ImportHelper.ImportFile.Extension.Equals(".txt", StringComparison.InvariantCultureIgnoreCase);
                        _CBSeparator.Enabled = displaySeparatorRadioButtons;

                        _collapsiblePanelSeparatorType.Visible = displaySeparatorRadioButtons;
                        _collapsiblePanelSeparatorType.Collapsed = !displaySeparatorRadioButtons;
                        ImportWizardCSVHelper.BuildCSVGridPreview(_gridCSVFields, _wizardHandler, _cbHasHeader.Checked);
                        break;
                    // Spreadsheet or grid-preview CSV: grid tab only, separator panel hidden, and
                    // a warning is shown if the workbook is open elsewhere.
                    case MainImportHelper.SeparatorFileType.CSVInGridPreview:
                    case MainImportHelper.SeparatorFileType.ExcelFile:
                        _tabControlPreview.SelectedTab = _tabPageGrid;
                        if (!_tabControlPreview.TabPages.Contains(_tabPageGrid))
                            _tabControlPreview.TabPages.Add(_tabPageGrid);
                        if (_tabControlPreview.TabPages.Contains(_tabPageText))
                            _tabControlPreview.TabPages.Remove(_tabPageText);
                        _collapsiblePanelSeparatorType.Visible = false;
                        _collapsiblePanelSeparatorType.Collapsed = true;
                        _rbSeparatorChar.Enabled = true;
                        _CBSeparator.Enabled = false;
                        ImportWizardExcelHelper.BuildGridPreview(_gridCSVFields, _wizardHandler, _cbHasHeader.Checked);
                        if (ImportWizardExcelHelper.IsWorkSheetAlreadyOpen(_wizardHandler.ImportHelper.ImportFile.FullName))
                            _printErrorMessage(_getExcelFileAlreadyOpenMessage());
                        break;
                }
                // Subscribed once per setup cycle, so later edits to the file on disk refresh this
                // page.
                _wizardHandler.ImportHelper.FileChanged += _fileHasChanged;
                _firstInit = false;
            }
        }
        /// <summary>
        /// Drops notifications that come within 5 seconds of the last handled one; dropped calls do
        /// not move _lastChanged. As it is set again at the end, after the 1 s wait and reload, the
        /// window counts from when handling finished.
        /// </summary>
        private void _fileHasChanged(object source, FileSystemEventArgs e)
        {
            DateTime now = DateTime.Now;

            // Protection de multi appels proches les une des autres
            if (now.Subtract(_lastChanged) < new TimeSpan(0, 0, 5))
                return;

            // Notifications can still arrive after the control is disposed; returning here keeps
            // them away from disposed controls.
            if (IsDisposed)
                return;

            // On met un petit temps d'attente pour assurer la livraison de tous les bytes du fichier dans le systeme d'écriture de windows ...
            Thread.Sleep(1000);
            // Text sources reload the preview text; spreadsheet sources release the OleDb stream's
            // data and refresh the open-file warning.
            switch (_wizardHandler.ImportHelper.FileTypeToImport)
            {
                case MainImportHelper.SeparatorFileType.RawTextFile:
                case MainImportHelper.SeparatorFileType.CSVFile:
                    _wizardHandler.InitRawTextFilePreview();
                    // An empty reload keeps the previous preview text on screen.
                    if (!string.IsNullOrEmpty(_wizardHandler.FileContentPreview))
                    {
                        PaieNamedWizard.SetTextLabelThreadSafe(_rtBoxFile2Import, _wizardHandler.FileContentPreview);
                    }
                    break;
                case MainImportHelper.SeparatorFileType.ExcelFile:
                case MainImportHelper.SeparatorFileType.CSVInGridPreview:
                    ((ImportOleDbStreamCommon)_wizardHandler.CommonStream).FreeDatas();
                    if (ImportWizardExcelHelper.IsWorkSheetAlreadyOpen(_wizardHandler.ImportHelper.ImportFile.FullName))
                        _printErrorMessage(_getExcelFileAlreadyOpenMessage());
                    else
                        _printErrorMessage("");
                    break;
            }
            _lastChanged = DateTime.Now;
        }

        /// <summary>
        /// Re-parses the file with the model's separator, text identifier and header flag, then
        /// rebuilds the grid. Raw text has no grid. Called after separator and header changes.
        /// </summary>
        private void _rebuildGrid()
        {
            switch (_wizardHandler.ImportHelper.FileTypeToImport)
            {
                case MainImportHelper.SeparatorFileType.CSVFile:
                    ImportWizardCSVHelper.InitAllLines(_wizardHandler.CurrentBuilderImportModel.SeparatorsString,
                        _wizardHandler.CurrentBuilderImportModel.TextIdentifier, _wizardHandler.CurrentBuilderImportModel.HasHeader, _wizardHandler);
                    ImportWizardCSVHelper.BuildCSVGridPreview(_gridCSVFields, _wizardHandler, _wizardHandler.CurrentBuilderImportModel.HasHeader);
                    break;
                case MainImportHelper.SeparatorFileType.CSVInGridPreview:
                case MainImportHelper.SeparatorFileType.ExcelFile:
                    ImportWizardExcelHelper.InitAllLines(_wizardHandler, _wizardHandler.CurrentBuilderImportModel.HasHeader);
                    ImportWizardExcelHelper.BuildGridPreview(_gridCSVFields, _wizardHandler, _wizardHandler.CurrentBuilderImportModel.HasHeader);
                    break;
                case MainImportHelper.SeparatorFileType.RawTextFile:
                    // on a pas besoin d'update la grille sur le type test
                    break;
            }
            // Runs for every file type, raw text included, so the field mapping page is reset
            // after any separator or header change.
            ImportWFieldMapping.Instance.DoReset();
        }

        /// <summary>
        /// Applies the radio choice. Fixed width disables the header panel and unchecks the header
        /// box; delimited checks it and enables the separator combo. Changing the box raises
        /// _cbHasHeader_CheckedChanged, which rebuilds the grid before FileTypeToImport is updated
        /// below, so that rebuild sees the old type. If neither radio is checked, the type is
        /// unchanged.
        /// </summary>
        private void _initFileTypeControls()
        {
            _panelTextHeadSettings.Enabled = !_rbFixWidthColumns.Checked;
            _cbHasHeader.Checked = !_rbFixWidthColumns.Checked;
            _CBSeparator.Enabled = _rbSeparatorChar.Checked;

            if (_rbFixWidthColumns.Checked)
            {
                _wizardHandler.ImportHelper.FileTypeToImport = MainImportHelper.SeparatorFileType.RawTextFile;
            }
            else if (_rbSeparatorChar.Checked)
            {
                _wizardHandler.ImportHelper.FileTypeToImport = MainImportHelper.SeparatorFileType.CSVFile;
            }
            _wizardHandler.InitRawTextFilePreview();
            // Buttons are refreshed because AllowsNext and AllowsFinish depend on
            // FileTypeToImport.
            ImportWizard.Instance.ReinitButtonsVisibility(this);
        }

        public bool AllowsPrevious()
        {
            return true;
        }

        /// <summary>
        /// Exactly one of Next and Finish is allowed: Finish for raw text, Next for every other
        /// type.
        /// </summary>
        public bool AllowsNext()
        {
            return _wizardHandler.ImportHelper.FileTypeToImport != MainImportHelper.SeparatorFileType.RawTextFile;
        }

        public bool AllowsFinish()
        {
            return _wizardHandler.ImportHelper.FileTypeToImport == MainImportHelper.SeparatorFileType.RawTextFile;
        }

        public bool AllowsCancel()
        {
            return true;
        }

        /// <summary>
        /// Fixed width passes only if the PNM format check returns true; spreadsheet sources fail,
        /// with a message box, while the workbook is open elsewhere; anything else passes.
        /// </summary>
        public bool IsValid()
        {
            if (_rbFixWidthColumns.Checked)
            {
                return _isAValidSAGEPNMFileFormat();
            }
            if (_wizardHandler.ImportHelper.FileTypeToImport == MainImportHelper.SeparatorFileType.ExcelFile || _wizardHandler.ImportHelper.FileTypeToImport == MainImportHelper.SeparatorFileType.CSVInGridPreview)
            {
                // On check l'existance d'un fichier xls/xlsx ouvert
                if (ImportWizardExcelHelper.IsWorkSheetAlreadyOpen(_wizardHandler.ImportHelper.ImportFile.FullName))
                {
                    PaieMessageBoxHelper.PaieMessageBox((PaieForm)ParentForm, _getExcelFileAlreadyOpenMessage());
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only Beneficiaire and Honoraire imports can return true; other classes return false
        /// without a message.
        /// </summary>
        private bool _isAValidSAGEPNMFileFormat()
        {
            // L'import des fichiers PNM ( largeur caractères fixes ) ne sont possibles que pour les imports de bénéficiaires / honoraires
            // PORTAGE LEGACY I6
            if (_wizardHandler.ClassObjToImport != MainImportHelper.ClassToImport.Beneficiaire
                && _wizardHandler.ClassObjToImport != MainImportHelper.ClassToImport.Honoraire)
            {
                return false;
            }
            // Splitting on both CR and LF with empty entries removed treats CRLF as one break and
            // drops blank lines.
            string[] allLines = _wizardHandler.FileContentPreview.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            int NbOtherLinesInOtherFormat = 0;
            foreach (string line in allLines)
            {
                MainImportHelper.ClassToImport lineType = PNMStreamCommon.GetSageComptaTextFileLineType(line);
                // PORTAGE LEGACY I6
                if (lineType != MainImportHelper.ClassToImport.ParamImportPNM)
                    NbOtherLinesInOtherFormat++;
            }
            // True when at least one line's type is not ParamImportPNM. With 3 lines, 1
            // ParamImportPNM and 2 others, the count is 2 and the result is true; an empty preview
            // gives 0, a message box and false.
            Boolean result = NbOtherLinesInOtherFormat > 0;
            if (NbOtherLinesInOtherFormat <= 0)
            {
                string classDescription = "Honoraires";
                // PORTAGE LEGACY I6
                if (_wizardHandler.ClassObjToImport == MainImportHelper.ClassToImport.Beneficiaire)
                    classDescription = "Bénéficiaires";
                PaieMessageBoxHelper.PaieMessageBox((PaieForm)ParentForm, string.Format("Le fichier d'import des {0} ne correspond au format défini.", classDescription), "Problème format fichier");
            }
            return result;
        }

        /// <summary>
        /// DateTime.ToString throws FormatException on an invalid format string; the catch shows
        /// "Erreur format" and, as the exception skips the next lines, the model keeps its previous
        /// date format. Empty text does not overwrite the model either.
        /// </summary>
        private void _cbDateFormat_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                _lbDateSample.Text = DateTime.Now.ToString(ImportWizardHandler.NativeDateValue(_cbDateFormat.Text));
                if (!string.IsNullOrEmpty(_cbDateFormat.Text))
                {
                    _wizardHandler.CurrentBuilderImportModel.FormatDate = ImportWizardHandler.NativeDateValue(_cbDateFormat.Text);
                }
            }
            catch (Exception)
            {
                _lbDateSample.Text = "Erreur format";
            }
        }

        /// <summary>
        /// The only radio handler; _initFileTypeControls reads the state of both radios, so it
        /// covers either choice.
        /// </summary>
        private void _rbFixedWidthColumns_CheckedChanged(object sender, EventArgs e)
        {
            _initFileTypeControls();
        }

        /// <summary>
        /// Only updates the sample label; the model gets the decimal separator in PageLeave.
        /// </summary>
        private void _cbDecimal_SelectedValueChanged(object sender, EventArgs e)
        {
            _lbDecimalSample.Text = _translateSeparator(_cbDecimal.Text);
        }

        /// <summary>
        /// Runs on every text change; empty text keeps the model's previous separator, but the grid
        /// is still rebuilt.
        /// </summary>
        private void _CBSeparator_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_CBSeparator.Text))
                _wizardHandler.CurrentBuilderImportModel.SeparatorsString = _CBSeparator.Text;
            _rebuildGrid();
        }

        private void _cbHasHeader_CheckedChanged(object sender, EventArgs e)
        {
            _wizardHandler.CurrentBuilderImportModel.HasHeader = _cbHasHeader.Checked;
            _firstLineNumber.Value = _cbHasHeader.Checked ? 2 : 1;
            _rebuildGrid();
        }

        /// <summary>
        /// Keeps the line number at or above 2 with a header, 1 without, so StartFromLine is never
        /// negative. Setting Value here raises this handler again, and both calls compute the same
        /// StartFromLine: with a header, 1 becomes 2 and gives 0.
        /// </summary>
        private void _firstLineNumber_ValueChanged(object sender, EventArgs e)
        {
            if (_cbHasHeader.Checked && _firstLineNumber.Value < 2)
                _firstLineNumber.Value = 2;
            else if (!_cbHasHeader.Checked && _firstLineNumber.Value < 1)
                _firstLineNumber.Value = 1;
            _wizardHandler.CurrentBuilderImportModel.StartFromLine = _cbHasHeader.Checked ? (int)_firstLineNumber.Value - 2 : (int)_firstLineNumber.Value - 1;
        }
        /// <summary>
        /// Disposes the designer's component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Only the date, decimal and separator combos, the fixed-width radio, the
        /// header box and the line number have handlers; the true/false combo is read only in
        /// PageLeave. The Tabulation item's value is the two-character string backslash-t, not a
        /// tab character.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWTextFormat));
            Janus.Windows.GridEX.GridEXLayout _gridCSVFields_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem5 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem6 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem7 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem8 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem9 = new Janus.Windows.EditControls.UIComboBoxItem();
            this._collapsiblePanelPreview = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbComment = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tabControlPreview = new System.Windows.Forms.TabControl();
            this._tabPageText = new System.Windows.Forms.TabPage();
            this._rtBoxFile2Import = new ImportNumberedTextBoxUC();
            this._tabPageGrid = new System.Windows.Forms.TabPage();
            this._gridCSVFields = new Janus.Windows.GridEX.GridEX();
            this._lbFilepath = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._collapsiblePanelHeaderSettings = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelTextHeadSettings = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._lbStartAtLineNumber = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._firstLineNumber = new System.Windows.Forms.NumericUpDown();
            this._cbHasHeader = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._collapsiblePanelSeparatorType = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSeparatorType = new AlteTra.Winforms.Controls.UbiPanel();
            this._CBSeparator = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._rbFixWidthColumns = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbSeparatorChar = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._collapsiblePanelFormatSettings = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbDecimalSample = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbDateSample = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbFormatTrueFalse = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbFormatDate = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbFormatDecimal = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._cbDateFormat = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._cbDecimal = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._cbTrueFalse = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._collapsiblePanelPreview.PnContenu.SuspendLayout();
            this._collapsiblePanelPreview.SuspendLayout();
            this._tabControlPreview.SuspendLayout();
            this._tabPageText.SuspendLayout();
            this._tabPageGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridCSVFields)).BeginInit();
            this._collapsiblePanelHeaderSettings.PnContenu.SuspendLayout();
            this._collapsiblePanelHeaderSettings.SuspendLayout();
            this._panelTextHeadSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._firstLineNumber)).BeginInit();
            this._collapsiblePanelSeparatorType.PnContenu.SuspendLayout();
            this._collapsiblePanelSeparatorType.SuspendLayout();
            this._panelSeparatorType.SuspendLayout();
            this._collapsiblePanelFormatSettings.PnContenu.SuspendLayout();
            this._collapsiblePanelFormatSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _collapsiblePanelPreview
            // 
            this._collapsiblePanelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsiblePanelPreview.Location = new System.Drawing.Point(0, 293);
            this._collapsiblePanelPreview.Name = "_collapsiblePanelPreview";
            // 
            // _collapsiblePanelPreview.PnContenu
            // 
            this._collapsiblePanelPreview.PnContenu.Controls.Add(this._lbComment);
            this._collapsiblePanelPreview.PnContenu.Controls.Add(this._tabControlPreview);
            this._collapsiblePanelPreview.PnContenu.Controls.Add(this._lbFilepath);
            this._collapsiblePanelPreview.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsiblePanelPreview.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsiblePanelPreview.PnContenu.Name = "Contenu";
            this._collapsiblePanelPreview.PnContenu.Size = new System.Drawing.Size(630, 162);
            this._collapsiblePanelPreview.Size = new System.Drawing.Size(630, 192);
            this._collapsiblePanelPreview.TabIndex = 26;
            this._collapsiblePanelPreview.Titre = "Aperçu";
            // 
            // _lbComment
            // 
            this._lbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lbComment.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbComment.ForeColor = System.Drawing.Color.Maroon;
            this._lbComment.Location = new System.Drawing.Point(157, 19);
            this._lbComment.Name = "_lbComment";
            this._lbComment.Size = new System.Drawing.Size(466, 14);
            this._lbComment.TabIndex = 18;
            this._lbComment.Text = "Attention, nous n\'affichons que les {0} premières lignes du fichier";
            this._lbComment.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _tabControlPreview
            // 
            this._tabControlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControlPreview.Controls.Add(this._tabPageText);
            this._tabControlPreview.Controls.Add(this._tabPageGrid);
            this._tabControlPreview.Location = new System.Drawing.Point(3, 19);
            this._tabControlPreview.Name = "_tabControlPreview";
            this._tabControlPreview.SelectedIndex = 0;
            this._tabControlPreview.Size = new System.Drawing.Size(627, 143);
            this._tabControlPreview.TabIndex = 24;
            // 
            // _tabPageText
            // 
            this._tabPageText.Controls.Add(this._rtBoxFile2Import);
            this._tabPageText.Location = new System.Drawing.Point(4, 22);
            this._tabPageText.Name = "_tabPageText";
            this._tabPageText.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageText.Size = new System.Drawing.Size(619, 117);
            this._tabPageText.TabIndex = 0;
            this._tabPageText.Text = "Texte";
            this._tabPageText.UseVisualStyleBackColor = true;
            // 
            // _rtBoxFile2Import
            // 
            this._rtBoxFile2Import.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._rtBoxFile2Import.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rtBoxFile2Import.Location = new System.Drawing.Point(3, 3);
            this._rtBoxFile2Import.Name = "_rtBoxFile2Import";
            this._rtBoxFile2Import.ReadOnly = true;
            this._rtBoxFile2Import.Size = new System.Drawing.Size(613, 111);
            this._rtBoxFile2Import.TabIndex = 20;
            // 
            // _tabPageGrid
            // 
            this._tabPageGrid.Controls.Add(this._gridCSVFields);
            this._tabPageGrid.Location = new System.Drawing.Point(4, 22);
            this._tabPageGrid.Name = "_tabPageGrid";
            this._tabPageGrid.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageGrid.Size = new System.Drawing.Size(619, 117);
            this._tabPageGrid.TabIndex = 1;
            this._tabPageGrid.Text = "Grille";
            this._tabPageGrid.UseVisualStyleBackColor = true;
            // 
            // _gridCSVFields
            // 
            this._gridCSVFields.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this._gridCSVFields.BuiltInTextsData = resources.GetString("_gridCSVFields.BuiltInTextsData");
            this._gridCSVFields.CellToolTip = Janus.Windows.GridEX.CellToolTip.Auto;
            _gridCSVFields_DesignTimeLayout.LayoutString = resources.GetString("_gridCSVFields_DesignTimeLayout.LayoutString");
            this._gridCSVFields.DesignTimeLayout = _gridCSVFields_DesignTimeLayout;
            this._gridCSVFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridCSVFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gridCSVFields.GroupByBoxVisible = false;
            this._gridCSVFields.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._gridCSVFields.IncrementalSearchMode = Janus.Windows.GridEX.IncrementalSearchMode.StartsWith;
            this._gridCSVFields.Location = new System.Drawing.Point(3, 3);
            this._gridCSVFields.Name = "_gridCSVFields";
            this._gridCSVFields.SettingsKey = "RootColumnsTree";
            this._gridCSVFields.Size = new System.Drawing.Size(613, 111);
            this._gridCSVFields.TabIndex = 23;
            // 
            // _lbFilepath
            // 
            this._lbFilepath.AutoSize = true;
            this._lbFilepath.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFilepath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFilepath.Location = new System.Drawing.Point(18, 2);
            this._lbFilepath.Name = "_lbFilepath";
            this._lbFilepath.Size = new System.Drawing.Size(129, 14);
            this._lbFilepath.TabIndex = 12;
            this._lbFilepath.Text = "filepath\\file2import.txt";
            // 
            // _collapsiblePanelHeaderSettings
            // 
            this._collapsiblePanelHeaderSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this._collapsiblePanelHeaderSettings.Location = new System.Drawing.Point(0, 210);
            this._collapsiblePanelHeaderSettings.Name = "_collapsiblePanelHeaderSettings";
            // 
            // _collapsiblePanelHeaderSettings.PnContenu
            // 
            this._collapsiblePanelHeaderSettings.PnContenu.Controls.Add(this._panelTextHeadSettings);
            this._collapsiblePanelHeaderSettings.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsiblePanelHeaderSettings.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsiblePanelHeaderSettings.PnContenu.Name = "Contenu";
            this._collapsiblePanelHeaderSettings.PnContenu.Size = new System.Drawing.Size(630, 53);
            this._collapsiblePanelHeaderSettings.Size = new System.Drawing.Size(630, 83);
            this._collapsiblePanelHeaderSettings.TabIndex = 18;
            this._collapsiblePanelHeaderSettings.Titre = "Paramètres";
            // 
            // _panelTextHeadSettings
            // 
            this._panelTextHeadSettings.BackColor = System.Drawing.Color.Transparent;
            this._panelTextHeadSettings.BorderColor = System.Drawing.Color.Transparent;
            this._panelTextHeadSettings.Controls.Add(this._lbStartAtLineNumber);
            this._panelTextHeadSettings.Controls.Add(this._firstLineNumber);
            this._panelTextHeadSettings.Controls.Add(this._cbHasHeader);
            this._panelTextHeadSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelTextHeadSettings.Edge = 0;
            this._panelTextHeadSettings.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._panelTextHeadSettings.Image = null;
            this._panelTextHeadSettings.Location = new System.Drawing.Point(0, 0);
            this._panelTextHeadSettings.Name = "_panelTextHeadSettings";
            this._panelTextHeadSettings.PanelAOuvrirFermer = null;
            this._panelTextHeadSettings.Selected = false;
            this._panelTextHeadSettings.Size = new System.Drawing.Size(630, 53);
            this._panelTextHeadSettings.TabIndex = 19;
            this._panelTextHeadSettings.Titre = null;
            // 
            // _lbStartAtLineNumber
            // 
            this._lbStartAtLineNumber.AutoSize = true;
            this._lbStartAtLineNumber.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbStartAtLineNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbStartAtLineNumber.Location = new System.Drawing.Point(18, 27);
            this._lbStartAtLineNumber.Name = "_lbStartAtLineNumber";
            this._lbStartAtLineNumber.Size = new System.Drawing.Size(225, 14);
            this._lbStartAtLineNumber.TabIndex = 14;
            this._lbStartAtLineNumber.Text = "Commencer l\'import à partir de la ligne :";
            // 
            // _firstLineNumber
            // 
            this._firstLineNumber.Location = new System.Drawing.Point(250, 26);
            this._firstLineNumber.Name = "_firstLineNumber";
            this._firstLineNumber.Size = new System.Drawing.Size(44, 20);
            this._firstLineNumber.TabIndex = 16;
            this._firstLineNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._firstLineNumber.ValueChanged += new System.EventHandler(this._firstLineNumber_ValueChanged);
            // 
            // _cbHasHeader
            // 
            this._cbHasHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._cbHasHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbHasHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbHasHeader.Location = new System.Drawing.Point(18, 3);
            this._cbHasHeader.Name = "_cbHasHeader";
            this._cbHasHeader.Size = new System.Drawing.Size(352, 23);
            this._cbHasHeader.TabIndex = 17;
            this._cbHasHeader.Text = "Ignorer la première ligne d\'entête";
            this._cbHasHeader.UseVisualStyleBackColor = true;
            this._cbHasHeader.CheckedChanged += new System.EventHandler(this._cbHasHeader_CheckedChanged);
            // 
            // _collapsiblePanelSeparatorType
            // 
            this._collapsiblePanelSeparatorType.Dock = System.Windows.Forms.DockStyle.Top;
            this._collapsiblePanelSeparatorType.Location = new System.Drawing.Point(0, 118);
            this._collapsiblePanelSeparatorType.Name = "_collapsiblePanelSeparatorType";
            // 
            // _collapsiblePanelSeparatorType.PnContenu
            // 
            this._collapsiblePanelSeparatorType.PnContenu.Controls.Add(this._panelSeparatorType);
            this._collapsiblePanelSeparatorType.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsiblePanelSeparatorType.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsiblePanelSeparatorType.PnContenu.Name = "Contenu";
            this._collapsiblePanelSeparatorType.PnContenu.Size = new System.Drawing.Size(630, 62);
            this._collapsiblePanelSeparatorType.Size = new System.Drawing.Size(630, 92);
            this._collapsiblePanelSeparatorType.TabIndex = 18;
            this._collapsiblePanelSeparatorType.Titre = "Choisissez le type de fichier qui décrit vos données :";
            // 
            // _panelSeparatorType
            // 
            this._panelSeparatorType.Controls.Add(this._CBSeparator);
            this._panelSeparatorType.Controls.Add(this._rbFixWidthColumns);
            this._panelSeparatorType.Controls.Add(this._rbSeparatorChar);
            this._panelSeparatorType.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSeparatorType.Location = new System.Drawing.Point(0, 0);
            this._panelSeparatorType.Name = "_panelSeparatorType";
            this._panelSeparatorType.Size = new System.Drawing.Size(630, 62);
            this._panelSeparatorType.TabIndex = 21;
            // 
            // _CBSeparator
            // 
            this._CBSeparator.EnumDatasource = null;
            this._CBSeparator.FilterEnumDataSource = null;
            this._CBSeparator.Font = new System.Drawing.Font("Tahoma", 9F);
            this._CBSeparator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.IsSeparator = false;
            uiComboBoxItem1.Text = ";";
            uiComboBoxItem1.Value = ";";
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.IsSeparator = false;
            uiComboBoxItem2.Text = ",";
            uiComboBoxItem2.Value = ",";
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.IsSeparator = false;
            uiComboBoxItem3.Text = "Tabulation";
            uiComboBoxItem3.Value = "\\t";
            this._CBSeparator.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3});
            this._CBSeparator.Location = new System.Drawing.Point(399, 26);
            this._CBSeparator.Name = "_CBSeparator";
            this._CBSeparator.Size = new System.Drawing.Size(62, 22);
            this._CBSeparator.TabIndex = 17;
            this._CBSeparator.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this._CBSeparator.TextChanged += new System.EventHandler(this._CBSeparator_TextChanged);
            // 
            // _rbFixWidthColumns
            // 
            this._rbFixWidthColumns.AutoSize = true;
            this._rbFixWidthColumns.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbFixWidthColumns.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbFixWidthColumns.Location = new System.Drawing.Point(18, 8);
            this._rbFixWidthColumns.Name = "_rbFixWidthColumns";
            this._rbFixWidthColumns.Size = new System.Drawing.Size(365, 18);
            this._rbFixWidthColumns.TabIndex = 9;
            this._rbFixWidthColumns.TabStop = true;
            this._rbFixWidthColumns.Text = "Largeur fixe : Champs alignés en colonnes, type SAGE compta";
            this._rbFixWidthColumns.UseVisualStyleBackColor = true;
            this._rbFixWidthColumns.CheckedChanged += new System.EventHandler(this._rbFixedWidthColumns_CheckedChanged);
            // 
            // _rbSeparatorChar
            // 
            this._rbSeparatorChar.AutoSize = true;
            this._rbSeparatorChar.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbSeparatorChar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbSeparatorChar.Location = new System.Drawing.Point(18, 29);
            this._rbSeparatorChar.Name = "_rbSeparatorChar";
            this._rbSeparatorChar.Size = new System.Drawing.Size(313, 18);
            this._rbSeparatorChar.TabIndex = 8;
            this._rbSeparatorChar.TabStop = true;
            this._rbSeparatorChar.Text = "Délimité : les champs sont séparés par le caractère : ";
            this._rbSeparatorChar.UseVisualStyleBackColor = true;
            // 
            // _collapsiblePanelFormatSettings
            // 
            this._collapsiblePanelFormatSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this._collapsiblePanelFormatSettings.Location = new System.Drawing.Point(0, 0);
            this._collapsiblePanelFormatSettings.Name = "_collapsiblePanelFormatSettings";
            // 
            // _collapsiblePanelFormatSettings.PnContenu
            // 
            this._collapsiblePanelFormatSettings.PnContenu.Controls.Add(this._lbDecimalSample);
            this._collapsiblePanelFormatSettings.PnContenu.Controls.Add(this._lbDateSample);
            this._collapsiblePanelFormatSettings.PnContenu.Controls.Add(this._lbFormatTrueFalse);
            this._collapsiblePanelFormatSettings.PnContenu.Controls.Add(this._lbFormatDate);
            this._collapsiblePanelFormatSettings.PnContenu.Controls.Add(this._lbFormatDecimal);
            this._collapsiblePanelFormatSettings.PnContenu.Controls.Add(this._cbDateFormat);
            this._collapsiblePanelFormatSettings.PnContenu.Controls.Add(this._cbDecimal);
            this._collapsiblePanelFormatSettings.PnContenu.Controls.Add(this._cbTrueFalse);
            this._collapsiblePanelFormatSettings.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsiblePanelFormatSettings.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsiblePanelFormatSettings.PnContenu.Name = "Contenu";
            this._collapsiblePanelFormatSettings.PnContenu.Size = new System.Drawing.Size(630, 88);
            this._collapsiblePanelFormatSettings.Size = new System.Drawing.Size(630, 118);
            this._collapsiblePanelFormatSettings.TabIndex = 25;
            this._collapsiblePanelFormatSettings.Titre = "Format des données";
            // 
            // _lbDecimalSample
            // 
            this._lbDecimalSample.AutoSize = true;
            this._lbDecimalSample.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDecimalSample.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDecimalSample.Location = new System.Drawing.Point(278, 38);
            this._lbDecimalSample.Name = "_lbDecimalSample";
            this._lbDecimalSample.Size = new System.Drawing.Size(11, 14);
            this._lbDecimalSample.TabIndex = 31;
            this._lbDecimalSample.Text = "-";
            // 
            // _lbDateSample
            // 
            this._lbDateSample.AutoSize = true;
            this._lbDateSample.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateSample.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateSample.Location = new System.Drawing.Point(278, 13);
            this._lbDateSample.Name = "_lbDateSample";
            this._lbDateSample.Size = new System.Drawing.Size(11, 14);
            this._lbDateSample.TabIndex = 18;
            this._lbDateSample.Text = "-";
            // 
            // _lbFormatTrueFalse
            // 
            this._lbFormatTrueFalse.AutoSize = true;
            this._lbFormatTrueFalse.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFormatTrueFalse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFormatTrueFalse.Location = new System.Drawing.Point(18, 57);
            this._lbFormatTrueFalse.Name = "_lbFormatTrueFalse";
            this._lbFormatTrueFalse.Size = new System.Drawing.Size(65, 14);
            this._lbFormatTrueFalse.TabIndex = 30;
            this._lbFormatTrueFalse.Text = "Vrai/Faux :";
            // 
            // _lbFormatDate
            // 
            this._lbFormatDate.AutoSize = true;
            this._lbFormatDate.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFormatDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFormatDate.Location = new System.Drawing.Point(18, 8);
            this._lbFormatDate.Name = "_lbFormatDate";
            this._lbFormatDate.Size = new System.Drawing.Size(41, 14);
            this._lbFormatDate.TabIndex = 23;
            this._lbFormatDate.Text = "Date :";
            // 
            // _lbFormatDecimal
            // 
            this._lbFormatDecimal.AutoSize = true;
            this._lbFormatDecimal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFormatDecimal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFormatDecimal.Location = new System.Drawing.Point(18, 33);
            this._lbFormatDecimal.Name = "_lbFormatDecimal";
            this._lbFormatDecimal.Size = new System.Drawing.Size(131, 14);
            this._lbFormatDecimal.TabIndex = 29;
            this._lbFormatDecimal.Text = "Séparateur décimales :";
            // 
            // _cbDateFormat
            // 
            this._cbDateFormat.EnumDatasource = null;
            this._cbDateFormat.FilterEnumDataSource = null;
            this._cbDateFormat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbDateFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            uiComboBoxItem4.FormatStyle.Alpha = 0;
            uiComboBoxItem4.IsSeparator = false;
            uiComboBoxItem4.Text = "JJ/MM/AAAA";
            uiComboBoxItem4.Value = "dd/MM/yyyy";
            uiComboBoxItem5.FormatStyle.Alpha = 0;
            uiComboBoxItem5.IsSeparator = false;
            uiComboBoxItem5.Text = "";
            this._cbDateFormat.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem4,
            uiComboBoxItem5});
            this._cbDateFormat.Location = new System.Drawing.Point(163, 5);
            this._cbDateFormat.Name = "_cbDateFormat";
            this._cbDateFormat.Size = new System.Drawing.Size(109, 22);
            this._cbDateFormat.TabIndex = 26;
            this._cbDateFormat.Text = "dd/MM/yyyy";
            this._cbDateFormat.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this._cbDateFormat.SelectedValueChanged += new System.EventHandler(this._cbDateFormat_SelectedValueChanged);
            // 
            // _cbDecimal
            // 
            this._cbDecimal.EnumDatasource = null;
            this._cbDecimal.FilterEnumDataSource = null;
            this._cbDecimal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbDecimal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            uiComboBoxItem6.FormatStyle.Alpha = 0;
            uiComboBoxItem6.IsSeparator = false;
            uiComboBoxItem6.Text = ",";
            uiComboBoxItem6.Value = ",";
            uiComboBoxItem7.FormatStyle.Alpha = 0;
            uiComboBoxItem7.IsSeparator = false;
            uiComboBoxItem7.Text = ".";
            uiComboBoxItem7.Value = ".";
            this._cbDecimal.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem6,
            uiComboBoxItem7});
            this._cbDecimal.Location = new System.Drawing.Point(163, 30);
            this._cbDecimal.Name = "_cbDecimal";
            this._cbDecimal.SelectedIndex = 0;
            this._cbDecimal.Size = new System.Drawing.Size(109, 22);
            this._cbDecimal.TabIndex = 27;
            this._cbDecimal.Text = ",";
            this._cbDecimal.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this._cbDecimal.SelectedValueChanged += new System.EventHandler(this._cbDecimal_SelectedValueChanged);
            // 
            // _cbTrueFalse
            // 
            this._cbTrueFalse.EnumDatasource = null;
            this._cbTrueFalse.FilterEnumDataSource = null;
            this._cbTrueFalse.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbTrueFalse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            uiComboBoxItem8.FormatStyle.Alpha = 0;
            uiComboBoxItem8.IsSeparator = false;
            uiComboBoxItem8.Text = "Vrai/Faux";
            uiComboBoxItem8.Value = "Vrai/Faux";
            uiComboBoxItem9.FormatStyle.Alpha = 0;
            uiComboBoxItem9.IsSeparator = false;
            uiComboBoxItem9.Text = "1/0";
            uiComboBoxItem9.Value = "1/0";
            this._cbTrueFalse.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem8,
            uiComboBoxItem9});
            this._cbTrueFalse.Location = new System.Drawing.Point(163, 54);
            this._cbTrueFalse.Name = "_cbTrueFalse";
            this._cbTrueFalse.SelectedIndex = 0;
            this._cbTrueFalse.Size = new System.Drawing.Size(109, 22);
            this._cbTrueFalse.TabIndex = 28;
            this._cbTrueFalse.Text = "Vrai/Faux";
            this._cbTrueFalse.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // ImportWTextFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._collapsiblePanelPreview);
            this.Controls.Add(this._collapsiblePanelHeaderSettings);
            this.Controls.Add(this._collapsiblePanelSeparatorType);
            this.Controls.Add(this._collapsiblePanelFormatSettings);
            this.Name = "ImportWTextFormat";
            this.Size = new System.Drawing.Size(630, 485);
            this._collapsiblePanelPreview.PnContenu.ResumeLayout(false);
            this._collapsiblePanelPreview.PnContenu.PerformLayout();
            this._collapsiblePanelPreview.ResumeLayout(false);
            this._tabControlPreview.ResumeLayout(false);
            this._tabPageText.ResumeLayout(false);
            this._tabPageGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridCSVFields)).EndInit();
            this._collapsiblePanelHeaderSettings.PnContenu.ResumeLayout(false);
            this._collapsiblePanelHeaderSettings.ResumeLayout(false);
            this._panelTextHeadSettings.ResumeLayout(false);
            this._panelTextHeadSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._firstLineNumber)).EndInit();
            this._collapsiblePanelSeparatorType.PnContenu.ResumeLayout(false);
            this._collapsiblePanelSeparatorType.ResumeLayout(false);
            this._panelSeparatorType.ResumeLayout(false);
            this._panelSeparatorType.PerformLayout();
            this._collapsiblePanelFormatSettings.PnContenu.ResumeLayout(false);
            this._collapsiblePanelFormatSettings.PnContenu.PerformLayout();
            this._collapsiblePanelFormatSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
