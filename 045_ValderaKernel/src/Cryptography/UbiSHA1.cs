/*
 * Keeps one SHA-1 instance per thread, created on first use because a ThreadStatic field starts
 * null on every thread, and passes it to UbiSHAHelper for each hashing call.
 */
using System;
using System.Security.Cryptography;

namespace Valdera.Kernel.Cryptography
{
	public static class UbiSHA1
	{
		[ThreadStatic]
		static HashAlgorithm _sha1;

		private static HashAlgorithm GetHashAlgorithm()
		{
			if (_sha1 == null)
			{
				_sha1 = SHA1.Create();
			}

			return _sha1;
		}

		public static string HexEncode(string s)
		{
			return UbiSHAHelper.HexEncode(GetHashAlgorithm(), s);
		}
		
		public static string GetSignature(string s)
		{
			return UbiSHAHelper.GetSignature(GetHashAlgorithm(), s);
		}

		public static byte[] ComputeHash(byte[] bytes)
		{
			return UbiSHAHelper.ComputeHash(GetHashAlgorithm(), bytes);
		}
		
	}
	

}
