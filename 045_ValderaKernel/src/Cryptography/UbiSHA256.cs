/*
 * Computes SHA-256 digests and returns them as raw bytes, lowercase hex or Base64. UbiSHA256
 * supplies a per-thread hash object, and UbiSHAHelper does the hashing and encoding. HexEncode
 * turns the string into bytes with Encoding.Default, while GetSignature uses UTF-8, so the two can
 * hash different bytes for non-ASCII input.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Valdera.Kernel.Cryptography
{
    public static class UbiSHA256
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy of the field, starting as null, so two
        /// threads never share one HashAlgorithm instance.
        /// </summary>
        [System.ThreadStatic]
        static private HashAlgorithm _sha256;

        static private HashAlgorithm GetHashAlgorithm()
        {
            if (_sha256 == null)
            {
                _sha256 = SHA256.Create();
            }
            return _sha256;
        }

        static public string HexEncode(string s)
        {
            return UbiSHAHelper.HexEncode(GetHashAlgorithm(), s);
        }

        static public string GetSignature(string s)
        {
            return UbiSHAHelper.GetSignature(GetHashAlgorithm(), s);
        }

        public static byte[] ComputeHash(byte[] bytes)
        {
            return UbiSHAHelper.ComputeHash(GetHashAlgorithm(),bytes);
        }
    }

    internal static class UbiSHAHelper
    {
        static private string AsHex(byte[] hash)
        {
            var builder = new StringBuilder(hash.Length * 2);
            for (int i = 0; i < hash.Length; i++)
            {
                // Each byte becomes two digits, high nibble first: 171 gives 171/16 = 10 ('a') and
                // 171%16 = 11 ('b'), so "ab", and 5 gives "05".
                builder.Append("0123456789abcdef"[hash[i] / 16]);
                builder.Append("0123456789abcdef"[hash[i] % 16]);
            }
            return builder.ToString();
        }

        static internal string HexEncode(HashAlgorithm hashAlgorithm, string s)
        {
            var hash = ComputeHash(hashAlgorithm, Encoding.Default.GetBytes(s));
            return AsHex(hash);
        }


        static internal string GetSignature(HashAlgorithm hashAlgorithm,string s)
        {
            var hash = ComputeHash(hashAlgorithm, Encoding.UTF8.GetBytes(s));
            return Convert.ToBase64String(hash);
        }

        static internal byte[] ComputeHash(HashAlgorithm hashAlgorithm,byte[] bytes)
        {
            return hashAlgorithm.ComputeHash(bytes);
        }
    }
}
