/*
 * Reads and writes the Windows registry and reports facts about the running machine. Value paths
 * are split at their last backslash into a subkey path and a value name. GetObjectValue does this
 * lookup, and the string, int and boolean getters build on it: they return a default when the
 * subkey or value is missing, or throw in the overload that takes no default. On top of these sit
 * properties for system and user details, ODBC drivers and data sources, proxy settings and the
 * highest installer version found by GetAcroVersionSilent, while the application name and path
 * come from GetModuleFileName.
 */
using System;
using System.Data;
using System.Text;
using Microsoft.Win32;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;



namespace Valdera.Kernel.Util
{
	/// <summary>
	/// Basic MS Windows Registry Manager.
	/// </summary>
	public static class UbiRegistry
	{
		#region Implementation (static Data)

		#region microsoft MFC stuff

        /// <summary>
        /// A module handle of 0 makes GetModuleFileName report the full path of the current process
        /// executable, copied into the caller's buffer up to its capacity.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32", 
             EntryPoint="GetModuleFileName", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetModuleFileName(int hInst, StringBuilder sbuf, int capacity);

		#endregion microsoft MFC stuff

		#endregion (static Data)
		//-----------------------------------------------------------------------------------//
		#region Implementation (static Methods)

		public static RegistryKey RootKey
        {
            get
            {
                RegistryKey rootKey = Registry.ClassesRoot;

                return rootKey;
            }
        }

        public static RegistryKey RegistryTimeZoneKey
        {
            get
            {
                RegistryKey key;

                // Tries the NT path first and then the other one; returns null when neither key
                // exists.
                key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Time Zones");
                if (key == null)
                    key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Time Zones");

                return key;
            }
        }

        public static object GetObjectValue(RegistryKey key, string valuePath, object def)
        {
			// valuePath must contain a backslash: with none, LastIndexOf gives -1 and Substring
			// throws. For "A\B\Name" the subkey "A\B" is opened and the value "Name" is read.
			int inx = valuePath.LastIndexOf('\\');

            key = key.OpenSubKey(valuePath.Substring(0, inx));
            // A missing subkey and a missing value both yield def.
            if (key == null)
                return def;

            return key.GetValue(valuePath.Substring(inx + 1), def);
        }

        public static string GetStringValue(RegistryKey key, string valuePath, string def)
        {
            // Because of the cast, a stored value that is not a string, such as a DWORD, throws
            // InvalidCastException instead of returning def.
            return (string) GetObjectValue(key, valuePath, def);
        }

        public static void SetStringValue(RegistryKey key, string valuePath, string val)
        {
            int inx = valuePath.LastIndexOf('\\');

			// Opened writable; the subkey must already exist, so create it with CreateKey first
			// when needed.
			RegistryKey keyBlock = key.OpenSubKey(valuePath.Substring(0, inx), true);
			keyBlock.SetValue(valuePath.Substring(inx + 1), val);
        }

        public static RegistryKey CreateKey(RegistryKey key, string valuePath)
        {
			// Creates the whole path if needed, or opens it if it already exists.
			return key.CreateSubKey(valuePath);
        }

        public static void RemoveSubTree(RegistryKey key, string subKey)
        {
			key.DeleteSubKeyTree(subKey);
        }

        public static string GetStringValue(RegistryKey key, string valuePath)
        {
			string val = GetStringValue(key, valuePath, null);
            // The message names the key and the path, so a missing required value shows where it
            // was expected.
            if (val == null)
				throw new UbiException("Registry key missing: " + key + "\\" + valuePath);

			return val;
        }

        public static int GetIntValue(RegistryKey key, string valuePath, int def)
        {
            object val = GetObjectValue(key, valuePath, def);
            // String data is parsed and DWORD data is returned as is; any other kind, such as
            // binary or QWORD data, throws.
            if (val is string)
                return UbiInteger.Parse((string) val);

			if (val is int)
				return (int) val;

			throw new UbiException("NIY");
        }

        public static bool GetBooleanValue(RegistryKey key, string valuePath, bool def)
        {
            // def is mapped to 1 or 0, and any non-zero stored number counts as true, so both "2"
            // and 2 read as true.
            return GetIntValue(key, valuePath, def ? 1 : 0) != 0;
        }

		public static string ApplicationFileName
        {
            get
            {
                StringBuilder buff = new StringBuilder(1024);
                GetModuleFileName(0, buff, buff.Capacity);

                return buff.ToString();
            }
        }

		public static string ApplicationName
        {
            get
            {
				string full = ApplicationFileName;
				int inx = full.LastIndexOf('\\');
				string app = full.Substring(inx + 1);
				// Drops the last four characters, taking them as a dot plus a three-letter
				// extension: "C:\App\Foo.exe" gives "Foo.exe" and then "Foo".
				app = app.Substring(0, app.Length - 4);
				return app;
            }
        }

		public static string ApplicationPath
        {
            get
            {
                StringBuilder buff = new StringBuilder(1024);
                GetModuleFileName(0, buff, buff.Capacity);
                string path = buff.ToString();

				string app = ApplicationName;
				// Removes the name and its four-character extension from the full path and keeps
				// the trailing backslash: 14 characters minus 3 minus 4 leaves "C:\App\".
				path = path.Substring(0, path.Length - app.Length - 4);
                return path;
            }
        }

        public static string CommonProgramsFolder
        {
            get
            {
                // Uses the overload without a default, so a missing value throws UbiException.
                return GetStringValue(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders\Common Programs");
			}
        }

        public static string ServerWwwRootDir
        {
            get
            {
                return GetStringValue(Registry.LocalMachine, @"Software\Microsoft\INetStp\PathWWWRoot");
            }
        }


        // System-related

        public static string OSName
        {
            get
            {
                // Only the two Windows platform IDs are mapped; any other platform throws.
                switch (Environment.OSVersion.Platform) 
                {
                    case PlatformID.Win32Windows:	return "Windows";
                    case PlatformID.Win32NT:		return "Windows NT";
                }
                throw new UbiException("unsupported OS: " + Environment.OSVersion.Platform);
            }
        }

        public static string OSVersion
        {
            get
            {
                Version version = Environment.OSVersion.Version;
                // Keeps only major and minor joined by a dot, dropping build and revision.
                return version.Major + "." + version.Minor;
            }
        }

		/// <summary>
		/// Returns the names of the values stored directly under path, not of its subkeys, or an
		/// empty array when path does not exist.
		/// </summary>
		private static string[] SubKeyNames(RegistryKey rootKey, string path)
        {
            RegistryKey key = rootKey.OpenSubKey(path);
            if (key == null)
                return UbiString.EmptyArray;

			return key.GetValueNames();
        }

        private static string[] SubKeyValues(RegistryKey rootKey, string path)
        {
            RegistryKey key = rootKey.OpenSubKey(path);
            if (key == null)
                return UbiString.EmptyArray;

            string[] names  = key.GetValueNames();
            string[] values = new string[names.Length];

            for (int i = 0; i < names.Length; i++)
                values[i] = key.GetValue(names[i])?.ToString() ?? "";

            return values;
        }

        public static string OrganizationName
        {
            get
            {
                // The key under Software\Microsoft depends on OSName, and a missing value gives an
                // empty string.
                return GetStringValue(Registry.LocalMachine, @"Software\Microsoft\" + OsKeyName() + "\\CurrentVersion\\RegisteredOrganization", "");
            }
        }

        private static string OsKeyName()
        {
            // Goes through OSName, so an unsupported platform throws here too.
            if (!OSName.Equals("Windows NT"))
                return "Windows";
            else
                return "Windows NT";
        }

        public static string UserName
        {
            get
            {
                return GetStringValue(Registry.LocalMachine, @"Software\Microsoft\" + OsKeyName() + @"\CurrentVersion\RegisteredOwner", "");
            }
        }

        public static string ComputerName
        {
            get
            {
                return GetStringValue(Registry.LocalMachine, @"System\CurrentControlSet\Control\ComputerName\ComputerName\ComputerName", "");
            }
        }

        public static string SystemRoot
        {
            get
            {
                return GetStringValue(Registry.LocalMachine, @"Software\Microsoft\" + OsKeyName() + @"\CurrentVersion\SystemRoot", "");
            }
        }

		public static string[] OdbcDriverNames
        {
            get
            {
                // The installed driver names are the value names under this key.
                return SubKeyNames(Registry.LocalMachine, @"Software\ODBC\ODBCINST.INI\ODBC Drivers");
            }
        }
        public static string[] OdbcDriverValues
        {
            get { return SubKeyValues(Registry.LocalMachine, @"Software\ODBC\ODBCINST.INI\ODBC Drivers"); }
        }


        public const string MsSqlOdbcDriverName = "SQL Server";
        public const string MsAccessOdbcDriverName = "Microsoft Access Driver (*.mdb)";
        public const string JdbcOdbcDriverName = "com.ms.jdbc.odbc.JdbcOdbcDriver";

        public static string[] GetOdbcDataSourceNames(bool isSystemDataSource)
        {
            // System data sources live under LocalMachine, user data sources under CurrentUser.
            return isSystemDataSource ? SubKeyNames(Registry.LocalMachine, @"Software\ODBC\ODBC.INI\ODBC Data Sources")
                                      : SubKeyNames(Registry.CurrentUser,  @"Software\ODBC\ODBC.INI\ODBC Data Sources");
        }

        /// <summary>
        /// The driver of each data source, in the order of GetOdbcDataSourceNames.
        /// </summary>
        public static string[] GetOdbcDataSourceTypes(bool isSystemDataSource)
        {
            return isSystemDataSource ? SubKeyValues(Registry.LocalMachine, @"Software\ODBC\ODBC.INI\ODBC Data Sources")
                                      : SubKeyValues(Registry.CurrentUser,  @"Software\ODBC\ODBC.INI\ODBC Data Sources");
        }

		// Specific Valdera Points

		public static bool ProxyEnabled
        {
            get
            {
                // ProxyEnable is read as an int, and any non-zero value means enabled; an absent
                // value means false.
                return GetBooleanValue(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings" + @"\ProxyEnable", false);
            }
        }

		public static string Proxy
        {
            get
            {
                // Empty string when no proxy server is set.
                return GetStringValue(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings" + @"\ProxyServer", "");
            }
        }

        public static Version GetAcroVersionSilent()
        {
            // The search starts from 7.0, so while the key exists, entries at or below it leave
            // 7.0 as the answer.
            int maxVersion = 7;
            int maxMinVersion = 0;
            RegistryKey acroKey;

            acroKey = Registry.LocalMachine.OpenSubKey("Software\\Adobe\\Acrobat Reader");
            if (acroKey != null)
            {
                string[] subKeyNames = acroKey.GetSubKeyNames();
                foreach (string subKeyName in subKeyNames)
                {
                    RegistryKey acroVerKey = acroKey.OpenSubKey(subKeyName + "\\Installer");
                    if (acroVerKey != null)
                    {
                        // A missing value reads as -1, which never beats the starting version; a
                        // value that is not an int makes the cast throw.
                        int installerMajorVersion = (int)acroVerKey.GetValue("VersionMax", -1);
                        int installerMinorVersion = (int)acroVerKey.GetValue("VersionMin", -1);
                        // Compares major first and then minor: entries (8,1) and (9,0) leave 9 and
                        // 0.
                        if ((installerMajorVersion > maxVersion) || (installerMajorVersion == maxVersion && installerMinorVersion > maxMinVersion))
                        {
                            maxVersion = installerMajorVersion;
                            maxMinVersion = installerMinorVersion;
                        }
                    }
                }
                // The minor number goes into the build slot, so (9,0) becomes 9.0.0 and (8,1)
                // would be 8.0.1.
                return new Version(maxVersion, 0, maxMinVersion);
            }
            else
            {
                // 0.0.0 means the key scanned here is absent.
                return new Version(0, 0, 0);
            }
        }

		#endregion (static Methods)
		//-----------------------------------------------------------------------------------//
	}
}
