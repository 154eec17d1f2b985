/*
 * Lets the user view and change a service's HTTPS setting, and applies a change when the user
 * saves. The constructor reads the current configuration once through the manager and hooks the
 * view's load, confirm-save and save events. The view edits a copy, so the stored configuration
 * stays the baseline for spotting changes and the direction of the switch. On save, HTTPS is
 * enabled or disabled, then a background worker waits for the service restart while the view shows
 * a wait dialog.
 */
using System;
using System.ComponentModel;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Model;

namespace CalneLia.Kernel.Gui.Forms
{
    public class CoalaHttpConfigurationPresenter : Core.Gui.Presenter<ICoalaHttpConfigurationView>, ICoalaHttpConfigurationPresenter
    {
        private readonly CoalaHttpConfigurationModel configuration;
        private readonly HttpsConfigurationManager manager;

        public CoalaHttpConfigurationPresenter(ICoalaHttpConfigurationView view) : base(view)
        {
            manager = new HttpsConfigurationManager();
            // The baseline is read only here, so later comparisons use the state read at
            // construction.
            configuration = manager.GetCurrentConfiguration();
            View.Load += (s, e) => LoadData();
            // The save is cancelled whenever ConfirmSaveData returns false.
            View.ConfirmSaveTask += (s, cea) => cea.Cancel = !ConfirmSaveData();
            View.SaveTask += (s, e) => SaveData();
        }

        public void LoadData()
        {
            // The view gets a copy so that its edits never alter the baseline used by
            // ConfigurationHasChanged.
            CoalaHttpConfigurationModel editable = CloneConfiguration(configuration);
            View.InitializeConfiguration(editable);
        }

        public bool ConfirmSaveData()
        {
            CoalaHttpConfigurationModel config = View.GetConfiguration();
            if (ConfigurationHasChanged(config))
            {
                if (config.HttpsEnabled && !configuration.HttpsEnabled)
                {
                    return View.AskUserToConfirmEnableHttpsAction();
                }

                if (!config.HttpsEnabled && configuration.HttpsEnabled)
                {
                    return View.AskUserToConfirmDisableHttpsAction();
                }
            }

            // Reached when nothing changed or when only fields other than HttpsEnabled differ (for
            // example only Port), so such saves are cancelled.
            return false;
        }

        public void SaveData()
        {
            CoalaHttpConfigurationModel config = View.GetConfiguration();
            if (ConfigurationHasChanged(config))
            {
                if (config.HttpsEnabled && !configuration.HttpsEnabled)
                {
                    EnableHttps();
                }

                else if (!config.HttpsEnabled && configuration.HttpsEnabled)
                {
                    DisableHttps();
                }
            }
        }

        /// <summary>
        /// Any difference reported by the model's Equals counts as a change.
        /// </summary>
        private bool ConfigurationHasChanged(CoalaHttpConfigurationModel config)
        {
            return !config.Equals(configuration);
        }

        private void EnableHttps()
        {
            // The restart wait starts only when the manager reports success.
            bool enabled = manager.EnableHttps();
            if (enabled)
            {
                WaitingWhileServiceRestarts(true);
            }
        }

        private void DisableHttps()
        {
            bool disabled = manager.DisableHttps();
            if (disabled)
            {
                WaitingWhileServiceRestarts(false);
            }
        }

        private void WaitingWhileServiceRestarts(bool expectedState)
        {
            var backgroundWorker = new BackgroundWorker();
            // Runs off the UI thread, and the manager's boolean becomes the worker's result.
            backgroundWorker.DoWork += (s, e) => e.Result = manager.WaitingWhileRestartingService(expectedState);
            backgroundWorker.RunWorkerCompleted += (s, e) =>
            {
                View.CloseWaitDialog();
                // An exception during the wait sets e.Error and is handled like a false result.
                if (e.Error == null && (bool)e.Result)
                {
                    View.NotifyUserServiceRestarts();
                }
                else
                {
                    View.NotifyUserToCheckService();
                }
            };
            // The worker starts before the wait dialog is shown, and its completion handler closes
            // that dialog.
            backgroundWorker.RunWorkerAsync();
            View.ShowWaitDialogWhileServiceRestarts();
        }

        /// <summary>
        /// Copies each field one by one into a new model.
        /// </summary>
        private CoalaHttpConfigurationModel CloneConfiguration(CoalaHttpConfigurationModel config)
        {
            var clone = new CoalaHttpConfigurationModel
            {
                ServiceName = config.ServiceName,
                Host = config.Host,
                Port = config.Port,
                HttpsEnabled = config.HttpsEnabled,
                HttpsCertificateName = config.HttpsCertificateName,
                HttpsCertificateSerialNumber = config.HttpsCertificateSerialNumber,
                HttpsCertificateExpirationDate = config.HttpsCertificateExpirationDate
            }; 

            return clone;
        }
    }
}
