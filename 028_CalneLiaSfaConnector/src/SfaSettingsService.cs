/*
 * Keeps three string defaults as a flat JSON dictionary in one file. Every Get re-reads and
 * deserializes the whole file. Every Set reads the file, changes one key and rewrites it in full,
 * so the other keys are kept. The entity name can be read here but has no setter.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using CalneLia.Core.Services;
using Newtonsoft.Json;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// The defaults used when the cloud creates users and folders in the practice, kept in a JSON file of the
    /// folder named by the "SfaSettingsFolder" setting (else LocalApplicationData/CalneLia/Sfa).
    /// </summary>
    internal class SfaSettingsService : ISfaSettingsService
    {
        private const string DefaultEntityNameKey = "DefaultEntityName";
        private const string DefaultUserProfileKey = "DefaultUserProfile";
        private const string DefaultFolderGroupKey = "DefaultFolderGroup";

        /// <summary>
        /// Evaluated on every access, so a changed SfaSettingsFolder setting applies from the next
        /// read or write.
        /// </summary>
        private static string SettingsFile => Path.Combine(
            ConfigurationManager.AppSettings["SfaSettingsFolder"] ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CalneLia", "Sfa"),
            "sfasettings.json");

        private static Dictionary<string, string> Read()
        {
            // A missing file gives an empty dictionary, so every Get returns null until the first
            // Set.
            return File.Exists(SettingsFile) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(SettingsFile)) : new Dictionary<string, string>();
        }

        private static string Get(string key)
        {
            return Read().TryGetValue(key, out var value) ? value : null;
        }

        private static void Set(string key, string value)
        {
            var settings = Read();
            settings[key] = value;
            // Creates the folder before the first write; CreateDirectory does nothing if the
            // folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }

        public string GetDefaultEntityName() => Get(DefaultEntityNameKey);

        public string GetDefaultUserProfile() => Get(DefaultUserProfileKey);

        public void SetDefaultUserProfile(string userProfile) => Set(DefaultUserProfileKey, userProfile);

        public string GetDefaultFolderGroup() => Get(DefaultFolderGroupKey);

        public void SetDefaultFolderGroup(string folderGroup) => Set(DefaultFolderGroupKey, folderGroup);
    }
}
