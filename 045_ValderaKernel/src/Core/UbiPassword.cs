/*
 * Stores a password as Base64 of 8 random seed bytes followed by the 16-byte MD5 hash of the
 * Base64 seed text joined with the password. Matches takes the seed from a stored value,
 * recomputes the hash and compares the strings.
 */
using System;
using System.Security.Cryptography;
using Valdera.Kernel.Cryptography;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core {
    public static class UbiPassword {

        /// <summary>
        /// Input that is not Base64 throws FormatException, and fewer than 8 decoded bytes make
        /// Array.Copy throw.
        /// </summary>
        public static bool Matches(string password, string encryptedPassword) {
            byte[] completeHash = Convert.FromBase64String(encryptedPassword);
            byte[] seed = new byte[8];
            Array.Copy(completeHash, seed, 8);
            string pwd = EncryptPassword(seed, password);
            return pwd == encryptedPassword;
        }


        public static string EncryptPassword(string clearPassword) {
            return EncryptPassword(CreateRandomSeed(), clearPassword);
        }


        public static byte[] CreateRandomSeed() {
            byte[] bytes = new byte[8];
            using (var rng = new RNGCryptoServiceProvider()) {
                rng.GetBytes(bytes);
            }
            return bytes;
        }


        /// <summary>
        /// Encrypt a password using a seed
        /// </summary>
        public static string EncryptPassword(byte[] seed, string clearPassword) {
            UbiCore.Assert(seed.Length == 8);
            // The 24 bytes encode to exactly 32 Base64 characters, the length the Domain declares.
            byte[] hexBytes = new byte[24];
            Array.Copy(seed, hexBytes, 8);

            // The hash covers the Base64 text of the seed, not its raw bytes, so Matches must
            // rebuild the same text.
            byte[] hash = UbiMD5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Convert.ToBase64String(seed) + clearPassword));
            Array.Copy(hash, 0, hexBytes, 8, 16);

            string encryptedPassword = Convert.ToBase64String(hexBytes);
            return encryptedPassword;
        }

        public sealed class Domain : UbiString.Domain {
            internal Domain(bool isNullable) : base("Password", 32, CmpEnum.CmpRaw, CharConstraintEnum.None, true, isNullable) {
            }

        }

        public static readonly Domain DefaultDomain = new Domain(false);

        public static readonly Domain NullableDefaultDomain = new Domain(true);
    }
}
