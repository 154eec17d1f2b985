/*
 * Dialog that lists the saved import models for one import target and shows the selected model's
 * column mapping and parsing settings read-only. The constructor loads the models for that target
 * into a list and hands it to the embedded preferences list control. That control raises selection
 * and error events, which refresh the grid and setting labels or show the error text. OK saves the
 * list's pending changes and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Velnefen;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    partial class ImportManageModels : PaieForm
    {
        #region Private Fields
        /// <summary>
        /// Import target whose name selects which models are loaded; it is also passed to the
        /// preferences list as its ClassType.
        /// </summary>
        private readonly MainImportHelper.ClassToImport _classToImport;
        #endregion

        #region Public Constructors and Destructors

        /// <summary>
        /// Uses AucuneDefault as the target and no parent form.
        /// </summary>
        public ImportManageModels()
            : this(MainImportHelper.ClassToImport.AucuneDefault, null)
        { }

        #endregion

        #region Private Fields
        /// <summary>
        /// Filled by the constructor before _initModelsProfiles assigns it to the preferences list.
        /// </summary>
        private readonly UbiList<IPreference> _importModelsList = new UbiList<IPreference>();
        #endregion

        #region Public Constructors and Destructors

        public ImportManageModels(MainImportHelper.ClassToImport classToImport, PaieForm paieForm)
            : base(paieForm)
        {
            InitializeComponent();
            _classToImport = classToImport;
            // Models are inserted before _initModelsProfiles runs, so the list is already filled
            // when it is given to the control.
            _importModelsList.InsertCollection(ImportModelManagerHelper.GetImportModels(_classToImport.ToString()));
            _initModelsProfiles();
        }
        #endregion

        #region Methods and Destructors during the form
        private void ImportManageModels_Load(object sender, EventArgs e)
        {
            _gridImportModel.AutoSizeColumns();
        }
        #endregion

        #region Properties
        public IPreference SelectedPreference
        {
            get { return _preferencesList.SelectedPreference; }

            set { _preferencesList.SelectedPreference = value; }
        }
        #endregion

        #region Methods and Destructors during the form
        private void _preferencesList_ChangeSelection(object sender, EventArgs e)
        {
            // Clears any earlier error so it does not stay on screen for the new selection.
            _lbError.Text = "";
            _initSelectedModel();
        }

        /// <summary>
        /// Initialize the import models profiles
        /// </summary>
        private void _initModelsProfiles()
        {
            _preferencesList.CaptionText = "Modèles d'import";
            _preferencesList.ClassType = _classToImport;
            _preferencesList.TypeOfPreference = TypePreference.Import;
            _preferencesList.List = _importModelsList;
        }

        /// <summary>
        /// Initialize the selected model
        /// </summary>
        private void _initSelectedModel()
        {
            // The grid is emptied first, so a null selection leaves no columns from the previous
            // model.
            _gridImportModel.DataSource = null;

            if (_preferencesList.SelectedPreference != null)
            {
                // The preference's stored value is cast straight to ImportModel.
                ImportModel model = (ImportModel)PaieSettings.GetPreferenceObjValue(_preferencesList.SelectedPreference);

                _gridImportModel.DataSource = model.Columns;

                GridEXColumn colName = _gridImportModel.RootTable.Columns["TitleKey"];
                GridEXColumn colPos = _gridImportModel.RootTable.Columns["Position"];

                // Columns are looked up by name and may be absent. When HasHeader is true,
                // TitleKey is shown and Position is hidden; when it is false, the reverse.
                if (colName != null)
                {
                    colName.Visible = model.HasHeader;
                }

                if (colPos != null)
                {
                    colPos.Visible = !model.HasHeader;
                }

                _gridImportModel.AutoSizeColumns();

                string valueInFrench = ImportWizardHandler.FrenchDateValue(model.FormatDate);

                _lbFormatDate.Text = valueInFrench;
                _lbFormatDecimal.Text = model.FormatDecimal;
                _lbTrueFalse.Text = model.FormatTrueFalse;
                _lbHasHeader.Text = model.HasHeader ? "OUI" : "NON";
                _lbSeparator.Text = model.SeparatorsString;
                // Shown as StartFromLine plus one, so a stored 0 displays as "1".
                _lbStartFromLine.Text = (model.StartFromLine + 1).ToString();
            }
            else
            {
                _gridImportModel.DataSource = null;
            }
        }

        private void _btValidate_Click(object sender, EventArgs e)
        {
            // Edits made in the list are saved only here; Cancel closes without calling
            // SaveChanges.
            _preferencesList.SaveChanges();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void _preferencesList_Error(object sender, EventArgs e)
        {
            // The sender is the list that raised the event, and its ErrorMessage goes into the
            // maroon error label.
            PreferencesList pf = sender as PreferencesList;
            _lbError.Text = pf.ErrorMessage;
        }
        #endregion
    }
}
