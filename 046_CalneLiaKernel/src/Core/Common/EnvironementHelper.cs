/*
 * Reports facts about the running machine and process: OS name and version, folders, machine name,
 * administrator role and the build date. It also sets and reads environment variables and writes
 * error entries to the Windows event log. It manages a temp folder that is specific to each
 * installation and each user, through two static fields. BaseTmpPath is computed once from the
 * short temp path, fixed subfolders and an MD5 hex of the executable directory. TmpPath starts at
 * that base, and NomRepertoireTemp appends the connected user's name to it. FreeTmpFiles compares
 * the two fields to decide what it may delete.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using System.Management;
using Microsoft.Win32;

using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Reflection;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>
    ///  Methodes accessibles pour obtenir des infos sur l'environnement d'execution :
    ///     OS,user,admin,etc.
    /// </summary>
    public static class EnvironementHelper
    {
        public static string GetShortPathName(string path)
        {
            if (Path.DirectorySeparatorChar == '/') return path; // no 8.3 names (nor kernel32) outside Windows
            // Fills a 256-character buffer with the 8.3 form of the path, using the kernel32
            // overload declared below, and returns whatever text the buffer holds.
            StringBuilder shortPathName = new StringBuilder(256);
            GetShortPathName(path, shortPathName, shortPathName.Capacity);
            return shortPathName.ToString();
        }

        /// <summary>
        /// The ANSI entry point sets the variable at native level, while Getenv reads through
        /// Environment.GetEnvironmentVariable.
        /// </summary>
        [DllImport("kernel32.Dll", CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int SetEnvironmentVariableA(string lpName, string lpValue);

        [DllImport("kernel32.dll")]
        private static extern int GetShortPathName(
           [MarshalAs(UnmanagedType.LPStr)] string longPath,
            StringBuilder buffer, int bufferSize
        );

        //******************
        //	renvoi la date de compilation de la DLL.
        //******************
        public static string OpkDate()
        {
            // GetLinkerTime comes from the referenced reflection helpers. The format gives a
            // zero-padded two-digit day and month and a four-digit year, separated by slashes.
            DateTime c_linkerDate = DateDeCompilation();
            return c_linkerDate.ToString("dd/MM/yyyy");
        }

        private static DateTime DateDeCompilation()
        {
            return Assembly.GetExecutingAssembly().GetLinkerTime();
        }

        public static string GetOsName()
        {
            // The first WMI result's Caption is returned, or an empty string if the query yields
            // nothing. Any exception switches to the registry: first the native key, then the
            // Wow6432Node key. If ProductName is absent, the cast of the null value returns null.
            // If the registry also throws or both keys are missing, the result is
            // Environment.OSVersion as text.
            try
            {
                string objOs = string.Empty;
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                foreach (ManagementObject os in searcher.Get())
                {
                    objOs = os["Caption"].ToString();
                    break;
                }

                return objOs;
            }
            catch
            {
                // Fallback reading value in registry
                try
                {
                    // Provide path of key to be read from registry
                    string path = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";

                    // Set a variable to current local machine
                    RegistryKey pathKey = Registry.LocalMachine;

                    // The Registry class Provides access to Windows registry
                    RegistryKey key = pathKey.OpenSubKey(path);

                    if (key == null)
                    {
                        path = @"SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion";
                        key = pathKey.OpenSubKey(path);
                    }

                    if (key != null)
                    {
                        return (string) key.GetValue("ProductName");
                    }
                }
                catch {}


                // in case of all had failed
                return Environment.OSVersion.ToString();
            }
        }

        public static string GetExecDirectory()
        {
            // BaseDirectory normally ends with a separator, so GetDirectoryName only strips it;
            // for example "C:\App\" becomes "C:\App".
            string root = AppDomain.CurrentDomain.BaseDirectory;
            return Path.GetDirectoryName(root);
        }

        public static void LogEvent(string message)
        {
            // Creating an event source can fail without enough rights. That failure is ignored so
            // the write is still attempted, and if the write fails too, the message goes to the
            // console instead. Every entry is logged as Error under one fixed source name.
            try
            {
                try
                {
                    // Create the source, if it does not already exist.
                    if (!EventLog.SourceExists("CoalaDotNet"))
                    {
                        EventLog.CreateEventSource("CoalaDotNet",
                                                   "Application");
                    }
                }
                catch
                {
                }

                // Create an EventLog instance and assign its source.
                EventLog.WriteEntry("CoalaDotNet", message,
                                    EventLogEntryType.Error);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public static void Setenv(string aKey, string aValue)
        {
            SetEnvironmentVariableA(aKey, aValue);
        }

        public static string Getenv(string aKey)
        {
            return Environment.GetEnvironmentVariable(aKey);
        }

        /// <summary>
        /// Static initializers run in declaration order, so this call also fills BaseTmpPath
        /// through the lazy getter, before FreeTmpFiles compares the two fields.
        /// </summary>
        private static string TmpPath = GetBaseTmpPath();

        /// <summary>
        /// While TmpPath still equals the base, each call tries to append the connected user's
        /// name. If no user is connected, TmpPath stays at the base and the next call tries again.
        /// Once a name is appended, it stays for the rest of the process. The folder is created on
        /// any call where it is missing.
        /// </summary>
        public static string NomRepertoireTemp()
        {
            // Si nous sommes toujours dans le dossier initial de base alors changer de dossier
            if (TmpPath == GetBaseTmpPath())
            {
                // Recupérer le login de l'utilisateur pour créer un répértoire temporaire
                Collaborateur user = SiteCoala.siteCoalaClass._CollaborateurConnecte();
                if (user != null)
                {
                    TmpPath = Path.Combine(TmpPath, user.Nom);
                }
            }

            // Créer le répertoire
            if (!Directory.Exists(TmpPath))
            {
                Directory.CreateDirectory(TmpPath);
            }

            return TmpPath;
        }

        private static string BaseTmpPath;
        /// <summary>
        /// Fournit le répertoire principal temporaire spécifique à cet utilisateur
        /// </summary>
        private static string GetBaseTmpPath()
        {
            // Computed once and then cached. The hash segment is 32 uppercase hex characters, so
            // two installs in different directories get separate temp trees under the same user
            // temp folder.
            return (BaseTmpPath ?? 
                    (BaseTmpPath = 
                     Path.Combine(GetShortPathName(Path.GetTempPath()), "Sage", "GenerationExperts", GetMyTmpHash())));
        }

        private static string GetMyTmpHash()
        {
            string source = GetExecDirectory();
            // MD5 yields 16 bytes, and the "X2" format turns each byte into two hex digits, giving
            // 32 characters in total.
            var hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(source));
            var sbHash = new StringBuilder();
            foreach (byte byteHash in hash)
            {
                sbHash.Append(byteHash.ToString("X2"));
            }
            return sbHash.ToString();
        }

        /// <summary>
        /// All errors are swallowed. The install subfolder of the base is always attempted. The
        /// base folder itself is never deleted; only a user subfolder appended by NomRepertoireTemp
        /// is removed, together with its contents.
        /// </summary>
        public static void FreeTmpFiles()
        {
            try
            {
                // Effacer les installations du repertoire tempoaire s'il y en a
                try
                {
                    Directory.Delete(Path.Combine(GetBaseTmpPath(), "install"), true);
                }
                catch {}

                // n'effacer que les fichiers de nous si nous sommes dans un répertoire spécifique
                if (TmpPath != BaseTmpPath)
                {
                    // Effacer tous les fichiers temporaires
                    Directory.Delete(TmpPath, true);
                }
            }
            catch
            {
            }
        }

        #region RecupInfoSystemeForc

        public static string OS()
        {
            // Only the major and minor numbers are kept; a version of 10.0.x gives "10.0".
            string reponse = Environment.OSVersion.Version.Major.ToString();
            string bricole = Environment.OSVersion.Version.Minor.ToString();
            return reponse + "." + bricole;
        }

        public static string GetSystemWindowsDirectory()
        {
            // Takes the parent of the system folder, for example the folder that contains
            // System32.
            return Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.System));
        }

        #region Recherche nom maquette

        public static string GetExecName()
        {
            return Application.ExecutablePath;
        }

        public static string ComputerName()
        {
            return Environment.MachineName;
        }

        public static string GetShortcutTarget(string link)
        {
            ShellShortcut shortcut = new ShellShortcut(link);
            return shortcut.Path;
        }

        #endregion

        #endregion

        public static bool IsUserAdministrator()
        {
            // Any failure to read the current identity or its role is reported as not being an
            // administrator.
            bool isAdmin;
            try
            {
                using (WindowsIdentity user = WindowsIdentity.GetCurrent())
                {
                    WindowsPrincipal principal = new WindowsPrincipal(user);
                    isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
            catch
            {
                isAdmin = false;
            }
            return isAdmin;
        }

    }
}
