/*
 * Reads the open command registered for HTTP under HKEY_CLASSES_ROOT and reduces it to the path of
 * the executable.
 */
using System;
using Microsoft.Win32;
using CalneLia.Exceptions;

namespace CalneLia.Kernel.DataAccessObject.Impl
{
    public class RegistryDataAccess : IRegistryDataAccess
    {
        public string GetDefaultWebBrowserPath()
        {
            using (var registryKey = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false))
            {
                var defaultWebBrowserPath = registryKey.GetValue(null).ToString().ToLowerInvariant().Replace("\"", "");
                // A command such as "C:\B\b.exe" "%1" first becomes c:\b\b.exe %1 and is then cut
                // after the last .exe, giving c:\b\b.exe.
                if (!defaultWebBrowserPath.EndsWith("exe"))
                {
                    defaultWebBrowserPath = defaultWebBrowserPath.Substring(0, defaultWebBrowserPath.LastIndexOf(".exe", StringComparison.InvariantCulture) + 4);
                }
                return defaultWebBrowserPath;
            }
        }
    }
}
