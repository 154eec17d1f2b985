/*
 * Drives the cloud connector settings view: it loads the activated organization and its
 * application list when the view raises Load, and it lets the user enable or disable applications.
 * The view's GetIsEntity mode picks the source of the list and which service calls are made. The
 * modes are the organization itself, one company, or bulk activation or deactivation across
 * companies. Async service calls are waited on synchronously, so each action blocks until the
 * service answers. Successful wizards, enabling and disabling all end by calling LoadData again,
 * so the view shows the new state.
 */
using CalneLia.Core.Exceptions.CloudConnectorService;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Core.Gui;
using System;
using System.Linq;
using System.Resources;

namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public class CloudConnectorSettingsPresenter : Presenter<ICloudConnectorSettingsView>
    {
        /// <summary>
        /// Reads the form's localized resources, used here for the PrivateEditorName text.
        /// </summary>
        private readonly ResourceManager rm;

        public CloudConnectorSettingsPresenter(ICloudConnectorSettingsView view, ICloudConnectorService cloudConnectorService, ICoalaManager coalaManager) : base(view)
        {
            CloudConnectorService = cloudConnectorService;
            // Data is loaded only when the view raises Load, not at construction.
            View.Load += (s, e) => LoadData();
            CoalaManager = coalaManager;
            rm = new ResourceManager(typeof(CloudConnectorSettingsForm));
        }

        private ICloudConnectorService CloudConnectorService { get; }

        private ICoalaManager CoalaManager { get; }

        private void LoadData()
        {
            ActivationApplicationLib activationApp = new ActivationApplicationLib();
            // The activated organization is handed to the view even when it is null. In that case
            // no applications are loaded and the private-application button is left as it is.
            var entity = CloudConnectorService.GetActivatedOrganization().GetAwaiter().GetResult();
            View.SetActivatedEntity(entity);

            if (entity != null)
            {
                // The organization's connector id scopes all of the application queries below.
                var organizationId = ((ICompanyRole)entity).CloudConnectorId;

                var applications = default(System.Collections.Generic.IEnumerable<IApplication>);
                EnumActivationApplication isEntity = View.GetIsEntity();
                switch (isEntity)
                {
                    case EnumActivationApplication.IsEntity:
                        applications = CloudConnectorService.GetApplicationsAsync(organizationId).ConfigureAwait(false).GetAwaiter().GetResult();
                        if (applications != null)
                        {
                            // Private applications show the localized PrivateEditorName in place
                            // of their own editor name.
                            applications.ToList().ForEach(x => x.EditorName = x.Private == true ? rm.GetString("PrivateEditorName") : x.EditorName);
                        }
                        View.SetApplications(applications, isEntity);
                        break;
                    case EnumActivationApplication.ManyCompaniesActivation:
                        // The bulk modes use ActivationApplicationLib. The list is set only on an
                        // Ok response, so on any other response the view keeps what it had.
                        if (activationApp.GetListApplicationActivedOnSite(EnumCompaniesTypeActivation.Activation) == EnumActivationResponse.Ok)
                        {
                            View.SetApplications(activationApp.Applications, isEntity);
                        }
                        break;
                    case EnumActivationApplication.ManyCompaniesDesactivation:
                        if (activationApp.GetListApplicationActivedOnSite(EnumCompaniesTypeActivation.Desactivation) == EnumActivationResponse.Ok)
                        {
                            View.SetApplications(activationApp.Applications, isEntity);
                        }
                        break;
                    case EnumActivationApplication.OneCompany:
                        // Lists the applications available to the view's company inside the
                        // organization, and passes the company's IsEntity flag on to the view.
                        applications = CloudConnectorService.GetApplicationsAvailableForCompanyAsync(organizationId, View.Company.CloudConnectorId).ConfigureAwait(false).GetAwaiter().GetResult();
                        if (applications != null)
                        {
                            applications.ToList().ForEach(x => x.EditorName = x.Private == true ? rm.GetString("PrivateEditorName") : x.EditorName);
                        }
                        View.SetApplications(applications, isEntity, View.Company.IsEntity);
                        break;
                }

                // Without the CoalaWeb key, the button for adding private applications is hidden.
                if (!CoalaManager.HasKey("CoalaWeb"))
                {
                    View.HidePrivateApplicationButton();
                }
            }
        }

        public void ActivateCloudConnectorService()
        {
            // Reloads only when the wizard reports success; a cancelled wizard leaves the view
            // unchanged.
            if (View.ActivateServiceWithWizard())
            {
                LoadData();
            }
        }

        public void AddCloudConnectorPrivateApplication()
        {
            if (View.AddPrivateApplicationWithWizard())
            {
                LoadData();
            }
        }

        public void ShowApplicationDetail()
        {
            var selectedApplication = View.GetSelectedApplication();
            // Nothing happens when no application is selected.
            if (selectedApplication == null) { return; }

            View.ShowApplicationDetail(selectedApplication);
        }

        public void EnableCloudConnectorApplication(IApplication application, IApplicationEntity applicationEntity, string textCgu, string versionCgu)
        {
            var entity = View.GetActivatedEntity();
            // Only the IsEntity and OneCompany modes can enable an application; the bulk modes
            // fall through and do nothing.
            if (View.GetIsEntity() == EnumActivationApplication.IsEntity)
            {
                if (CloudConnectorService.EnableApplication(entity, application, textCgu, versionCgu).ConfigureAwait(false).GetAwaiter().GetResult())
                {
                    View.NotifyEnableApplicationSucceeded();
                    LoadData();
                }
                else
                {
                    View.NotifyEnableApplicationFailed();
                }
            }
            else if (View.GetIsEntity() == EnumActivationApplication.OneCompany)
            {
                try
                {
                    if (CloudConnectorService.EnableCompanyApplication(entity, View.Company, application, applicationEntity, textCgu, versionCgu).ConfigureAwait(false).GetAwaiter().GetResult())
                    {
                        View.NotifyEnableApplicationSucceeded();
                        LoadData();
                    }
                    else
                    {
                        View.NotifyEnableApplicationFailed();
                    }
                }
                catch (CloudConnectorCompanyCreationException)
                {
                    // A company-creation failure gets its own message; other exceptions propagate
                    // to the caller.
                    View.NotifyEnableApplicationFailedWithCompanyCreationError();
                }
            }
        }

        public void DisableCloudConnectorApplication(IApplication application, string institutionId)
        {
            var entity = View.GetActivatedEntity();
            if (View.GetIsEntity() == EnumActivationApplication.IsEntity)
            {
                // The user must confirm first; declining leaves everything unchanged.
                if (View.AskUserToConfirmDisablingApplication(application.Name))
                {
                    // Entity mode passes the application id as a string, along with the
                    // application itself.
                    if (CloudConnectorService.DisableApplication(((ICompanyRole)entity).CloudConnectorId, application.Id.ToString(), application).ConfigureAwait(false).GetAwaiter().GetResult())
                    {
                        View.NotifyDisableApplicationSucceeded();
                        LoadData();
                    }
                    else
                    {
                        View.NotifyDisableApplicationFailed();
                    }
                }
            }
            else if (View.GetIsEntity() == EnumActivationApplication.OneCompany)
            {
                if (View.AskUserToConfirmDisablingCompanyApplication(application))
                {
                    // Company mode identifies the application by organization id, company id,
                    // application id and the given institution id.
                    if (CloudConnectorService.DisableCompanyApplication(((ICompanyRole)entity).CloudConnectorId, View.Company.CloudConnectorId, application.Id, institutionId).ConfigureAwait(false).GetAwaiter().GetResult())
                    {
                        View.NotifyDisableApplicationSucceeded();
                        LoadData();
                    }
                    else
                    {
                        View.NotifyDisableApplicationFailed();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Exception with the three usual constructors: none, a message, or a message with an inner
    /// exception.
    /// </summary>
    public class CompanyModelException : Exception
    {
        public CompanyModelException() { }

        public CompanyModelException(string message) : base(message) { }

        public CompanyModelException(string message, Exception ex) : base(message, ex) { }
    }
}
