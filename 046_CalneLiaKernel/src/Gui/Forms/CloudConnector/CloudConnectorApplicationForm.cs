/*
 * Shows a modal window for activating or deactivating a cloud connector application, either for
 * one company or for an entity or a group of companies. The public constructor chains to the
 * private one, which builds the application page and the designer layout, and then wires buttons,
 * bindings and grid tooltips before ManageApplication sets visibility, locking and the title from
 * the application's state. The resynchronize handler pushes the company contact to the service,
 * then sets the company's last accounting period as context while asking the service to resync,
 * and clears that context afterwards. A small class at the end holds an entity list and a
 * selection kept by id.
 */
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Controls.CloudConnector;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Contact;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public partial class CloudConnectorApplicationForm : WWindow
    {
        /// <summary>
        /// The application being shown; the placeholder table below is filled from its name and
        /// URL.
        /// </summary>
        IApplication application;
        Dictionary<string, string> lstStringFormat = new Dictionary<string, string>();

        public CloudConnectorApplicationForm(IApplication anApplication, EnumActivationApplication isEntity) : this()
        {
            application = anApplication;
            IsEntity = isEntity;
            InitializeComponent2();
            InitializeBindings();
            // An OK or Cancel DialogResult on a button closes the modal form with that result when
            // the button is clicked.
            wButtonActivate.DialogResult = DialogResult.OK;
            wButtonDeactivate.DialogResult = DialogResult.OK;
            wButtonDeactivate.ButtonType = ButtonType.Warning;
            wButtonResynchronize.Click += WButtonResynchronize_Click;
            wButtonQuit.DialogResult = DialogResult.Cancel;
            wButtonQuit.Click += WButtonQuit_Click;
            // Tooltips for the permissions grid are computed on demand by
            // WGridPermissions_CellToolTipTextNeeded.
            applicationControl.WGridPermissions.CellToolTipTextNeeded += WGridPermissions_CellToolTipTextNeeded;
            this.ResizeEnd += CloudConnectorApplicationForm_ResizeEnd;
            // ManageApplication must run after InitializeBindings and before the control receives
            // the application, because it reads the application's state to lock controls and
            // choose the title.
            ManageApplication();
            applicationControl.SetApplication(application);
            applicationControl.IsEntity = IsEntity;
            applicationControl.SetCgu();
        }

        /// <summary>
        /// The body of this constructor runs before the public constructor's body, so IsEntity
        /// still holds the enum's default value here; the real value reaches the control later
        /// through applicationControl.IsEntity.
        /// </summary>
        private CloudConnectorApplicationForm()
        {
            // The fill-docked page is added before the bottom action panel, so the panel is docked
            // first and the page takes the remaining space above it.
            InitializeApplicationPage(IsEntity);
            InitializeComponent();
        }

        private void CloudConnectorApplicationForm_ResizeEnd(object sender, EventArgs e)
        {
            // Repaints the permissions grid once the user finishes resizing the window.
            applicationControl.WGridPermissions.Refresh();
        }

        private void LinkApplication_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string link = (sender as LinkLabel).Text;
            if (!string.IsNullOrEmpty(link))
            {
                Process.Start(new ProcessStartInfo(link));
            }
            else
            {
                CoalaCommonDialog.MessageStop_("Impossible d'ouvrir le lien.");
            }
        }
        private void LinkCGU_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (CloudConnectorApplicationCGU cgu = new CloudConnectorApplicationCGU())
            {
                cgu.ShowDialog(this);
            }
        }

        private void WButtonQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each early return still reaches the finally block, so the button is enabled again
        /// whichever way the method ends.
        /// </summary>
        private async void WButtonResynchronize_Click(object sender, EventArgs e)
        {
            // Disabling the button stops a second click from starting another run while the awaits
            // are pending.
            wButtonResynchronize.Enabled = false;
            SetStatusMessage("");
            try
            {
                ICloudConnectorService ccs = SiteCoala.siteCoalaClass._LeSite().CloudConnectorService;
                var contactsService = SiteCoala.siteCoalaClass._LeSite().ContactsService;

                var companyId = applicationControl.CompanyCloudId;
                var contactId = applicationControl.CompanyContactId;
                ICompanyRole contact = contactsService.GetCompanyById(contactId);
                if (contact == null)
                {
                    SetStatusMessage("Contact dossier non trouvé.");
                    return;
                }

                var entity = await ccs.GetActivatedOrganization();
                if (entity == null)
                {
                    SetStatusMessage("Contact entité non trouvé.");
                    return;
                }
                var entityCloudConnectorId = ((ICompanyRole)entity).CloudConnectorId;
                // An entity whose CloudConnectorId is still the default value has no cloud
                // counterpart to update against.
                if (entityCloudConnectorId == default)
                {
                    SetStatusMessage("Identifiant CloudConnector de l'entité non trouvé.");
                    return;
                }

                // A false result shows no message, and the handler still goes on to the resync
                // step.
                if (await ccs.UpdateCompanyAsync(entityCloudConnectorId, companyId, contact))
                {
                    SetStatusMessage("Mise à jour des informations du dossier effectuée avec succès.");
                }

                var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(applicationControl.CompanyCode);

                // A resync needs a dossier with an existing accounting set and at least one fiscal
                // year, since DernierExercice is called next.
                if (dossier == null || !dossier.ComptabiliteExistante()  || dossier.Comptabilite.DatesExercices.Count == 0){
                    SetStatusMessage("Aucune comptabilité à resynchroniser.");
                    return;
                }

                var periode = dossier.Comptabilite.DernierExercice();

                var refExo = periode.AsReference();

                // The provider returns the reference to the last fiscal year, so the resync below
                // runs against that period.
                ccs.SetCompanyApplicationsContext(applicationControl.CompanyCloudId, "accountingPeriod",
                    () => refExo);
                // This inner try keeps a failing Resync from skipping the reset of the period
                // context that follows it.
                try
                {
                    ccs.Resync(applicationControl.CompanyCloudId, this.application.Id);
                    SetStatusMessage("Opération effectuée avec succès.");
                }
                catch (AggregateException ex)
                {
                    // For an AggregateException the first inner message is translated, or the
                    // empty string if there is none, which yields the prefix alone.
                    SetStatusMessage(Translate(ex.InnerExceptions.FirstOrDefault()?.Message ?? string.Empty));
                }
                catch(Exception ex)
                {
                    SetStatusMessage(Translate(ex.Message));
                }
                // Clears the period context so later operations on this company no longer see the
                // fiscal year set above.
                ccs.SetCompanyApplicationsContext(applicationControl.CompanyCloudId, "accountingPeriod",
                    () => null);

                periode = null;
                DataBaseEs.dataBaseEsClass._LaDataBase().TryToDiscard();


            }
            catch (AggregateException ex)
            {
                SetStatusMessage(Translate(ex.InnerExceptions.FirstOrDefault()?.Message ?? string.Empty));
            }
            catch (Exception ex)
            {
                SetStatusMessage(Translate(ex.Message));
            }
            finally
            {
                wButtonResynchronize.Enabled = true;
            }

        }


        private void SetStatusMessage(string message)
        {
            wLabelResynchronize.Text = message;
            wLabelResynchronize.Refresh();
        }

        /// <summary>
        /// Maps known service error texts to French explanations after a fixed prefix; for example
        /// "Invalid periods sequence." becomes the prefix followed by "Dates des exercices
        /// comptables erronnées.", an unknown text is appended unchanged, and null gives the prefix
        /// alone.
        /// </summary>
        private static string Translate(string errorMessage)
        {
            string translatedMessage = "La resynchronisation a échoué. ";
            switch (errorMessage)
            {
                case "Invalid period payload file parameter":
                    translatedMessage += "Exercices comptables manquants.";
                    break;
                case "Missing period feed in zip.":
                    translatedMessage += "Exercices comptables manquants.";
                    break;
                case "Invalid periods sequence.":
                    translatedMessage += "Dates des exercices comptables erronnées.";
                    break;
                case "Periods.json and zip attachment mismatch.":
                case "Financial periods dates mismatch.":
                    translatedMessage += "Dates des exercices comptables incohérentes.";
                    break;
                default:
                    translatedMessage += errorMessage ?? string.Empty;
                    break;
            }
            return translatedMessage;
        }

        /// <summary>
        /// Replaces each placeholder key with its value; for example "{applicationName}" in a
        /// permission description becomes the application's name.
        /// </summary>
        private string TransformText(string txt)
        {
            string result = txt;
            foreach (var key in lstStringFormat.Keys)
            {
                result = result.Replace(key, lstStringFormat[key]);
            }
            return result;
        }

        /// <summary>
        /// Called once from InitializeComponent2; a second call would throw because Dictionary.Add
        /// rejects keys that are already present.
        /// </summary>
        private void InitializeFormatStrings()
        {
            lstStringFormat.Add("{applicationName}", application.Name);
            lstStringFormat.Add("{applicationUrl}", application.Url);
        }
        private void WGridPermissions_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // A row index of -1 is the column header row, which gets no tooltip.
            if (e.RowIndex == -1) return;
            // If the grid has no such column the null-conditional gives null, the comparison is
            // false and that branch is skipped.
            if (e.ColumnIndex == (sender as WGrid).Columns["DescriptionColumn"]?.Index)
            {
                string txt = (sender as WGrid).Rows[e.RowIndex].Cells["DescriptionColumnText"].Value?.ToString() ?? string.Empty;
                e.ToolTipText = TransformText(txt);
            }
            if (e.ColumnIndex == (sender as WGrid).Columns["NameColumn"]?.Index)
            {
                e.ToolTipText = (sender as WGrid).Rows[e.RowIndex].Cells["NameColumn"].Value?.ToString();
            }
        }

        /// <summary>
        /// The application field must already be assigned, since the placeholder table reads its
        /// name and URL.
        /// </summary>
        private void InitializeComponent2()
        {
            this.Icon = EditeurGOO.editeurGOOClass._IconeProduit();
            InitializeFormatStrings();
        }

        private void InitializeBindings()
        {
            // Activate is clickable only while the user has checked the box accepting all
            // conditions; the designer starts it disabled.
            wButtonActivate.DataBindings.Add(new Binding("Enabled", applicationControl.WCheckUserAllConditions, "Checked"));
            Refresh();
        }

        /// <summary>
        /// Types are matched exactly with GetType(), so subclasses of these widgets are not locked;
        /// child containers are walked recursively.
        /// </summary>
        private void LockControlValues(Control Container)
        {
            try
            {
                foreach (Control oControl in Container.Controls)
                {
                    if (oControl.GetType() == typeof(WText))
                        ((WText)oControl).ReadOnly = true;

                    if (oControl.GetType() == typeof(WCombo))
                        ((WCombo)oControl).Enabled = false;

                    if (oControl.GetType() == typeof(WCheck))
                        ((WCheck)oControl).Enabled = false;

                    if (oControl.GetType() == typeof(WDateTime))
                        ((WDateTime)oControl).Enabled = false;

                    if (oControl.GetType() == typeof(WDateTime2))
                        ((WDateTime2)oControl).Enabled = false;

                    if (oControl.GetType() == typeof(WButton))
                        ((WButton)oControl).Enabled = false;

                    if (oControl.GetType() == typeof(WGrid))
                    {
                        ((WGrid)oControl).Enabled = false;
                        ((WGrid)oControl).ReadOnly = true;
                    }
                    if (oControl.Controls.Count > 0)
                        LockControlValues(oControl);
                }
            }
            catch (Exception ex)
            {
                // Any failure while locking is shown in a message box instead of stopping the form
                // from opening.
                MessageBox.Show(ex.ToString());
            }
        }

        private void ManageApplication()
        {
            // Locking disables every WButton in the form, so Quit and Deactivate are re-enabled
            // afterwards, and this order matters.
            if (application.Enabled)
            {
                applicationControl.WCheckUserConditions.Checked = true;

                LockControlValues(this);
                wButtonQuit.Enabled = true;
                wButtonDeactivate.Enabled = true;
            }

            wButtonDeactivate.Visible = application.Enabled;
            wButtonActivate.Visible = !application.Enabled;
            
            // Resynchronizing is offered only for an already active application opened for a
            // single company whose scope is not None.
            bool visibleEnabled = application.Enabled && IsEntity == EnumActivationApplication.OneCompany && application.Scope != EnumScope.None;
            
            wButtonResynchronize.Visible = visibleEnabled;
            wButtonResynchronize.Enabled = visibleEnabled;

            string defaultText = application.Enabled ? GuiResources.DesactivApplicationConnectorGE : GuiResources.ActivApplicationConnectorGE;

            switch (IsEntity)
            {
                case EnumActivationApplication.IsEntity:
                    this.Text = defaultText;
                    break;
                case EnumActivationApplication.ManyCompaniesActivation:
                    this.Text = GuiResources.ActivApplicationConnectorGE;
                    break;
                case EnumActivationApplication.ManyCompaniesDesactivation:
                    this.Text = GuiResources.DesactivApplicationConnectorGE;
                    break;
                case EnumActivationApplication.OneCompany:
                    this.Text = defaultText;
                    break;
            }
        }

        private EnumActivationApplication IsEntity { get; set; }
    }

    /// <summary>
    /// The selection is stored as an id and resolved against Entities on each read.
    /// </summary>
    public class CloudConnectorEntityInformations
    {
        public List<EntityRole> Entities { get; set; }

        public string SelectedEntityId { get; set; }

        public EntityRole SelectedEntity
        {
            get
            {
                // Returns null when no entity has the selected id, for example when
                // SelectedEntityId is null.
                return Entities.Find(e => e.Id == SelectedEntityId);
            }
            set
            {
                // Assigning null clears the selected id.
                SelectedEntityId = value?.Id;
            }
        }

        /// <summary>
        /// Each derived property null-propagates, so it returns null when no entity is selected.
        /// </summary>
        public string SelectedEntityInstitutionId
        {
            get
            {
                return SelectedEntity?.InstitutionId;
            }
        }
        
        public string SelectedEntityName
        {
            get
            {
                return SelectedEntity?.CompanyPerson?.Name;
            }
        }

        public string SelectedEntitySiren
        {
            get
            {
                return SelectedEntity?.CompanyPerson?.Siren;
            }
        }
    }


}
