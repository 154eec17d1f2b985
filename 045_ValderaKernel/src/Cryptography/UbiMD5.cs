/*
 * Computes MD5 digests with one MD5 instance per thread, created on first use, and renders them as
 * lowercase hex or Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Valdera.Kernel.Cryptography
{
    public static class UbiMD5
    {
        /// <summary>
        /// Each thread gets its own instance; a field initializer would run for only one thread,
        /// hence the null check in ComputeHash.
        /// </summary>
        [ThreadStatic] 
        static MD5 _md5;

        static string AsHex(byte[] hash)
        {
            StringBuilder sb = new StringBuilder(hash.Length * 2);
            string alphabet = "0123456789abcdef";
            for (int i = 0; i < hash.Length; i++)
            {
                // Each byte becomes two digits, high nibble first; e.g. 171 gives 171/16 = 10,
                // 'a', and 171%16 = 11, 'b'.
                sb.Append(alphabet[hash[i]/16]); // Rmq : hash[i] >> 4 = hash[i]/16
                sb.Append(alphabet[hash[i]%16]); // Rmq : hash[i] &0xF  = hash[i]%16
            }
            return sb.ToString();
        }

		/// <summary>
		/// hex encodes the hash of a string
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string HexEncode(string s)
        {
            // Uses Encoding.Default, while GetSignature uses UTF-8, so non-ASCII text can hash
            // differently in the two methods.
            byte[] hash = ComputeHash(Encoding.Default.GetBytes(s));
            return AsHex(hash);
        }

		/// <summary>
		/// Creates a signature for a passed string,
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string GetSignature(string s)
		{
			byte[] hash = ComputeHash(Encoding.UTF8.GetBytes(s));
			return Convert.ToBase64String(hash);
		}

		/// <summary>
		/// Computes the hash of the passed bytes
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static byte[] ComputeHash(byte[] bytes)
		{
			if (_md5 == null)
			{
				_md5 = MD5.Create();
			}
			return _md5.ComputeHash(bytes);
		}

	}
	
}
