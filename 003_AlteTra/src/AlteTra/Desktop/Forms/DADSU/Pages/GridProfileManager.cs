/*
 * Lets the user pick a grid profile from a preference list and shows the columns stored in the
 * chosen profile. The constructor loads the profiles for the given preference type and import
 * class into one list and hands it to the PreferencesList control. Each selection change then
 * clears the error label and rebinds the column grid. Only OK calls SaveChanges on the list before
 * closing with DialogResult.OK, while Cancel closes through the button's own DialogResult without
 * saving. Errors raised by the list are shown in the label under the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.TabbedMdi;
using Janus.Windows.UI.Tab;
using Valdera.Kernel.Collections;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.Forms.DADSU.Import;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class GridProfileManager : Forms.Tools.Controls.PaieForm
    {
        #region Attributs

        /// <summary>
        /// Backing list shared with _preferencesList; SelectedProfile only accepts profiles that
        /// are members of it.
        /// </summary>
        private readonly UbiList<IPreference> _gridModelsList = new UbiList<IPreference>();

        private readonly MainImportHelper.ClassToImport _classType;

        #endregion

        #region ctor 

        public GridProfileManager(TypePreference typePreference, MainImportHelper.ClassToImport classType) : base(GridEdition.Instance)
        {
            InitializeComponent();

            _classType = classType;

            this._gridModelsList.FillFrom(GridHelper.GetGridProfiles(typePreference, _classType));
            this._preferencesList.List = _gridModelsList;
            this._preferencesList.CaptionText = "Modèles de grille";
            this._preferencesList.TypeOfPreference = typePreference;
            this._preferencesList.ClassType = _classType;
        }
        #endregion

        #region Propriétés

        public IPreference SelectedProfile
        {
            get { return this._preferencesList.SelectedPreference; }

            set
            {
                // A null value or a profile absent from the list is ignored, so the current
                // selection stays as it was.
                if (value != null && this._gridModelsList.Contains(value))
                {
                    this._preferencesList.SelectedPreference = value;
                }
            }
        }
        #endregion

        #region Evénements

        private void _preferencesList_ChangeSelection(object sender, EventArgs e)
        {
            this._lbError.Text = "";
            _initSelectedModel();
        }

        /// <summary>
        /// Initialise la grille des nomenclature avec le modèle sélectionné
        /// </summary>
        private void _initSelectedModel()
        {
            IPreference model = this._preferencesList.SelectedPreference;

            if (model != null)
            {
                // The stored value must be a Grid, otherwise the cast throws.
                var preferenceObj = (Grid)PaieSettings.GetPreferenceObjValue(model);
                // Clearing first drops the previous binding, so the grid rebinds even when the new
                // column list is the same object.
                _gridColumnSelection.DataSource = null;
                _gridColumnSelection.DataSource = preferenceObj.GridColumns;
            }
            else
            {
                _gridColumnSelection.DataSource = null;
            }
        }

        private void _paieButtonValidate_Click(object sender, EventArgs e)
        {
            this._preferencesList.SaveChanges();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _preferencesList_Error(object sender, EventArgs e)
        {
            var preferencesList = sender as PreferencesList;
            // Relies on sender being the PreferencesList that raised ErrorTriggered.
            this._lbError.Text = preferencesList.ErrorMessage;
        }
        #endregion
    }
}
