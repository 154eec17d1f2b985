/*
 * Keeps ExtraSettings loaded from a JSON file beside the host executable. It reloads whenever a
 * file watcher reports that file changed, created, deleted or renamed. The static constructor
 * attaches the handlers before the first load, and deleting the file leaves ExtraSettings null.
 */
using Newtonsoft.Json;
using Sage.EdiPostFront.Settings.Model;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Sage.EdiPostFront.Settings
{
    public static class SettingsHelper
    {
        /// <summary>
        /// The folder is that of the process's main executable, not of this library, so the
        /// settings file belongs to the host application.
        /// </summary>
        static readonly string CallingAppPath = Process.GetCurrentProcess().MainModule.FileName;
        static readonly DirectoryInfo CallingAppDirInfo = Directory.GetParent(CallingAppPath);
        
        const string ExtraSettingsFileName = "EdiPostFront.ExtraSettings.json";
        public static ExtraSettings ExtraSettings { get; private set; }

        /// <summary>
        /// Filter limits events to the settings file name in that folder. Created and Renamed also
        /// catch the file appearing after startup.
        /// </summary>
        static readonly FileSystemWatcher ExtraSettingsFileWatcher = new FileSystemWatcher
        {
            Path = CallingAppDirInfo.FullName, Filter = ExtraSettingsFileName,
            NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime,
            EnableRaisingEvents = true,
        };

        static SettingsHelper()
        {
            ExtraSettingsFileWatcher.Changed += OnChanged;
            ExtraSettingsFileWatcher.Created += OnCreated;
            ExtraSettingsFileWatcher.Deleted += OnDeleted;
            ExtraSettingsFileWatcher.Renamed += OnRenamed;
            LoadExtraSettings();
        }

        static void OnChanged(object sender, FileSystemEventArgs e)
        {
            // Watcher events arrive on a thread-pool thread, and a write often raises several
            // events in a row. The file can be read while still locked; a failed read leaves
            // ExtraSettings null until a later event reloads it.
            if (e.ChangeType != WatcherChangeTypes.Changed)
            {
                return;
            }
            ReloadExtraSettings();
        }

        private static void OnCreated(object sender, FileSystemEventArgs e)
        {
            ReloadExtraSettings();
        }
        
        private static void OnDeleted(object sender, FileSystemEventArgs e)
        {
            ReloadExtraSettings();
        }
        
        private static void OnRenamed(object sender, RenamedEventArgs e)
        {
            ReloadExtraSettings();
        }

        /// <summary>
        /// Swallows read and parse failures so they do not escape the watcher callback.
        /// ExtraSettings then stays null, because LoadExtraSettings clears it before reading.
        /// </summary>
        private static void ReloadExtraSettings()
        {
            try
            {
                LoadExtraSettings();
            }
            catch (IOException)
            {
            }
            catch (JsonException)
            {
            }
        }
        
        public static FileInfo ExtraSettingsFileInfo()
        {
            return CallingAppDirInfo.GetFiles(ExtraSettingsFileName).FirstOrDefault();
        }

        public static bool HasExtraSetting()
        {
            return ExtraSettingsFileInfo() != null;
        }
        
        /// <summary>
        /// Clears ExtraSettings before reading, so readers on other threads can see null during a
        /// reload. A file holding the JSON literal null also yields null.
        /// </summary>
        static void LoadExtraSettings()
        {
            ExtraSettings = null;
            var extraSettingsFileInfo = ExtraSettingsFileInfo();
            if (extraSettingsFileInfo != null)
            {
                using (StreamReader file = File.OpenText(extraSettingsFileInfo.FullName))
                {
                    ExtraSettings = JsonConvert.DeserializeObject<ExtraSettings>(file.ReadToEnd());
                }
            }
        }
    }
}
