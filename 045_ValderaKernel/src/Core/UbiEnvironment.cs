/*
 * Detects which Windows edition the process runs on and caches the result for later reads. Os
 * computes it once from Environment.OSVersion. It calls the kernel32 GetVersionEx function only
 * for NT major version 6, where the product type tells workstation editions from server ones.
 * IsServer then tests the cached value against the server members of OsEnum.
 */
using Valdera.Kernel.Meta;

using System;
using System.Runtime.InteropServices;

namespace Valdera.Kernel.Core
{
    public static class UbiEnvironment
    {
        #region Types

        /// <summary>
        /// Editions the detection can name; Unknown covers every combination it can't match.
        /// </summary>
        public enum OsEnum
        {
            Unknown,
            Windows_3_1,
            Windows_CE,
            Windows_95,
            Windows_98,
            Windows_Me,
            Windows_NT_3_51,
            Windows_NT_4_0,
            Windows_XP,
            Windows_Vista,
            Windows_7,
            Windows_2000_Server,
            Windows_2003_Server,
            Windows_2008_Server,
            Windows_2008_Server_R2
        }

        /// <summary>
        /// Layout passed to GetVersionEx, so the field order and sizes must match the native
        /// structure; szCSDVersion is marshalled as an inline 128-character string.
        /// </summary>
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;

            public short wServicePackMajor;
            public short wServicePackMinor;
            public short wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        #endregion
        #region Private Fields

        /// <summary>
        /// Cached result, null until Os is first read.
        /// </summary>
        private static OsEnum? _os;

        [DllImport("kernel32")]
        private static extern bool GetVersionEx(ref OSVERSIONINFOEX osvi);
        
        #endregion
        #region Public Methods

        /// <summary>
        /// True only for the four server members; Windows 2000 counts as a server because NT 5.0
        /// maps to Windows_2000_Server.
        /// </summary>
        public static  bool IsServer
        {
            get
            {
                switch (Os)
                {
                case OsEnum.Windows_2000_Server:
                case OsEnum.Windows_2003_Server:
                case OsEnum.Windows_2008_Server:
                case OsEnum.Windows_2008_Server_R2:
                    return true;
                default:
                    return false;
                }
            }
        }

        public static OsEnum Os
        {
            get
            {
                if (!_os.HasValue)
                {
                    _os = GetOsEnum();
                }
                return _os.Value;
            }
        }

        /// <summary>
        /// Maps platform and version numbers to OsEnum, e.g. Win32NT 5.1 gives Windows_XP and 6.1
        /// with product type 3 gives Windows_2008_Server_R2. Combinations not listed, such as NT
        /// 6.2, fall through to Unknown.
        /// </summary>
        private static OsEnum GetOsEnum()
		{
			OperatingSystem os = Environment.OSVersion;
			switch (os.Platform)
			{
				case PlatformID.Win32NT:
					switch (os.Version.Major)
					{
						case 3:
                            return OsEnum.Windows_NT_3_51;
						case 4:
							return OsEnum.Windows_NT_4_0;
						case 5:
							switch (os.Version.Minor)
							{
								case 0:
									return OsEnum.Windows_2000_Server;
								case 1:
									return OsEnum.Windows_XP;
								case 2:
									return OsEnum.Windows_2003_Server;
							}
							break;
                        case 6:
                            {
                                OSVERSIONINFOEX info = new OSVERSIONINFOEX();
                                // GetVersionEx reads the size field to learn which structure it
                                // fills, so it is set before the call.
                                info.dwOSVersionInfoSize = Marshal.SizeOf( typeof( OSVERSIONINFOEX ) );
                                if(!GetVersionEx(ref info))
                                {
                                    return OsEnum.Unknown;
                                }
                                // Product type 1 picks the workstation name and 3 the server name;
                                // other values fall through to Unknown.
                                byte productType = info.wProductType;
                                switch(os.Version.Minor)
                                {
                                    case 0:
                                        switch(productType)
                                        {
                                            case 1:
                                                return OsEnum.Windows_Vista;
                                            case 3:
                                                return OsEnum.Windows_2008_Server;
                                        }
                                        break;

                                    case 1:
                                        switch(productType)
                                        {
                                            case 1:
                                                return OsEnum.Windows_7;
                                            case 3:
                                                return OsEnum.Windows_2008_Server_R2;
                                        }

                                        break;
                                }
                            }
                            break;
					}
					break;
				// The Windows 9x family is told apart by minor version alone: 0, 10 and 90.
				case PlatformID.Win32Windows:
					switch (os.Version.Minor)
					{
						case 0:
							return OsEnum.Windows_95;
						case 10:
							return OsEnum.Windows_98;
						case 90:
							return OsEnum.Windows_Me;
					}
					break;
				case PlatformID.Win32S:
					return OsEnum.Windows_3_1;
				case PlatformID.WinCE:
					return OsEnum.Windows_CE;
			}
			return OsEnum.Unknown;
		}
		
        #endregion
    }
}
