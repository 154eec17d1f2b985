using Valdera.Kernel.Core;
using System;
using System.Text;

namespace Valdera.Kernel.Cryptography
{
    public static class UbiBase64
    {
        /// <summary>
        /// Standard Base64 alphabet: A-Z 0-25, a-z 26-51, 0-9 52-61, then + and /.
        /// </summary>
        static private readonly byte[] _bitsToChar = InitBitsToChar();
        static private readonly byte[] _charToBits = InitCharToBits();

        static private byte[] InitBitsToChar()
        {
            byte[] ret = new byte[64];
            for (int i = 0; i < 26; i++)
            {
                ret[i + 0] = (byte)('A' + i);
                ret[i + 26] = (byte)('a' + i);
            }
            for (int i = 0; i < 10; i++)
            {
                ret[i + 52] = (byte)
                        ('0' + i);
            }
            ret[62] = (byte)'+';
            ret[63] = (byte)'/';
            return ret;
        }

        static private byte[] InitCharToBits()
        {
            byte[] bits = new byte[128];
            for (int i = 0; i < 128; i++)
            {
                // 255 marks a character outside the alphabet, including '='. Decode64 treats it as
                // padding.
                bits[i] = 255;
            }
            for (int i = 0; i < 26; i++)
            {
                bits['A' + i] = (byte)i;
                bits['a' + i] = (byte)(i + 26);
            }
            for (int i = 0; i < 10; i++)
            {
                bits['0' + i] = (byte)(i + 52);
            }
            bits['+'] = 62;
            bits['/'] = 63;
            return bits;
        }

        /// <summary>
        /// Encode array of bytes to the output buffer provided.
        /// @param srcBytes input array to be encoded
        /// @param dstBytes output buffer to contain encoded bytes
        /// @param breakLines true if output should be broken into lines
        /// of length 72
        /// @return number of source bytes left after the full 3-byte groups
        /// </summary>
        static private int Encode64(byte[] srcBytes, byte[] dstBytes, bool breakLines)
        {
            int srcLen = srcBytes.Length;

            int n = 3 * (srcLen / 3);       // bytes in main loop
            int dstPos = 0;
            for (int i = 0; i < n; i += 3)
            {
                // A CRLF goes in every 54 source bytes, which is 72 output characters.
                if (breakLines && i % 54 == 0 && i > 0)
                {
                    dstBytes[dstPos++] = 13; // CR
                    dstBytes[dstPos++] = 10; // LF
                }
                int bits12;
                bits12 = srcBytes[i] << 4;
                bits12 |= (srcBytes[i + 1] >> 4) & 0x0F;
                dstBytes[dstPos++] = _bitsToChar[bits12 >> 6];
                dstBytes[dstPos++] = _bitsToChar[bits12 & 0x3f];

                int bits34;
                bits34 = (srcBytes[i + 1] << 2) & 0x3C;
                bits34 |= ((srcBytes[i + 2] >> 6) & 0x03);
                dstBytes[dstPos++] = _bitsToChar[bits34 & 0x3f];

                dstBytes[dstPos++] = _bitsToChar[srcBytes[i + 2] & 0x3f];
            }

            if (n < srcLen)
            {
                // The final partial group gets a CRLF too when it starts a new 72-character line.
                if (breakLines && (n % 54) == 0 && n > 0)
                {
                    dstBytes[dstPos++] = 13; // CR
                    dstBytes[dstPos++] = 10; // LF
                }
                int bits12 = srcBytes[n] << 4;
                dstBytes[dstPos++] = _bitsToChar[bits12 >> 6];
                if ((n + 1) < srcLen)
                {
                    // For two trailing bytes, three characters plus one '=' are written.
                    dstBytes[dstPos++] = _bitsToChar[(bits12 | (srcBytes[n + 1] >> 4)) & 0x3f];
                    int bits34 = (srcBytes[n + 1]) << 2 & 0x3C;
                    dstBytes[dstPos++] = _bitsToChar[(bits34) & 0x3f];
                    dstBytes[dstPos++] = (byte)'=';
                }
                else
                {
                    dstBytes[dstPos++] = _bitsToChar[bits12 & 0x3f];
                    dstBytes[dstPos++] = (byte)'=';
                    dstBytes[dstPos++] = (byte)'=';
                }
            }
            // Returns the count of leftover bytes, 0 to 2, after the full 3-byte groups.
            return srcLen - n;
        }

        /// <summary>
        /// Decodes 4 byte blocks starting at i in the input array
        /// into 3 bytes starting at bytePos in the output array.
        /// </summary>
        static private int Decode64(byte[] srcBytes, int i, byte[] dstBytes, int bytePos)
        {
            // Reads four characters from i. Input must be ASCII, because a byte of 128 or more
            // indexes past the 128-entry table and throws.
            var b0 = _charToBits[srcBytes[i]];
            var b1 = _charToBits[srcBytes[i + 1]];
            var b2 = _charToBits[srcBytes[i + 2]];
            var b3 = _charToBits[srcBytes[i + 3]];
            dstBytes[bytePos++] = (byte)((b0 << 2) | ((b1 >> 4) & 0x03));
            // Padding stops the output early: "xx==" yields one byte and "xxx=" yields two.
            if (b2 == 255)
                return bytePos;
            dstBytes[bytePos++] = (byte)((b1 << 4) | ((b2 >> 2) & 0x0f));
            if (b3 == 255)
                return bytePos;
            dstBytes[bytePos++] = (byte)((b2 << 6) | b3);
            return (bytePos);
        }

        /// <summary>
        /// Computes the number of bytes the Base64 input decodes to.
        /// White space in the input is skipped.
        /// </summary>
        static private int BytesLen64(byte[] srcBytes)
        {
            int n = srcBytes.Length;
            int i = 0;
            int len = 0;
            while (i < n)
            {
                switch (srcBytes[i])
                {
                    case 13:
                    case 10:
                    case 32:
                        i++;
                        continue;
                }
                if (srcBytes[i + 2] == (byte)'=')
                {
                    return len + 1;
                }
                if (srcBytes[i + 3] == (byte)'=')
                {
                    return len + 2;
                }
                len += 3;
                i += 4;
            }

            return len;
        }

        /// <summary>
        /// Turns UTF-8 bytes into chars, handling only 1 to 3 byte forms. An incomplete trailing
        /// sequence is copied to the start of bytes and its length is returned so the next call can
        /// finish it.
        /// </summary>
        static private int DecodeUtf(byte[] bytes, int end, StringBuilder buffer)
        {
            int i = 0;
            while (i < end)
            {
                byte c = bytes[i];
                switch (c & 0xF0)
                {
                    case 0x00:
                    case 0x10:
                    case 0x20:
                    case 0x30:
                    case 0x40:
                    case 0x50:
                    case 0x60:
                    case 0x70:
                        buffer.Append((char)c);
                        i++;
                        break;
                    case 0xE0:
                        if (i + 2 < end)
                        {
                            byte c2 = bytes[i + 1];
                            byte c3 = bytes[i + 2];
                            buffer.Append((char)(((c & 0x0F) << 12) | ((c2 & 0x3F) << 6) | (c3 & 0x3F)));
                            i += 3;
                        }
                        else
                        {
                            bytes[0] = c;
                            if (i + 1 < end)
                            {
                                byte c2 = bytes[i + 1];
                                bytes[1] = c2;
                                return 2;
                            }
                            return (1);
                        }
                        break;
                    case 0xC0:
                    case 0xD0:
                        if (i + 1 < end)
                        {
                            byte c2 = bytes[i + 1];
                            buffer.Append((char)(((c & 0x1F) << 6) | (c2 & 0x3F)));
                            i += 2;
                        }
                        else
                        {
                            bytes[0] = c;
                            return 1;
                        }
                        break;
                    default:
                        UbiCore.Assert(false);
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Translates a string to/from Base64 encoding which
        /// does not contain any quotes.  White space is ignored.
        ///
        /// @param s the string to convert to/from
        /// @return the converted string.
        /// @throws IndexOutOfBoundsException if
        /// <code>s</code> to decode contains
        /// any invalid Base64 characters, if
        /// the Base64 input is of insufficient length, or
        /// if <code>s</code> contains non-ascii characters
        /// and encoding is requested.
        /// </summary>
        static public string EncodeString(string s, bool breakLines)
        {
            var bytes = UbiString.ToUtfBytes(s);
            return EncodeBytes(bytes, breakLines);
        }

        /// <summary>
        /// EncodeString with breakLine = true
        /// </summary>
        static public string EncodeString(string s)
        {
            return EncodeString(s, true);
        }


        /// <summary>
        /// Translates a string to/from Base64 encoding which
        /// does not contain any quotes.  White space is ignored.
        ///
        /// @param s the string to convert to/from
        /// @return the converted string.
        /// @throws IndexOutOfBoundsException if
        /// <code>s</code> to decode contains
        /// any invalid Base64 characters, if
        /// the Base64 input is of insufficient length, or
        /// if <code>s</code> contains non-ascii characters
        /// and encoding is requested.
        /// </summary>
        static public string DecodeString(string s)
        {
            var bytes = UbiString.ToUtfBytes(s);
            int n = bytes.Length;
            var sbuf = new StringBuilder();
            // Once more than 252 bytes are buffered they are decoded, leaving room for the next
            // three bytes after the 1 or 2 carried over.
            int bytesMax = 255; // multiple of 3 + 4
            var bytesDst = new byte[bytesMax];
            int bytePos = 0;
            int i = 0;
            while (i < n)
            {
                switch (bytes[i])
                {
                    case 13:
                    case 10:
                    case 32:         // space
                        i++;
                        break;
                    default:
                        bytePos = Decode64(bytes, i, bytesDst, bytePos);
                        i += 4;
                        if (bytePos > (bytesMax - 3))
                        {
                            bytePos = DecodeUtf(bytesDst, bytePos, sbuf);
                        }
                        break;
                }
            }
            // Any incomplete UTF-8 bytes left at the end are dropped.
            DecodeUtf(bytesDst, bytePos, sbuf);
            return (sbuf.ToString());
        }

        /// <summary>
        /// Encodes bytes to Base64.
        /// Breaks every 72 characters with with carriage return line feed.
        /// @param srcBytes the bytes to encode
        /// @return the converted bytes.
        /// </summary>
        static public string EncodeBytes(byte[] srcBytes, bool breakLines)
        {
            int srcLen = srcBytes.Length;
            // Each 3-byte group becomes 4 characters, so 100 bytes give 136 characters. A CRLF
            // goes between each full 72-character line: 136 characters need 2 extra bytes.
            int dstLen = 4 * ((srcLen + 2) / 3);
            if (breakLines && 4 * ((srcLen + 2) / 3) > 72)
            {
                dstLen += 2 * ((dstLen + 71) / 72) - 2;
            }
            var dstBytes = new byte[dstLen];
            Encode64(srcBytes, dstBytes, breakLines);
            return UbiString.FromUtfBytes(dstBytes);
        }

        /// <summary>
        /// EncodeBytes with breakLines = true
        /// </summary>
        static public string EncodeBytes(byte[] srcBytes)
        {
            return EncodeBytes(srcBytes, true);
        }

        /// <summary>
        /// Base64 Decodes input bytes to output bytes.
        /// @param srcBytes the translated bytes
        /// @param dstBytes the return bytes
        /// @return number of srcBytes consumed
        /// @throws IndexOutOfBoundsException if
        /// <code>s</code> to decode is not big enough, or
        /// contains non-Base64 data.
        /// </summary>
        static public int DecodeBytes(byte[] srcBytes, byte[] dstBytes)
        {
            int bytesMax = dstBytes.Length;
            int nSrcBytes = srcBytes.Length;
            int i = 0;
            int bytePos = 0;
            while (i < nSrcBytes)
            {
                switch (srcBytes[i])
                {
                    case 13:
                    case 10:
                    case 32:         // space
                        i++;
                        break;
                    default:
                        // When dstBytes is full, returns the source index where decoding stopped
                        // so the caller can continue.
                        if (bytePos == bytesMax)
                        {
                            return i;
                        }
                        bytePos = Decode64(srcBytes, i, dstBytes, bytePos);
                        i += 4;
                        break;
                }
            }
            return nSrcBytes;
        }

        /// <summary>
        /// Base64 Decodes input string to bytes.
        /// @param s the string to decode
        /// @return the resulting bytes
        /// @throws IndexOutOfBoundsException if
        /// <code>s</code> to decode is not large enough, or
        /// contains non-base64 data.
        /// </summary>
        static public byte[] DecodeBytes(string s)
        {
            // The output is sized from the padding, so the decoded length matches the input
            // exactly.
            var bytes = UbiString.ToUtfBytes(s);
            int bytesMax = BytesLen64(bytes);
            var dst = new byte[bytesMax];
            DecodeBytes(bytes, dst);
            return dst;
        }

        /// <summary>
        /// Round-trip self-test: encodes and decodes 50,000 random bytes 1800 times and asserts
        /// each byte matches.
        /// </summary>
        static public void Main(string[] args)
        {
            try
            {
                byte[] bytes = new byte[50000];
                Random r = new Random();
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = (byte)(256 * r.NextDouble());
                }

                for (int i = 0; i < 1800; i++)
                {
                    string s = UbiBase64.EncodeBytes(bytes);
                    var bytesOut = UbiBase64.DecodeBytes(s);
                    for (int j = 0; j < bytes.Length; j++)
                    {
                        UbiCore.Assert(bytesOut[j] == bytes[j]);
                    }
                }
                Environment.Exit(1);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.StackTrace);
            }
        }
    }
}
