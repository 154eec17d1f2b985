// Stands in for the Sage.Common library (Sage.Common.Tools.Configuration), which can't be had:
// the settings are the appSettings of the running program's .config file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;

namespace Sage.Common.Tools.Configuration
{
    /// <summary>
    /// Reads and writes the appSettings of the running program's .config file.
    /// A missing or unreadable value gives the default value.
    /// </summary>
    public static class SctConfiguration
    {
        /// <summary>
        /// The values set by this process, null for a removed key: they hold even where the
        /// appSettings are not reloaded after a save.
        /// </summary>
        private static readonly Dictionary<string, string> _setValues = new Dictionary<string, string>();

        public static string GetStringValue(string key, string defValue = null)
        {
            lock (_setValues)
            {
                string value;
                if (_setValues.TryGetValue(key, out value))
                    return value ?? defValue;
            }
            return ConfigurationManager.AppSettings[key] ?? defValue;
        }

        public static bool GetBooleanValue(string key, bool defValue = false)
        {
            bool value;
            return bool.TryParse(GetStringValue(key), out value) ? value : defValue;
        }

        /// <summary>
        /// Same as GetBooleanValue(key, defValue), for the callers that name the default "defaultValue".
        /// </summary>
        public static bool GetBooleanValue(string key, bool? defaultValue)
        {
            return GetBooleanValue(key, defaultValue ?? false);
        }

        public static int GetIntValue(string key, int defValue = 0)
        {
            int value;
            return int.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defValue;
        }

        public static long GetLongValue(string key, long defValue = 0)
        {
            long value;
            return long.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defValue;
        }

        public static T GetEnumValue<T>(string key, T defValue = default(T)) where T : struct
        {
            T value;
            string text = GetStringValue(key);
            return text != null && Enum.TryParse(text.Trim(), true, out value) ? value : defValue;
        }

        /// <summary>
        /// Writes the value in the .config file and reloads the appSettings; a null value removes the key.
        /// </summary>
        public static void SetStringValue(string key, string value)
        {
            lock (_setValues)
            {
                _setValues[key] = value;
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                KeyValueConfigurationCollection settings = config.AppSettings.Settings;
                settings.Remove(key);
                if (value != null)
                    settings.Add(key, value);
                // Under Mono a "Modified" save after a removal writes the section without its other keys.
                config.Save(ConfigurationSaveMode.Full);
                ConfigurationManager.RefreshSection("appSettings");
                // Mono's RefreshSection keeps the configuration read at start: it is dropped, and read again from the saved file.
                object system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)?.GetValue(null);
                system?.GetType().GetField("cfg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(system, null);
            }
        }

        public static void SetBooleanValue(string key, bool value)
        {
            SetStringValue(key, value.ToString());
        }

        /// <summary>
        /// Stores the secure string protected for the current user (DPAPI), as Base64; a null value removes the key.
        /// </summary>
        public static void SetSecureStringValue(string key, SecureString value)
        {
            if (value == null)
            {
                SetStringValue(key, null);
                return;
            }
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(value);
            byte[] bytes = new byte[value.Length * 2];
            try
            {
                Marshal.Copy(ptr, bytes, 0, bytes.Length);
                SetStringValue(key, Convert.ToBase64String(ProtectedData.Protect(bytes, null, DataProtectionScope.CurrentUser)));
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
                Array.Clear(bytes, 0, bytes.Length);
            }
        }
    }

    /// <summary>
    /// Keys of the settings read by the library's callers.
    /// </summary>
    public static class SctConfigurationKeys
    {
        public const string WebServerName = "WebServer.Name";
        public const string PluginsFolder = "Plugins.Folder";
        public const string AssemblyResolverLogEnabled = "AssemblyResolver.LogEnabled";
        public const string ConvertToDecimalWithCultureEnabled = "Convert.ToDecimalWithCultureEnabled";
    }

    /// <summary>
    /// A configuration service that a service container can hold.
    /// </summary>
    public interface ISctConfigurationService : Sage.Common.Tools.Services.ISctService
    {
    }
}
