/*
 * Describes Guid as a persistent value type and converts Guids to and from a compact 26-character
 * base-32 text. The nested Domain sends SQL reads, writes, parameter setup and literal formatting
 * through SbfSqlDialect methods, and handles null according to its nullability flag. When
 * SbfCoreConfigContainer.BoxGuids is set, the values it produces pass through Box, which shares
 * boxed objects kept in a fixed-size slot table. ToString26 and FromString26 are inverses built on
 * the same byte reordering and the same character alphabet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Core {
    public static class UbiGuid {
        [Serializable]
        public sealed class Domain : UbiGenericDomain<Guid> {

            internal Domain(bool isNullable) : base(23, typeof(Guid), null, isNullable) {
            }

            public override bool ShouldBeLoadedOnDemand {
                get {
                    return false;
                }
            }

            public override bool IsPrimitiveType {
                get {
                    return true;
                }
            }

            public override bool IgnoreXmlNull() {
                return true;
            }

            public override string FormatConstant(object val) {
                return "[" + FormatValue(val) + "]";
            }

            /// <summary>
            /// The same reference, including both being null, counts as equal; null sorts before
            /// any Guid, and otherwise Guid.CompareTo gives the order.
            /// </summary>
            public override int CompareValues(object val1, object val2) {
                if (val1 == val2) {
                    return 0;
                }
                if (val1 == null) {
                    return -1;
                }
                if (val2 == null) {
                    return 1;
                }
                return ((Guid)val1).CompareTo((Guid)val2);

            }
            

            /// <summary>
            /// Sixteen bytes, the size of a Guid's binary form.
            /// </summary>
            public override int StorageSize {
                get {
                    return 16;
                }
            }

            public override string GetSqlTypeString(SbfSqlDialect dialect) {
                return dialect.GuidTypeString;
            }

            public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex) {
                // A non-nullable domain never checks for NULL and asks the dialect for a value
                // directly.
                if (IsNullable && rs.IsNull(colIndex)) {
                    return null;
                }
                if (SbfCoreConfigContainer.BoxGuids) {
                    return Box(dialect.GetGuidValue(rs, colIndex));
                }
                return dialect.GetGuidValue(rs, colIndex);
            }

            public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter) {
                dialect.FillGuidParameter(parameter);
            }

            internal override void PutSqlValue(SbfSqlDialect dialect, object val, IDbDataParameter parameter) {
                // Null becomes DBNull whatever IsNullable says.
                if (val == null) {
                    parameter.Value = DBNull.Value;
                    return;
                }
                dialect.PutGuid(val, parameter);
            }

            public override object DefaultValue {
                get {
                    // Nullable domains default to null; otherwise Guid.Empty is used, boxed
                    // through Box when BoxGuids is set so repeated defaults share one object.
                    if (IsNullable) {
                        return null;
                    }
                    if (SbfCoreConfigContainer.BoxGuids) {
                        return Box(Guid.Empty);
                    }
                    return Guid.Empty;
                }
            }

            public override string FormatSqlValue(SbfSqlDialect dialect, object val) {
                // The NULL literal is produced only for nullable domains; a null given to a
                // non-nullable domain is passed to the dialect as it is.
                if (IsNullable && val == null) {
                    return "NULL";
                }
                return dialect.FormatGuid(val);
            }

            internal override object ConvertSqlValue(SbfSqlDialect dialect, object obj) {
                if (obj == null) {
                    return DefaultValue;
                }
                return dialect.ConvertGuidValue(obj);
            }

            public override string FormatValue(object val) {
                // Null formats as null for nullable domains and as an empty string otherwise.
                if (val == null) {
                    if (IsNullable) {
                        return null;
                    } else {
                        return "";
                    }
                }
                return ((Guid)val).ToString();
            }

            public override object ParseValue(string s) {
                // For non-nullable domains an empty string reaches the Guid constructor, which
                // throws FormatException.
                if (IsNullable && string.IsNullOrEmpty(s)) {
                    return null;
                }
                if (SbfCoreConfigContainer.BoxGuids) {
                    return Box(new Guid(s));
                }
                return new Guid(s);
            }

            public override object ConvertValue(object val) {
                if (val == null) {
                    return DefaultValue;
                }
                // Strings are parsed; any other value that is not a Guid fails the cast below with
                // InvalidCastException.
                if (val is string) {
                    val = new Guid((string)val);
                }
                if (SbfCoreConfigContainer.BoxGuids) {
                    return Box((Guid)val);
                }
                return (Guid)val;
            }

            public override string SourceString {
                get {
                    return "UbiGuid.DefaultDomain";
                }
            }

            public override string SDataType {
                get {
                    return "string";
                }
            }


        }
        /// <summary>
        /// Thirty-two symbols, the digits and then the letters A to V; a character's index is the
        /// 5-bit value it encodes.
        /// </summary>
        private static readonly char[] _base32chars;
        /// <summary>
        /// Reverse lookup indexed by character code; 87 slots reach 'V' (code 86), and characters
        /// below 87 that are not in the alphabet map to 0.
        /// </summary>
        private static readonly int[] _base32inv = new int[87];

        static UbiGuid() {
            _base32chars = "0123456789ABCDEFGHIJKLMNOPQRSTUV".ToCharArray();
            for (int i = 0; i < _base32chars.Length; i++) {
                _base32inv[_base32chars[i]] = i;
            }
        }

        public static readonly Domain DefaultDomain = new Domain(false);

        public static readonly Domain NullableDomain = new Domain(true);

        /// <summary>
        /// Slot table for Box; its length comes from configuration and is the modulus used there.
        /// </summary>
        private static readonly object[] _internedGuids = new object[SbfCoreConfigContainer.GuidsInternedCount];


        /// <summary>
        /// The slot is the hash modulo the table size; the remainder lies strictly between minus
        /// and plus the size, so Math.Abs keeps it in range, e.g. a remainder of -5 picks slot 5. A
        /// matching Guid in the slot returns the existing boxed object; otherwise a new box
        /// replaces the occupant, so Guids sharing a slot evict each other. GuidsInternedCount must
        /// be positive.
        /// </summary>
        public static object Box(Guid val) {
            int h = Math.Abs(val.GetHashCode() % SbfCoreConfigContainer.GuidsInternedCount);
            var interned = _internedGuids[h];
            if (interned != null && UbiGuid.Unbox(interned) == val) {
                return interned;
            }
            interned = val;
            _internedGuids[h] = interned;
            return interned;
        }

        public static Guid Unbox(object val) {
            return (Guid)val;
        }

        /// <summary>
        /// Wraps any failure of the Guid constructor in a UbiException that names the word read at
        /// pos.
        /// </summary>
        internal static Guid Parse(string str, UbiParsePosition pos) {
            string word = UbiString.ParseWord(str, pos, new char[] { '-' });
            try {
                return new Guid(word);
            } catch (Exception e) {
                throw new UbiException(e, "Invalid guid value: " + word);
            }
        }

        /// <summary>
        /// Reverses the first four bytes and each of the next two pairs, leaving the last eight;
        /// Guid.ToByteArray stores those three fields little-endian, so the result follows the
        /// order of the printed Guid. Applying it twice restores the input, which lets FromString26
        /// reuse it.
        /// </summary>
        private static byte[] SwapBytes(byte[] inBytes) {
            return new byte[] {inBytes[3], 
                               inBytes[2], 
                               inBytes[1], 
                               inBytes[0], 
                               inBytes[5], 
                               inBytes[4], 
                               inBytes[7], 
                               inBytes[6], 
                               inBytes[8], 
                               inBytes[9], 
                               inBytes[10], 
                               inBytes[11], 
                               inBytes[12], 
                               inBytes[13], 
                               inBytes[14], 
                               inBytes[15]};
        }



        /// <summary>
        /// Packs bytes 0 to 14 as three 40-bit groups, each written as eight 5-bit digits from the
        /// high end, giving 24 characters; the last byte adds two more, 26 in all.
        /// </summary>
        public static string ToString26(Guid guid) {
            StringBuilder sb = new StringBuilder();
            byte[] guidBytes = SwapBytes(guid.ToByteArray());
            long cur;
            for (int i = 0; i < 15; i += 5) {
                cur = ((long)guidBytes[i + 0] << 32) + ((long)guidBytes[i + 1] << 24) + ((long)guidBytes[i + 2] << 16) + ((long)guidBytes[i + 3] << 8) + ((long)guidBytes[i + 4] << 0);
                sb.Append(_base32chars[(cur >> 35) & 0x1f]);
                sb.Append(_base32chars[(cur >> 30) & 0x1f]);
                sb.Append(_base32chars[(cur >> 25) & 0x1f]);
                sb.Append(_base32chars[(cur >> 20) & 0x1f]);
                sb.Append(_base32chars[(cur >> 15) & 0x1f]);
                sb.Append(_base32chars[(cur >> 10) & 0x1f]);
                sb.Append(_base32chars[(cur >> 05) & 0x1f]);
                sb.Append(_base32chars[(cur >> 00) & 0x1f]);

            }
            // The last byte has 8 bits: the first digit carries its top 3 and the second its low
            // 5, so 0xFF gives '7' then 'V'.
            cur = guidBytes[15];
            sb.Append(_base32chars[(cur >> 5) & 0x1f]);
            sb.Append(_base32chars[(cur >> 0) & 0x1f]);
            return sb.ToString();
        }

        /// <summary> Given a 26 character string, convert it to a guid.
        /// </summary>
        public static Guid FromString26(string str26) {
            // Reads three 8-character groups back into 5 bytes each, mirroring ToString26.
            UbiCore.Assert(str26.Length == 26);
            byte[] guidBytes = new byte[16];
            int byteIndex = 0;
            long cur;
            var cs = str26.ToCharArray();
            for (int i = 0; i < 24; i += 8) {
                // Lowercase letters have codes above 86 and index past _base32inv, so the input
                // must use the uppercase alphabet.
                cur = ((long)_base32inv[cs[i + 0]] << 35) + ((long)_base32inv[cs[i + 1]] << 30) + ((long)_base32inv[cs[i + 2]] << 25) + ((long)_base32inv[cs[i + 3]] << 20) + ((long)_base32inv[cs[i + 4]] << 15) + ((long)_base32inv[cs[i + 5]] << 10) + ((long)_base32inv[cs[i + 6]] << 5) + _base32inv[cs[i + 7]];
                guidBytes[byteIndex + 0] = (byte)((cur >> 32) & 0xff);
                guidBytes[byteIndex + 1] = (byte)((cur >> 24) & 0xff);
                guidBytes[byteIndex + 2] = (byte)((cur >> 16) & 0xff);
                guidBytes[byteIndex + 3] = (byte)((cur >> 8) & 0xff);
                guidBytes[byteIndex + 4] = (byte)((cur >> 0) & 0xff);
                byteIndex += 5;
            }
            // Only the low 8 bits are kept, so a first digit above 7 loses its upper bits.
            cur = ((long)_base32inv[cs[24]] << 5) + _base32inv[cs[25]];
            guidBytes[15] = (byte)((cur >> 0) & 0xff);
            // SwapBytes undoes the reordering ToString26 applied before the Guid is built.
            return new Guid(SwapBytes(guidBytes));
        }

    }


}
