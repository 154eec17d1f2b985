/*
 * Describes byte-array properties as a domain: how their values are read from and written to SQL
 * through the dialect, compared byte by byte, and turned into Base64 text and back. Domains
 * without a MIME-type property are looked up by key before one is built, while each call naming a
 * MIME-type property builds a new domain whose key includes that property's name. AsHex gives a
 * separate SQL-style hexadecimal form of the bytes.
 */
using System;
using System.Data;
using System.Text;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Core {
    /// <summary>
    /// The domain of byte array (binary, file content) properties, and their hexadecimal form.
    /// </summary>
    public static class UbiByteArray {
        [Serializable]
        public sealed class Domain : UbiGenericDomain<byte[]> {

            private readonly UbiProperty _mimeTypeProperty;

            /// <summary>
            /// The key's extra part is the MIME-type property's name, or null when there is none.
            /// </summary>
            private Domain(bool isNullable, UbiProperty mimeTypeProperty)
                : base(UbiType.ByteArray, typeof(byte[]), MakeKey(typeof(byte[]), isNullable, mimeTypeProperty == null ? null : mimeTypeProperty.Name), isNullable) {
                _mimeTypeProperty = mimeTypeProperty;
            }

            public static Domain Make(bool isNullable) {
                return Make(isNullable, null);
            }

            /// <summary>
            /// mimeTypeProperty, when given, is the property of the same object that holds the content type.
            /// </summary>
            public static Domain Make(bool isNullable, UbiProperty mimeTypeProperty) {
                // This path never consults Lookup, so two calls with the same property give two
                // distinct instances.
                if (mimeTypeProperty != null)
                    return new Domain(isNullable, mimeTypeProperty);
                return Lookup(MakeKey(typeof(byte[]), isNullable, null)) as Domain ?? new Domain(isNullable, null);
            }

            public UbiProperty MimeTypeProperty {
                get {
                    return _mimeTypeProperty;
                }
            }

            public override UbiDomain MakeNullable() {
                // The MIME-type property is carried over, so the nullable copy still points at the
                // same content-type property.
                return Make(true, _mimeTypeProperty);
            }

            public override bool ShouldBeLoadedOnDemand {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Orders by the first differing byte, read as unsigned 0 to 255, then by length: {1,5}
            /// against {1,2,9} gives 1 at index 1, while {1,2} against {1,2,3} runs out of bytes
            /// and gives 2 - 3 = -1. Only the sign is meaningful.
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
                byte[] b1 = (byte[])val1;
                byte[] b2 = (byte[])val2;
                for (int i = 0; i < b1.Length && i < b2.Length; i++) {
                    if (b1[i] != b2[i]) {
                        return b1[i] < b2[i] ? -1 : 1;
                    }
                }
                return b1.Length - b2.Length;
            }

            public override bool AreValuesEqual(object val1, object val2) {
                // Arrays are equal by content, not by reference, because CompareValues returns 0
                // only for the same bytes and length.
                return CompareValues(val1, val2) == 0;
            }

            public override string GetSqlTypeString(SbfSqlDialect dialect) {
                return dialect.ByteArrayTypeString;
            }

            public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex) {
                // NULL is checked whatever the nullability, so a NULL column always gives null.
                if (rs.IsNull(colIndex)) {
                    return null;
                }
                return dialect.GetBytesValue(rs, colIndex);
            }

            public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter) {
                dialect.FillBytesParameter(parameter);
            }

            internal override void PutSqlValue(SbfSqlDialect dialect, object val, IDbDataParameter parameter) {
                dialect.PutBytes((byte[])val, parameter);
            }

            public override string FormatSqlValue(SbfSqlDialect dialect, object val) {
                return dialect.FormatBytes((byte[])val);
            }

            public override string FormatValue(object val) {
                // The text form is Base64, the inverse of ParseValue, not the hexadecimal form of
                // AsHex.
                return val == null ? null : Convert.ToBase64String((byte[])val);
            }

            public override object ParseValue(string s) {
                return string.IsNullOrEmpty(s) ? null : Convert.FromBase64String(s);
            }

            public override object ConvertValue(object val) {
                if (val is string) {
                    return ParseValue((string)val);
                }
                // Anything other than a string or a byte[] makes this cast throw
                // InvalidCastException.
                return (byte[])val;
            }

            public override string SourceString {
                get {
                    return "UbiByteArray.Domain.Make(" + (IsNullable ? "true" : "false") + ")";
                }
            }
        }

        public static readonly Domain DefaultDomain = Domain.Make(true);

        /// <summary>
        /// The SQL hexadecimal literal of the bytes, e.g. 0x0AFF.
        /// </summary>
        public static string AsHex(byte[] bytes) {
            // Capacity is two characters for "0x" plus two per byte, and each byte is written as
            // two upper-case digits: {10, 255} gives "0x0AFF", an empty array gives "0x", and
            // bytes must not be null.
            StringBuilder sb = new StringBuilder("0x", 2 + bytes.Length * 2);
            foreach (byte b in bytes) {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
