using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// Méthodes et types natifs pour la gestion des chemins réseaux
    /// </summary>
    public static class PaieNetworkHelper
    {
        #region types et methodes natifs

        /// <summary>
        /// Level 2 returns SHARE_INFO_2, whose shi2_path gives the local folder behind a share; the
        /// buffer must be freed with NetApiBufferFree.
        /// </summary>
        [DllImport("Netapi32.dll",
           SetLastError = true)]
        static extern int NetShareGetInfo([MarshalAs(UnmanagedType.LPWStr)] string serverName,
           [MarshalAs(UnmanagedType.LPWStr)] string netName,
           int level,
           out IntPtr bufPtr);
        // http://msdn.microsoft.com/en-us/library/windows/desktop/bb525382%28v=vs.85%29.aspx

        [DllImport("Netapi32.dll", SetLastError = true)]
        static extern int NetApiBufferFree(IntPtr Buffer);

        [DllImport("mpr.dll", EntryPoint = "WNetGetConnectionW", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int WNetGetConnection(
                [MarshalAs(UnmanagedType.LPWStr)] string lpLocalName,
                StringBuilder lpRemoteName,
                ref int lpnLength);

        [DllImport("mpr.dll")]
        private static extern int WNetGetUniversalName(string lpLocalPath, int dwInfoLevel, ref UNIVERSAL_NAME_INFO lpBuffer, ref int lpBufferSize);

        [DllImport("mpr.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int WNetGetUniversalName(string lpLocalPath, [MarshalAs(UnmanagedType.U4)] int dwInfoLevel, IntPtr lpBuffer, [MarshalAs(UnmanagedType.U4)] ref int lpBufferSize);


        /// <summary>
        /// Asks for the UNIVERSAL_NAME_INFO layout: one string pointer followed by the string data
        /// in the same buffer.
        /// </summary>
        const int UNIVERSAL_NAME_INFO_LEVEL = 0x00000001;
        // http://pinvoke.net/default.aspx/mpr/WNetGetUniversalName.html

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHARE_INFO_2
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi2_netname;
            public uint shi2_type;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi2_remark;
            public uint shi2_permissions;
            public uint shi2_max_uses;
            public uint shi2_current_uses;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi2_path;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string shi2_passwd;
        }
        // http://msdn.microsoft.com/en-us/library/windows/desktop/bb525408%28v=vs.85%29.aspx

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct UNIVERSAL_NAME_INFO
        {
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpUniversalName;
        }
        #endregion


        #region membres privés
        /// <summary>
        /// Obtient le chemin physique stocké dans un UNC depuis un ordinateur où on partage la ressource
        /// </summary>
        /// <param name="UNCPath">UNC à rechercher</param>
        /// <param name="localPath">Chemin d'accès local sur l'ordi partageant la ressource</param>
        /// <returns>True si Ok</returns>
        private static bool _getLocalPathFromUNC(string UNCPath, out string localPath)
        {
            localPath = null;
            string UNCPathWithHostName = _getUNCWithHostName(UNCPath);

            Uri testUri = new Uri(UNCPathWithHostName);
            if (!testUri.IsUnc) return false;
            if (!IsLocalHost(testUri)) return false;

            // Share name is the path root without the "\\HOST\" prefix, upper-cased; for example
            // \\PC1\Data\a.txt gives "DATA" and rest "\a.txt".
            string share = Path.GetPathRoot(UNCPathWithHostName).ToUpperInvariant().Replace(@"\\" + testUri.Host.ToUpperInvariant() + @"\", "");
            string reste = UNCPathWithHostName.Replace(Path.GetPathRoot(UNCPathWithHostName), "");
            IntPtr result;
            int retour = NetShareGetInfo(testUri.Host, share, 2, out result);
            if (retour == 0)
            {
                SHARE_INFO_2 info = (SHARE_INFO_2)Marshal.PtrToStructure(result, typeof(SHARE_INFO_2));
                localPath = info.shi2_path + reste;
                NetApiBufferFree(result);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Two-call pattern: the first call reports the needed size, the second fills the buffer.
        /// Returns null on any error code.
        /// </summary>
        private static string _getUniversalName(string chemin)
        {
            string uname = null;
            IntPtr ptr = IntPtr.Zero;
            try
            {
                int result = 0;
                int size = 0;
                result = WNetGetUniversalName(chemin, UNIVERSAL_NAME_INFO_LEVEL, (IntPtr)IntPtr.Size, ref size);

                // 234 is ERROR_MORE_DATA, the expected reply when only the size is queried; any
                // other code means the path cannot be resolved.
                if (result != 234) return null;
                ptr = Marshal.AllocCoTaskMem(size);

                result = WNetGetUniversalName(chemin, UNIVERSAL_NAME_INFO_LEVEL, ptr, ref size);
                if (result != 0) return null;

                // The string starts IntPtr.Size bytes in, after the lpUniversalName pointer, and
                // is cut at the first null character.
                uname = Marshal.PtrToStringAuto(new IntPtr(ptr.ToInt64() + IntPtr.Size), (size - IntPtr.Size) / Marshal.SystemDefaultCharSize);
                uname = uname.Substring(0, uname.IndexOf('\0'));
            }
            finally
            {
                // Freeing IntPtr.Zero does nothing, so the early returns before allocation are
                // also covered.
                Marshal.FreeCoTaskMem(ptr);
            }
            return uname;
        }
        #endregion

        #region membres publics

        /// <summary>
        /// Analyse un nom de fichier pour determiner s'il s'agit d'un nom de fichier ou d'un chemin réseau.
        /// </summary>
        /// <param name="chemin">Nom à analyser</param>
        /// <param name="localDrive">Indique s'il s'agit d'un chemin local</param>
        /// <param name="localPath">Si chemin local indique le chemin</param>
        /// <param name="uncName">S'il s'agit d'un chemin réseau indique le chemin complet UNC</param>
        /// <returns>True si le chemin est accesssible, false sinon</returns>
        public static bool AnalyseFileName(string chemin, out bool localDrive, out string localPath, out string uncName)
        {
            localDrive = false;
            uncName = null;
            localPath = null;
            try
            {
                Uri testUri = new Uri(chemin);
                if (testUri.IsUnc)
                {
                    if (_getLocalPathFromUNC(chemin, out localPath))
                    {
                        localDrive = true;
                        return true;
                    }
                    else
                    {
                        uncName = chemin;
                        return true;
                    }
                }

                string backRoot = Path.GetPathRoot(chemin);

                DriveInfo[] info = DriveInfo.GetDrives();

                // Drive names look like "C:\", hence comparing against the upper-cased root. Only
                // fixed and network drives count; other types stop the search with false.
                for (int indice = 0; indice < info.Length; indice++)
                {
                    if (info[indice].Name == backRoot.ToUpperInvariant())
                    {
                        if (info[indice].DriveType == DriveType.Fixed)
                        {
                            localDrive = true;
                            localPath = chemin;
                            return true;
                        }

                        if (info[indice].DriveType == DriveType.Network)
                        {
                            uncName = _getUNCWithHostName(_getUniversalName(chemin));
                            if (!String.IsNullOrEmpty(uncName))
                            {
                                if (_getLocalPathFromUNC(uncName, out localPath))
                                {
                                    localDrive = true;
                                }
                                return true;
                            }
                        }
                        break;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Currently returns its input unchanged; callers still pass every UNC result through it.
        /// </summary>
        private static string _getUNCWithHostName(string chemin)
        {
            return chemin;
        }
        /// <summary>
        /// Obtient le chemin UNC correspondant au nom de fichier
        /// </summary>
        /// <param name="chemin">Nom du fichier</param>
        /// <param name="UNCName">Chemin UNC</param>
        /// <returns>True si Ok</returns>
        public static bool GetUNCName(string chemin, out string UNCName)
        {
            // Throws UriFormatException for relative or malformed paths; only rooted or UNC paths
            // are supported.
            Uri testUri = new Uri(chemin);
            if (testUri.IsUnc)
            {
                UNCName = _getUNCWithHostName(chemin);
                return true;
            }

            string root = Path.GetPathRoot(chemin);
            // Only a network drive has a UNC name (under Mono there is none, and no mpr.dll to ask).
            if (new DriveInfo(root).DriveType != DriveType.Network)
            {
                UNCName = null;
                return false;
            }
            StringBuilder builder = new StringBuilder(260);
            int size = 260;
            // WNetGetConnection expects a drive name like "Z:", so the backslash is removed from
            // the root. For example, Z: mapped to \\srv\paie with path Z:\a\b gives
            // \\srv\paie\a\b.
            if (WNetGetConnection(root.Replace(@"\", ""), builder, ref size) == 0)
            {
                UNCName = _getUNCWithHostName(Path.Combine(builder.ToString(), chemin.Substring(root.Length)));
                return true;
            }
            UNCName = null;
            return false;
        }

        /// <summary>
        /// Désactive la recherche de l'adresse IPv4 du poste quand le dossier des binaires contient un fichier
        /// DesactiverRechercheIPv4 : le poste est alors annoncé par son nom.
        /// </summary>
        public static void DesactiverRechercheIPv4(string binPath, ref bool transformeIPv4)
        {
            if (File.Exists(Path.Combine(binPath, "DesactiverRechercheIPv4")))
                transformeIPv4 = false;
        }

        /// <summary>
        /// Première adresse IPv4 du nom d'hôte (le nom lui-même s'il n'en a pas).
        /// </summary>
        public static string GetIPv4FromHostName(string hostName)
        {
            foreach (IPAddress address in Dns.GetHostAddresses(hostName))
            {
                if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    return address.ToString();
            }
            return hostName;
        }

        /// <summary>
        /// Indique si l'adresse corrrespond à l'ordinateur local
        /// </summary>
        /// <param name="uri">URI</param>
        /// <returns>True si oui , false sinon</returns>
        public static bool IsLocalHost(Uri uri)
        {
            if (uri.HostNameType == UriHostNameType.Dns)
            {
                if (uri.Host.ToUpperInvariant() == Dns.GetHostName().ToUpperInvariant())
                    return true;
            }

            if (uri.HostNameType == UriHostNameType.IPv4 ||
                uri.HostNameType == UriHostNameType.IPv6)
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress address in hostEntry.AddressList)
                {
                    if (address.ToString() == uri.Host)
                        return true;
                }
            }
            return false;
        }

        #endregion
    }
}
