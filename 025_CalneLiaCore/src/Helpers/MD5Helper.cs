/*
 * Turns a string into a fixed-length hex fingerprint through one static call that creates and
 * disposes its own MD5 instance each time, so calls share no state.
 */
using System.Security.Cryptography;
using System.Text;

namespace CalneLia.Core.Helpers
{
    public class MD5Helper
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 lowercase hexadecimal characters.
        /// </summary>
        public static string GetHash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                // "x2" pads each byte to two digits, so byte 10 gives "0a" rather than "a" and the
                // length stays fixed.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
