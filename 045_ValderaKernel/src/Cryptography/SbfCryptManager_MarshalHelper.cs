/*
 * Sequential layouts matching two CryptoAPI structures for P/Invoke: a length-plus-pointer byte
 * blob, and key provider info with wide-string names.
 */
using System;
using System.Runtime.InteropServices;

namespace Valdera.Kernel.Cryptography
{
 #region Structures / classes d'interface

[StructLayout(LayoutKind.Sequential ,CharSet=CharSet.Ansi)]
public struct CERT_NAME_BLOB
{
	/// <summary>
	/// Byte count of the buffer that pbData points to.
	/// </summary>
	public Int32 cbData;
	public IntPtr pbData;
}

[StructLayout(LayoutKind.Sequential)]
public struct CRYPT_KEY_PROV_INFO
{
	[MarshalAs(UnmanagedType.LPWStr)]
	public String pwszContainerName;
	[MarshalAs(UnmanagedType.LPWStr)]
	public String pwszProvName;
	public UInt32 dwProvType;
	public UInt32 dwFlags;
	public UInt32 cProvParam;
	public IntPtr rgProvParam;
	public UInt32 dwKeySpec;
}

#endregion
}
