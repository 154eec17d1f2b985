using log4net;
using log4net.Appender;
using Microsoft.Win32;
using Sage.Common.Tools.Configuration;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;

namespace AlteTra.HelperSystem.Model
{
    /// <summary>
    /// Class for common config values 
    /// </summary>
    public static class HelperSystemConfig
    {
        private static bool? _isDsOnline = null;
        private static string userDataPath;
        private static string userDataSharePath;
        private static string userExchangePath;

        // Config online
        private static string _ssoClientSecret;
        private static string _ssoRedirectURI;
        private static bool _isTestEnvironment;
        private static string _siteId;
        private static string _userId;

        public static void Init()
        {
            if (!_isDsOnline.HasValue)
            {
                // Set before the cloud check so Init runs only once per process; later calls see
                // HasValue and return at once, even if InitAzureSettingsPath failed.
                _isDsOnline = false;
                if (SctConfiguration.GetBooleanValue("Application.OnAzure", false))
                {
                    _isDsOnline = true;

                    // Cas d'une appli cliente
                    if (SctConfiguration.GetBooleanValue("Application.IsClientSide", true))
                    {
                        if (!InitAzureSettingsPath())
                        {
                            UbiLog.Debug("Echec de InitAzureSettingsPath");
                        }
                    }
                }
            }
        }

        /// <summary>Read value in registry</summary>
        /// <typeparam name="T">Type of value (string - int - boolean)</typeparam>
        public static T ReadValueFromRegistry<T>(RegistryKey registryKey, string subKey, string valueName)
        {
            try
            {
                RegistryKey registryValue = registryKey.OpenSubKey(subKey);
                if (registryValue != null)
                {
                    object value = registryValue.GetValue(valueName);
                    if (value != null)
                    {
                        // Direct cast of the boxed registry value: a REG_DWORD read as string, or
                        // a REG_SZ read as int, throws InvalidCastException, which the catch turns
                        // into default(T).
                        return (T)value;
                    }
                }

                UbiLog.Debug("Impossible de lire la cle de registre : " + subKey + "\\" + valueName);
                // A missing subkey or value yields default(T): null for string, 0 for int, false
                // for bool. Callers cannot tell "absent" from a stored default.
                return default(T);
            }
            catch (Exception ex)
            {
                UbiLog.Error("AZURE", "Impossible de lire la cle de registre : " + subKey + "\\" + valueName);
                UbiLog.Error("AZURE", ex.Message);
                return default(T);
            }
        }

        private static bool InitAzureSettingsPath()
        {
            bool isValide = false;
            try
            {
                // Structure répertoires Azure
                string applicationDataPath = ReadValueFromRegistry<string>(Registry.CurrentUser, "SOFTWARE\\Sage\\CBase", "applicationDataPath");
                userDataPath = ReadValueFromRegistry<string>(Registry.CurrentUser, "SOFTWARE\\Sage\\CBase", "userDataPath");
                userDataSharePath = ReadValueFromRegistry<string>(Registry.CurrentUser, "SOFTWARE\\Sage\\CBase", "userDataSharePath");
                userExchangePath = ReadValueFromRegistry<string>(Registry.CurrentUser, "SOFTWARE\\Sage\\CBase", "userExchangePath");

                // Config online
                _ssoClientSecret = ReadValueFromRegistry<string>(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64), @"Software\Sage\Sage100Online", "DSOnlineSageIDKey");
                _ssoRedirectURI = ReadValueFromRegistry<string>(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64), @"Software\Sage\Sage100Online", "SageIDOAuthRedirectURI");
                // Any value other than exactly "prod", including a missing or unreadable registry
                // value (read as null), counts as a test environment.
                _isTestEnvironment = "prod" != ReadValueFromRegistry<string>(RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64), @"Software\Sage\Sage100Online", "environment");
                _siteId = ReadValueFromRegistry<string>(Registry.CurrentUser, @"SOFTWARE\Sage\Sage100Online", "siteID");
                _userId = ReadValueFromRegistry<string>(Registry.CurrentUser, @"SOFTWARE\Sage\Sage100Online", "userID");

                UbiLog.Debug("InitAzureSettingsPath : _ssoRedirectURI = " + _ssoRedirectURI);
                UbiLog.Debug(string.Format("InitAzureSettingsPath : _isTestEnvironment = {0}", _isTestEnvironment));

                // CommonFolder is redirected even when the other paths are missing, so it can
                // change although the method then reports failure.
                if (!string.IsNullOrEmpty(applicationDataPath))
                {
                    //  Configuration pour Azure
                    UbiApplicationData.CommonFolder = applicationDataPath + @"\Sage\DeclarationsSociales";
                }

                // Validation des chemins calculés depuis la base de registres
                if (!string.IsNullOrEmpty(applicationDataPath) && !string.IsNullOrEmpty(userDataPath) && !string.IsNullOrEmpty(userDataSharePath) && !string.IsNullOrEmpty(userExchangePath))
                {
                    isValide = true;
                }
            }
            catch (Exception e)
            {
                UbiLog.Debug($"Error in HelperSystemConfig.initSettingsPath() : {e.Message}");
            }

            return isValide;
        }

        public static bool IsDsOnline
        {
            get
            {
                // Lazy initialisation: the first read of IsDsOnline triggers Init, so every path
                // and file-name property below depends on it.
                if (!_isDsOnline.HasValue) { Init(); }

                return _isDsOnline.Value;
            }
        }

        /// <summary>
        /// Null until Init has run on a cloud client-side process, or when the registry value is
        /// missing; the same holds for the other registry-backed properties.
        /// </summary>
        public static string PublicFolder
        {
            get { return userDataSharePath; }
        }

        public static string SharedFolder
        {
            get { return userExchangePath; }
        }

        public static string UserFolder
        {
            get { return userDataPath; }
        }

        public static string SSOClientSecret
        {
            get { return _ssoClientSecret; }
        }

        public static string SSORedirectURI
        {
            get { return _ssoRedirectURI; }
        }

        public static bool IsTestEnvironment
        {
            get { return _isTestEnvironment; }
        }

        public static string ProgramFiles
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }
        }

        /// <summary>Retourne le nom du serveur pour la connexion à l'editeur de la base clientsettings.
        /// Cette méthode doit être utilisée uniquement lors du choix d'une base SQL dans la page de connexion et du constructeur de la classe Configuration.</summary>
        /// <param name="cheminDossiers">Chemin des dossiers clients</param>
        /// <returns>nom du serveur</returns>
        public static string ClientSettingsNomServeur(string cheminDossiers)
        {
            if (IsDsOnline)
            {
                // In the cloud a null or empty path returns null instead of throwing; the
                // on-premise branches below call Replace or PatchHomeDir on cheminDossiers without
                // that guard.
                return string.IsNullOrEmpty(cheminDossiers) ? null : cheminDossiers.Replace("%%HOME_DIR%%", UbiApplicationData.CommonFolder);
            }
            else
            {
                // Defaults to true: unless the setting is explicitly false, %%HOME_DIR%% is
                // replaced by the shared common folder rather than by the SQL Server Compact
                // dialect's own home directory.
                if (SctConfiguration.GetBooleanValue("Application.OrchestraCommonFolder", true))
                {
                    return cheminDossiers.Replace("%%HOME_DIR%%", UbiApplicationData.CommonFolder);
                }
                else
                {
                    return SbfSqlServerCompactDialect.PatchHomeDir(cheminDossiers);
                }
            }
        }

        /// <summary>
        /// Retourne le chemin par défaut du dossier Datas utilisé dans la base ClientSettings de connexion pour la page de connexion Cbase.
        /// </summary>
        /// <returns>Chemin par défaut du dossier Datas</returns>
        public static string ClientSettingsDefautCheminDossiers
        {
            get
            {
                if (IsDsOnline)
                {
                    // Online the Datas path is resolved at once; on premise the %%HOME_DIR%%
                    // placeholder is kept and expanded later by ClientSettingsNomServeur.
                    return UbiApplicationData.CommonFolder + @"\Datas";
                }
                else
                {
                    // Retourne le préfixe de lecteur de chemin %%HOME_DIR%%
                    return @"%%HOME_DIR%%\Datas";
                }
            }
        }

        /// <summary>
        /// Utilisation du fichier spécifique a DS (cloud ou non)
        /// </summary>
        public static string ClientSettingsConfigFileName
        {
            get
            {
                // utilisation du fichier spécifique a DS (cloud ou non)
                if (IsDsOnline)
                {
                    return UbiApplicationData.CommonFolder + @"\ClientSettings\ClientSettings.config";
                }
                else
                {
                    // A bare file name, resolved relative to whatever the consumer uses as its
                    // base directory.
                    return "ClientSettings.config";
                }
            }
        }

        /// <summary>
        /// Site Id of the subscribed online site
        /// </summary>
        public static string OnlineSiteId
        {
            get { return _siteId; }
        }

        /// <summary>
        /// Online user Id (a session can have only one user)
        /// </summary>
        public static string OnlineUserId
        {
            get { return _userId; }
        }

        /// <summary>
        /// Set the siteId during Cfolders connection
        /// </summary>
        /// <param name="siteId"></param>
        public static void SetOnlineSiteId(string siteId)
        {
            // Overwrites the siteID read from the registry, for the rest of the process.
            _siteId = siteId;
        }

        /// <summary>
        /// Fonction pour vider les buffers de log4net
        /// </summary>
        public static void FlushLog4NetBuffers()
        {
            // Only buffering forwarders are flushed, so events held in their buffers reach the
            // target appenders, for example before the process exits; other appenders are left
            // alone.
            foreach (log4net.Appender.IAppender appender in LogManager.GetRepository().GetAppenders())
            {
                if (appender is BufferingForwardingAppender)
                {
                    ((BufferingForwardingAppender)appender).Flush();
                }
            }
        }

    }
}
