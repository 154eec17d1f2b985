/*
 * Provides shared string and byte helpers: truncation, whitespace removal, hex MD5 and SHA1
 * digests, and a lowercase Base32 codec that writes no padding. Base32Encode produces the short
 * SHA1 form and the context-hint text made by JsonObjectExtensions. DecodeForContextHint undoes
 * that encoding by Base32-decoding, reading UTF-8 and parsing JSON.
 */
namespace Sage.CloudID.OAuthClient
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.Json.Nodes;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Extension methods for string objects.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Default length of the shortened SHA1 digest. The full 20-byte hash gives 32 Base32
        /// characters or 40 hex characters, so a larger length makes Substring throw.
        /// </summary>
        private const int DefaultMaximumHashCharacters = 12;
        /// <summary>
        /// These two sizes are used as bit counts: eight bits per input byte and five bits per
        /// Base32 character.
        /// </summary>
        private const int Base32InputByteSize = 8;
        private const int Base32OutputByteSize = 5;
        /// <summary>
        /// A character's index in this string is its 5-bit value, so 'a' is 0, 'z' is 25 and '2' to
        /// '7' are 26 to 31. Base32Decode looks characters up here case-sensitively.
        /// </summary>
        private const string Base32AlphabetString = "abcdefghijklmnopqrstuvwxyz234567";
        private static readonly char[] Base32Alphabet = Base32AlphabetString.ToCharArray();

        /// <summary>
        /// Truncates a <see cref="string"/> to the specified size.
        /// </summary>
        /// <param name="value">The string to truncate.</param>
        /// <param name="length">The truncated string size.</param>
        /// <returns>The truncated string.</returns>
        public static string? Truncate(this string? value, int length)
        {
            // A null value compares as false and falls through, so null returns null; a string of
            // exactly length comes back unchanged.
            if (value?.Length > length)
            {
                return value.Substring(0, length);
            }

            return value;
        }

        /// <summary>
        /// Removes all whitespace from a <see cref="string"/>.
        /// </summary>
        /// <param name="value">The string to remove whitespace from.</param>
        /// <returns>The string with whitespace removed.</returns>
        public static string StripWhitespace(this string value)
        {
            return Regex.Replace(value, @"\s+", string.Empty);
        }

        /// <summary>
        /// Create a MD5 hash of the string contents.
        /// </summary>
        /// <param name="value">String to create the MD5 hash from.</param>
        /// <returns>The MD5 representation of the <see cref="string"/>.</returns>
        public static string GetMD5(this string? value)
        {
            // Null is hashed as the empty string, so null and "" give the same digest.
            value = value ?? string.Empty;

            byte[] hash;
            using (var md5 = new MD5CryptoServiceProvider())
            {
                hash = md5.ComputeHash(new UTF8Encoding().GetBytes(value));
            }

            var builder = new StringBuilder();
            foreach (var singleByte in hash)
            {
                builder.Append(singleByte.ToString("X2"));
            }

            // The upper-case hex pairs are lowered, giving 32 lowercase characters for the 16-byte
            // MD5 digest.
            return builder.ToString().ToLower();
        }

        /// <summary>
        /// Create a SHA1 hash of the string contents.
        /// </summary>
        /// <param name="value">String to create the SHA1 hash from.</param>
        /// <param name="base32Encode">Optionally apply Base32 encoding.</param>
        /// <param name="maximumHashCharacters">The maximum hash characters to return.</param>
        /// <returns>The truncated SHA1 hash representation of the <see cref="string"/>.</returns>
        public static string GetSHA1(this string? value, bool base32Encode = true, int maximumHashCharacters = DefaultMaximumHashCharacters)
        {
            value = value ?? string.Empty;

            // ASCII encoding turns each non-ASCII character into '?', so strings that differ only
            // in those characters hash the same.
            var data = Encoding.ASCII.GetBytes(value);
            byte[] hash;
            using (var sha1 = new SHA1Managed())
            {
                hash = sha1.ComputeHash(data);
            }

            if (base32Encode)
            {
                return Base32Encode(hash).Substring(0, maximumHashCharacters);
            }

            var builder = new StringBuilder();
            foreach (var singleByte in hash)
            {
                builder.Append(singleByte.ToString("X2"));
            }

            return builder.ToString().ToLower().Substring(0, maximumHashCharacters);
        }

        public static string Base32Encode(this byte[] data)
        {
            var dataIndex = 0;
            var bitIndex = 0;

            var result = new StringBuilder();
            while (dataIndex < data.Length)
            {
                var inputByte = data[dataIndex];
                int outputByte;

                // When bitIndex is above 3, fewer than five bits remain in the current byte. The
                // character then takes the rest of this byte plus the top bits of the next one,
                // reading zero past the end.
                if (bitIndex > (Base32InputByteSize - Base32OutputByteSize))
                {
                    var nextByte = 0;
                    if ((dataIndex + 1) < data.Length)
                    {
                        nextByte = data[dataIndex + 1];
                    }

                    // Example for [0xFF]: the first pass takes the top five bits, 31, giving '7'
                    // and bitIndex 5. Here the low three bits give 7, and bitIndex becomes 2.
                    // Shifting 7 left by 2 gives 28, and the missing next byte adds nothing, so
                    // the output is '4' and the result is "74".
                    outputByte = inputByte & (0xFF >> bitIndex);
                    bitIndex = (bitIndex + Base32OutputByteSize) % Base32InputByteSize;
                    outputByte <<= bitIndex;
                    outputByte |= nextByte >> (Base32InputByteSize - bitIndex);

                    ++dataIndex;
                }
                else
                {
                    outputByte = (inputByte >> (Base32InputByteSize - (bitIndex + Base32OutputByteSize))) & 0x1F;
                    bitIndex = (bitIndex + Base32OutputByteSize) % Base32InputByteSize;
                    if (bitIndex == 0)
                    {
                        ++dataIndex;
                    }
                }

                // Output length is the number of input bits divided by five, rounded up.
                result.Append(Base32Alphabet[outputByte]);
            }

            return result.ToString();
        }

        public static byte[] Base32Decode(this string base32)
        {
            var buffer = new List<byte>();
            var chars = base32.ToCharArray();
            // offset counts output bits, and offset / 5 is the character holding that bit. The
            // loop runs only while another character follows, so leftover bits that cannot fill a
            // byte are dropped.
            for (var offset = 0; (offset / Base32OutputByteSize + 1) < chars.Length; offset += Base32InputByteSize)
            {
                // Up to three 5-bit values are packed into a 15-bit window n, with the first
                // character highest.
                var n = Base32AlphabetString.IndexOf(chars[offset / Base32OutputByteSize]) << 10;
                if ((offset / Base32OutputByteSize + 1) < chars.Length)
                {
                    n |= Base32AlphabetString.IndexOf(chars[offset / Base32OutputByteSize + 1]) << 5;
                }

                if ((offset / Base32OutputByteSize + 2) < chars.Length)
                {
                    n |= Base32AlphabetString.IndexOf(chars[offset / Base32OutputByteSize + 2]);
                }

                // The shift keeps the eight bits starting at offset. For "74", n is 31<<10 | 28<<5
                // = 32640, and shifting by 7 gives 255, so the result is [0xFF].
                n = 0xFF & (n >> (15 - (offset % Base32OutputByteSize) - 8));
                buffer.Add((byte)n);
            }

            return buffer.ToArray();
        }

        public static JsonObject? DecodeForContextHint(this string? encodedContextHint)
        {
            if (encodedContextHint == null)
            {
                return null;
            }

            // Undoes the '=' to '~' swap made by EncodeForContextHint before decoding.
            encodedContextHint = encodedContextHint.Replace('~', '=');
            // A JSON value that is not an object yields null through the as cast.
            return JsonNode.Parse(Encoding.UTF8.GetString(Base32Decode(encodedContextHint))) as JsonObject;
        }
    }
}
