/*
 * Gives the application access to user and global settings by passing calls to an
 * ISettingsManager. It also keeps the news-feed last-read date for the connected collaborator in
 * an INI section. That date is read once and cached in a field, and the setter updates the cache
 * and writes the INI value together.
 */
using System;
using CalneLia.MireVan.Services.Interfaces;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Services
{
    public class UserSettingsService
    {
        private const string NewsFeedSection = "NewsFeed";
        /// <summary>
        /// Null until the first read or write. Once set, later reads never go back to the INI file.
        /// </summary>
        private DateTime? newsFeedLastReadDate;
        public UserSettingsService(ISettingsManager settingsManager)
        {
            SettingsManager = settingsManager ?? throw new ArgumentNullException(nameof(settingsManager));
        }

        public ISettingsManager SettingsManager { get; }

        public string GetValue(string key)
        {
            return SettingsManager.GetValue(key);
        }

        public void SetValue(string key, string value)
        {
            SettingsManager.SetValue(key, value);
        }

        public string GetGlobalValue(string key)
        {
            return SettingsManager.GetGlobalValue(key);
        }

        public int GetIntGlobalValue(string key, int defaultValue)
        {
            return SettingsManager.GetIntGlobalValue(key, defaultValue);
        }

        public void SetGlobalValue(string key, string value)
        {
            SettingsManager.SetGlobalValue(key, value);
        }

        public void SetIntGlobalValue(string key, int value)
        {
            SettingsManager.SetIntGlobalValue(key, value);
        }

        public bool GetModuleVisibility(string moduleId)
        {
            return SettingsManager.GetModuleVisibility(moduleId);
        }

        public DateTime GetNewsFeedLastReadDate()
        {
            if (newsFeedLastReadDate.HasValue)
            {
                return newsFeedLastReadDate.Value;
            }

            // The key embeds the connected collaborator's name in lower case, so each user keeps a
            // separate date. With no collaborator, the key ends right after the hyphen.
            var readValue = CoalaIniHelper.ReadKeySection($"LastReadDate-{SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom?.ToLower()}", NewsFeedSection);
            // The date is stored as an integer and converted with CoalaDateTime. An empty or
            // non-numeric value falls back to six months before now.
            if (!string.IsNullOrEmpty(readValue) && int.TryParse(readValue, out var coalaValue))
            {
                newsFeedLastReadDate = CoalaDateTime.CoalaDate2Date(coalaValue);
            }
            else
            {
                newsFeedLastReadDate = DateTime.Now.AddMonths(-6);

            }

            return newsFeedLastReadDate.Value;
        }

        public void SetNewsFeedLastReadDate(DateTime date)
        {
            newsFeedLastReadDate = date;
            // Writes the same key format the read uses, converting the date to the integer form
            // the read expects.
            CoalaIniHelper.WriteKeySection($"LastReadDate-{SiteCoala.siteCoalaClass._CollaborateurConnecte()?.Nom?.ToLower()}", NewsFeedSection, CoalaDateTime.Date2CoalaDate(date).ToString());
        }
    }
}
