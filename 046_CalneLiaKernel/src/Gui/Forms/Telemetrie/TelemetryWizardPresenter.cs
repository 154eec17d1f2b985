/*
 * Sits between the wizard view and the telemetry manager: it forwards config and service calls,
 * guards cancelling with a yes/no confirmation, and validates the collaborator page and each
 * processing step. Failures are reported through view.ShowError. The view sets lstApplications
 * before the steps run, and that list is passed on to config generation and service updates.
 */
using CalneLia.Kernel.Business;
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace CalneLia.Kernel.Gui.Forms.Telemetrie
{
    internal class TelemetryWizardPresenter
    {
        private readonly ITelemetryWizardView view;
        private readonly ITelemetryManager telemetrieManager;
        /// <summary>
        /// Module list set by the view before the processing steps run.
        /// </summary>
        public List<Tuple<TelemetryWizardModule, bool>> lstApplications;
        public TelemetryWizardPresenter(ITelemetryWizardView view, ITelemetryManager telemetrieManager)
        {
            this.view = view;
            this.telemetrieManager = telemetrieManager;
            // Subscribing here ties the quit confirmation to every cancel raised for this view.
            this.view.BeforeCancel += (s, ea) =>
            {
                this.NeedConfirmationBeforeQuit(ea);
            };

            this.telemetrieManager = telemetrieManager;
        }

        /// <summary>
        /// Wizard cancel button push
        /// </summary>
        private void NeedConfirmationBeforeQuit(CancelEventArgs e)
        {
            // The cancel goes through only when the user confirms.
            e.Cancel = !view.AskUserToConfirmBeforeQuit();
        }
        

        public string GetConnectedCollaborators()
        {
            return telemetrieManager.GetConnectedCollaborators();            
        }

        public bool GenerateTelemetricConfig()
        {
            return telemetrieManager.GenerateTelemetricConfig(lstApplications);            
        }

        public TelemetryConfigFileDescriptor ReadTelemetricConfig()
        {
            return telemetrieManager.ReadTelemetricConfig();            
        }

        public bool DeleteTelemetryConfig()
        {
            return telemetrieManager.DeleteTelemetryConfig();
        }

        public void RestartAllServices()
        {
            telemetrieManager.UpdateServices();
        }

        /// <summary>
        /// Get the response for each non page step, in order
        /// </summary>
        public bool ValidateFinalsStep(TelemetryWizardStep step)
        {
            // Each case runs that step's action and returns whether it succeeded. Any other value,
            // such as End, returns false.
            switch (step)
            {
                case TelemetryWizardStep.CheckColCo:
                    // Succeeds only when no collaborator is connected, that is, a null or empty
                    // list.
                    bool result = string.IsNullOrEmpty(GetConnectedCollaborators());

                    if (!result)
                    {
                        view.ShowError(TelemetryWizardError.CollaboratorConnectedError);                        
                    }
                    return result;
                case TelemetryWizardStep.AppInsightsAccountExist:
                    bool hasAppInsightAccount = telemetrieManager.AppInsightAccountExist();
                    if (!hasAppInsightAccount)
                    {
                        // With no account, the config is deleted and services are updated with the
                        // current list before the error is shown.
                        DeleteTelemetryConfig();
                        telemetrieManager.UpdateServices(lstApplications);
                        view.ShowError(TelemetryWizardError.AppInsightAccountError);
                    }
                    return hasAppInsightAccount;
                case TelemetryWizardStep.ConfigFile:
                    bool resultG = GenerateTelemetricConfig();
                    if (!resultG)
                    {
                        view.ShowError(TelemetryWizardError.GenerateTelemetricConfigError);
                    }
                    return resultG;
                case TelemetryWizardStep.UpdateServices:
                    // A failed update removes the telemetry config before the error is reported.
                    bool resultUpDate = telemetrieManager.UpdateServices(lstApplications);                    
                    if (!resultUpDate)
                    {                        
                        telemetrieManager.DeleteTelemetryConfig();                        
                        view.ShowError(TelemetryWizardError.UpdateServiceError);
                    }
                    return resultUpDate;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the collaborator page can fail validation; every other page returns true.
        /// </summary>
        public bool ValidatePage(TelemetryWizardPage page)
        {
            bool result = true;

            switch (page)
            {
                case TelemetryWizardPage.CollaboratorPage:
                    // A non-empty result means someone is connected. The error is shown on the
                    // collaborator label and the page is refused.
                    string str = GetConnectedCollaborators();

                    if (string.IsNullOrEmpty(str))
                    {
                        return result;
                    }
                    else
                    {
                        view.ShowError(TelemetryWizardError.CollaboratorStillConnected);
                        return false;
                    }

                case TelemetryWizardPage.ActivationPage:
                    return result;

                case TelemetryWizardPage.ProcessingPage:
                    return result;

                case TelemetryWizardPage.WelcomePage:
                case TelemetryWizardPage.ThanksPage:
                default:
                    return result;
            }
        }
    }
}
