/*
 * Persists the update-check preferences in UpdateSettings.xml under the folder given by
 * PaieOutils.GetUserSettingsFolder, through one shared instance. Global settings use a fixed key,
 * while per-version ones append the version string to a key prefix, so each release keeps its own
 * flag or date. Missing values fall back to false, except the check setting, which defaults to
 * true, and the date, which comes back null.
 */
using System;
using Valdera.Kernel.Core;
using AlteTra.Model.Main;

namespace AlteTra.Desktop.SageUpdate
{
    public class UpdateSettings
    {
        /// <summary>
        /// Created once when the class is first used; the private constructor leaves this as the
        /// only instance.
        /// </summary>
        public static UpdateSettings Instance = new UpdateSettings();
        private readonly UbiApplicationSettings _settings;
        private readonly string _sageAutoUpdateNeverAsk = "Sage.AutoUpdate.NeverAsk";
        private readonly string _sageAutoUpdateDontAsk = "Sage.AutoUpdate.DontAsk";
        private readonly string _sageAutoUpdateDate = "Sage.AutoUpdate.Date";
        private readonly string _sageAutoUpdateCheck = "Sage.AutoUpdate.Check";
        private readonly string _sageAutoUpdateDownloaded = "Sage.AutoUpdate.Downloaded";

        private UpdateSettings()
        {
            _settings = new UbiApplicationSettings(PaieOutils.GetUserSettingsFolder(), "UpdateSettings.xml");
        }

        public void SetAutoUpdateNeverAsk(bool value)
        {
            _settings.SetBooleanValue(_sageAutoUpdateNeverAsk, value);
        }

        public bool GetAutoUpdateNeverAsk()
        {
            return _settings.GetBooleanValue(_sageAutoUpdateNeverAsk, false);
        }

        public void SetAutoUpdateDontAsk(string version, bool value)
        {
            // For version 2.1 the key is Sage.AutoUpdate.DontAsk2.1, with no separator.
            _settings.SetBooleanValue(_sageAutoUpdateDontAsk + version, value);
        }

        public bool GetAutoUpdateDontAsk(string version)
        {
            return _settings.GetBooleanValue(_sageAutoUpdateDontAsk + version, false);
        }

        public void SetAutoUpdateDate(string version, DateTime value)
        {
            // Only the date part is stored, formatted with the current culture.
            _settings.SetStringValue(_sageAutoUpdateDate + version, value.ToShortDateString());
        }

        public DateTime? GetAutoUpdateDate(string version)
        {
            // A missing key yields null, which TryParse rejects, so the method returns null rather
            // than a default date.
            if (DateTime.TryParse(_settings.GetStringValue(_sageAutoUpdateDate + version, null), out DateTime date))
            {
                return date;
            }

            return null;
        }

        public bool GetAutoUpdateCheck()
        {
            return _settings.GetBooleanValue(_sageAutoUpdateCheck, true);
        }

        public void SetAutoUpdateCheck(bool value)
        {
            _settings.SetBooleanValue(_sageAutoUpdateCheck, value);
        }

        public bool GetAutoUpdateDownloaded(string version)
        {
            return _settings.GetBooleanValue(_sageAutoUpdateDownloaded + version, false);
        }

        public void SetAutoUpdateDownloaded(string version, bool value)
        {
            _settings.SetBooleanValue(_sageAutoUpdateDownloaded + version, value);
        }
    }
}
