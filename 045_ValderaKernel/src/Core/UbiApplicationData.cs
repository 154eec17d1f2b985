/*
 * Resolves the folders the application uses (shared data, per-user data, documents, archives and
 * installation) and exposes typed get/set helpers over two UbiApplicationSettings stores, one per
 * user and one shared. Most paths are read lazily from UbiConfiguration on first access, fall back
 * to a system special folder, and then stay cached in static fields for the life of the process.
 * FolderName is appended to the shared, user and documents roots, so changing it only affects
 * paths that have not yet been cached. The user store is fixed when the type initializes, while
 * the shared store is built on first use and can be rebuilt through CommonFolder or
 * ReinitCommonSettings.
 */
using System;
using System.IO;
using System.Reflection;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Core {
    public static class UbiApplicationData {
        static private string _commonFolder;
        static private string _commonApplicationDataFolder;
        static private string _folderName;
        static private UbiApplicationSettings _commonSettings;
        /// <summary>
        /// Built during type initialization, before any assignment through FolderName can run, so
        /// the user store always opens on the configured or default folder name.
        /// </summary>
        private static readonly UbiApplicationSettings _userSettings = new UbiApplicationSettings(UserFolder);

        static private string _installationFolder;
        static private string _installationFolderWithoutBin;
        private static string _archivesFolder;
        private static string _documentFolder;

        public static string FolderName {
            get {
                if (_folderName == null) {
                    // Read once from configuration with a built-in default. A later assignment
                    // replaces it, but folders already cached keep the old name.
                    _folderName = UbiConfiguration.GetStringValue(UbiConfigurationKeys.ApplicationDataFolder, "Sage\\Generic Application", false);
                }
                return _folderName;
            }
            set => _folderName = value;
        }

        public static string CommonApplicationData {
            get {
                if (_commonApplicationDataFolder == null) {
                    _commonApplicationDataFolder = UbiConfiguration.GetStringValue(UbiConfigurationKeys.ApplicationCommonDataFolder, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), false);
                }
                return _commonApplicationDataFolder;
            }
        }

        public static string CommonFolder {
            get {
                // The path is recomputed on every read, but it is kept only while _commonFolder is
                // still null or empty, so later changes to FolderName are ignored here unless the
                // setter is used.
                var folder = CommonApplicationData + "\\" + FolderName;
                if (string.IsNullOrEmpty(_commonFolder)) {
                    _commonFolder = folder;
                    // The first resolution also opens the shared store on that folder.
                    _commonSettings = new UbiApplicationSettings(folder);
                }
                return _commonFolder;
            }
            set {
                _commonFolder = value;
                // Reads back through the getter, so assigning null or an empty string restores the
                // default CommonApplicationData\FolderName path. Either way, the shared store is
                // replaced by one opened on the resulting folder.
                _commonSettings = new UbiApplicationSettings(CommonFolder);
            }
        }

        public static UbiApplicationSettings CommonSettings {
            get {
                if (_commonSettings == null) {
                    // ReinitCommonSettings reads CommonFolder, whose first resolution may already
                    // create a store; the one built here replaces it.
                    ReinitCommonSettings();
                }
                return _commonSettings;
            }
        }
        /// <summary>
        /// Not cached: this is recomputed from the roaming application-data folder and the current
        /// FolderName on each read, so it can differ from the folder the user store was opened on.
        /// </summary>
        public static string UserFolder => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + FolderName;

        public static string MyDocumentsFolder {
            get {
                if (_documentFolder != null) return _documentFolder;
                // Lookup order is the cached value, then the user setting, then the Personal
                // special folder plus FolderName; whichever is found first is cached.
                _documentFolder = GetUserStringSetting("Application.DocumentFolder", null);
                if (_documentFolder != null) return _documentFolder;
                _documentFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + FolderName;
                return _documentFolder;
            }
            set => _documentFolder = value;
        }

        public static string MyArchivesFolder {
            get {
                if (_archivesFolder != null) return _archivesFolder;
                _archivesFolder = GetUserStringSetting("Application.ArchivesFolder", null);
                if (_archivesFolder != null) return _archivesFolder;
                // With no user setting, this follows the documents folder, for example
                // <Documents>\<FolderName>\Archives, including a documents folder chosen by the
                // user.
                _archivesFolder = MyDocumentsFolder + "\\Archives";
                return _archivesFolder;
            }
            set => _archivesFolder = value;
        }

        public static string InstallationFolderWithoutBin {
            get {
                if (_installationFolderWithoutBin != null) return _installationFolderWithoutBin;
                _installationFolderWithoutBin = InstallationFolder;
                // The string is cut at the first "\bin" found. For example, A\bin\Release becomes
                // A, and A\binaries\bin also becomes A because "\bin" first matches inside
                // "\binaries".
                var index = _installationFolderWithoutBin.IndexOf(@"\bin");
                if (index >= 0) _installationFolderWithoutBin = _installationFolderWithoutBin.Substring(0, index);
                return _installationFolderWithoutBin;
            }
        }

        public static string InstallationFolder {
            get {
                // Once any read has cached a value, the setter below always throws, so an explicit
                // folder must be assigned before the first read of this property,
                // InstallationFolderWithoutBin or ParentInstallationFolder.
                if (_installationFolder != null) return _installationFolder;
                _installationFolder = UbiConfiguration.GetStringValue(UbiConfigurationKeys.ApplicationInstallationFolder, null, false);
                if (_installationFolder != null) return _installationFolder;
                // With no configured value, the folder is the directory of the executing
                // assembly's file. For example, A\bin\K.dll gives A\bin.
                var name = Assembly.GetExecutingAssembly().Location;
                var index = name.LastIndexOf(Path.DirectorySeparatorChar);
                _installationFolder = name.Substring(0, index);
                return _installationFolder;
            }
            set {
                // Both configuration and the assembly fallback leave a non-null value, so this
                // check rejects every assignment made after a read.
                if (_installationFolder != null)
                    throw new UbiException("Cannot set installation folder: already set to " + _installationFolder);
                _installationFolder = value;
            }
        }

        public static string ParentInstallationFolder {
            get {
                var parent = InstallationFolder;
                // Goes up one directory level, for example A\bin to A, and is recomputed on each
                // call.
                if (parent != null) parent = new DirectoryInfo(parent).Parent.FullName;
                return parent;
            }
        }

        public static string GetCommonStringSetting(string key, string def) {
            return CommonSettings.GetStringValue(key, def);
        }

        public static void SetCommonStringSetting(string key, string val) {
            CommonSettings.SetStringValue(key, val);
        }

        public static UbiDate GetCommonDateSetting(string key, UbiDate def) {
            return CommonSettings.GetDateValue(key, def);
        }

        public static void SetCommonDateSetting(string key, UbiDate val) {
            CommonSettings.SetDateValue(key, val);
        }

        public static bool GetCommonBooleanSetting(string key, bool def) {
            return CommonSettings.GetBooleanValue(key, def);
        }

        public static bool GetCommonBooleanSettingStartWith(string key) {
            return CommonSettings.GetBooleanValueStartWith(key);
        }

        /// <summary>
        /// The key prefix is passed on unchanged, so any prefix matching is done by the shared
        /// store.
        /// </summary>
        public static void RemoveSettingsStartWidth(string key) {
            // This goes through CommonSettings, so the common store is created on demand.
            CommonSettings.RemoveSettingsStartWidth(key);
        }
        public static Version GetCommonVersionSetting(string key, Version def) {
            return CommonSettings.GetVersionValue(key, def);
        }

        public static void SetCommonVersionSetting(string key, Version val) {
            // This goes through CommonSettings, so the common store is created on demand.
            CommonSettings.SetVersionValue(key, val);
        }

        public static void SetCommonBooleanSetting(string key, bool val) {
            // This goes through CommonSettings, so the common store is created on demand.
            CommonSettings.SetBooleanValue(key, val);
        }

        public static int GetCommonIntSetting(string key, int def) {
            return CommonSettings.GetIntValue(key, def);
        }

        public static void SetCommonIntSetting(string key, int val) {
            // This goes through CommonSettings, so the common store is created on demand.
            CommonSettings.SetIntValue(key, val);
        }

        /// <summary>
        /// Unlike the public overload, this one passes no default to the user store.
        /// </summary>
        internal static string GetUserStringSetting(string key) {
            return _userSettings.GetStringValue(key);
        }

        public static string GetUserStringSetting(string key, string def) {
            return _userSettings.GetStringValue(key, def);
        }

        public static void SetUserStringSetting(string key, string val) {
            _userSettings.SetStringValue(key, val);
        }

        public static bool GetUserBooleanSetting(string key, bool def) {
            return _userSettings.GetBooleanValue(key, def);
        }

        public static void SetUserBooleanSetting(string key, bool val) {
            _userSettings.SetBooleanValue(key, val);
        }
        public static void UserBulkUpdate(UbiApplicationSettings.UpdateDelegate updateDelegate) {
            _userSettings.BulkUpdate(updateDelegate);
        }
        public static void CommonBulkUpdate(UbiApplicationSettings.UpdateDelegate updateDelegate) {
            // The delegate runs against the shared store, which is created on demand if needed.
            CommonSettings.BulkUpdate(updateDelegate);
        }

        public static int GetUserIntSetting(string key, int def) {
            return _userSettings.GetIntValue(key, def);
        }

        public static void SetUserIntSetting(string key, int val) {
            _userSettings.SetIntValue(key, val);
        }

        /// <summary>
        /// Only the store itself is reset. Documents and archives folders already cached from user
        /// settings keep their values until reassigned.
        /// </summary>
        public static void ResetUserSettings() {
            _userSettings.ResetSettings();
        }

        public static void RemoveCommonSettings(string key) {
            // This goes through CommonSettings, so the common store is created on demand.
            CommonSettings.RemoveSettings(key);
        }


        public static void ReinitCommonSettings() {
            // Resolves CommonFolder first, caching it if not yet set. Any store instance a caller
            // obtained earlier from CommonSettings stays the old one.
            _commonSettings = new UbiApplicationSettings(CommonFolder);
        }

        public static int AllocateCommonCounter(string key) {
            // Counters come from the shared store, so every user of the common folder draws from
            // the same sequence. The store is created on demand if needed.
            return CommonSettings.AllocateCounter(key);
        }
    }
}
