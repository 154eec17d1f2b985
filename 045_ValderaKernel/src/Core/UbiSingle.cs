/*
 * Single-precision helpers: invariant-culture parsing with named infinity and NaN fallbacks,
 * boxing through a small shared cache, and conversion from other values. Formatting and rounding
 * go through UbiDouble. The nested Domain binds float or float? to the metadata layer: it reads
 * SQL columns with NaN and the infinities clamped, and it compares, formats, parses and evaluates
 * arithmetic.
 */
using System;
using System.Data;
using System.Globalization;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Core
{
    public static class UbiSingle
    {
        /// <summary>
        /// Shared boxed zero, used for null conversions, zero values and non-nullable defaults.
        /// </summary>
        public static readonly object Zero = 0f;

        const int _INTERNED_COUNT = 100;

        /// <summary>
        /// Box cache; a colliding value replaces the slot's occupant.
        /// </summary>
        static readonly object[] _interned = new object[_INTERNED_COUNT];

        /// <summary>
        /// Invariant culture first, so "1,234.5" reads as 1234.5. Then come the space-free words
        /// infinity, -infinity and nan, then defValue. Otherwise it throws, which includes empty
        /// text.
        /// </summary>
        static float Parse(string str, float? defValue)
        {
            float val;
            if (float.TryParse(str, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.AllowExponent, System.Globalization.CultureInfo.InvariantCulture, out val))
                return val;

            if (str.Equals("infinity", StringComparison.InvariantCultureIgnoreCase))
                return float.PositiveInfinity;
            if (str.Equals("-infinity", StringComparison.InvariantCultureIgnoreCase))
                return float.NegativeInfinity;
            if (str.Equals("nan", StringComparison.InvariantCultureIgnoreCase))
                return float.NaN;

            if (defValue != null)
                return (float)defValue;

            throw new UbiException("Invalid real value: " + str);
        }

        public static float Parse(string str)
        {
            return Parse(str, null);
        }

        /// <summary>
        /// The cast picks the private overload; without it, this call would bind to itself.
        /// </summary>
        public static float Parse(string str, float defValue)
        {
            return Parse(str, (float?)defValue);
        }

        public static string Format(float val, int prec, string unit)
        {
            return UbiDouble.Format(val, prec, unit);
        }

        public static bool IsNaN(float val)
        {
            return Single.IsNaN(val);
        }

        public static float Round(float val, int decimals)
        {
            return (float)UbiDouble.Round(val, decimals);
        }

        /// <summary>
        /// Nonzero floats are far above 1e-300, so only 0 and -0 map to Zero. A cached box is
        /// reused only when its value is equal, so NaN always gets a new box.
        /// </summary>
        public static object Box(float val)
        {
            if (-1e-300 < val && val < 1e-300)
                return Zero;

            int index = Math.Abs(val.GetHashCode() % _INTERNED_COUNT);
            var valBoxed = _interned[index];
            if (valBoxed != null && Unbox(valBoxed) == val)
                return valBoxed;

            valBoxed = val;
            _interned[index] = valBoxed;

            return valBoxed;
        }

        public static float Unbox(object obj)
        {
            return (float)obj;
        }

        public static bool IsBoxed(object val)
        {
            return val is Single;
        }

        /// <summary>
        /// An int 3 becomes 3f through Convert.ToSingle. Strings and non-convertible values are
        /// parsed from their text and throw UbiException on failure.
        /// </summary>
        public static object Convert(object val)
        {
            if (val == null)
                return Zero;

            if (IsBoxed(val))
                return val;

            if ((val is IConvertible) && !(val is string))
                return Box(System.Convert.ToSingle(val));

            return Box(Parse((val ?? "").ToString()));
        }

        public static readonly UbiReal.Domain DefaultDomain = UbiReal.SingleDomain;
        public static readonly UbiReal.Domain NullableDomain = UbiReal.SingleNullableDomain;

        [Serializable]
        public sealed class Domain : UbiReal.Domain
        {
            internal Domain(string key, bool isNullable)
                : base(isNullable ? typeof(float?) : typeof(float), key, isNullable)
            {
            }

            public override int StorageSize
            {
                get { return 4; }
            }

            /// <summary>
            /// Identical references, two nulls included, are equal, and null sorts first.
            /// float.CompareTo ranks NaN below every number.
            /// </summary>
            public override int CompareValues(object val1, object val2)
            {
                if (val1 == val2)
                    return 0;
                if (val1 == null)
                    return -1;
                if (val2 == null)
                    return 1;
                float v1 = Unbox(val1);
                float v2 = Unbox(val2);
                return v1.CompareTo(v2);
            }

            public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
            {
                parameter.DbType = DbType.Single;
            }

            /// <summary>
            /// NaN becomes 0, and each infinity becomes the finite limit of the same sign.
            /// </summary>
            static float SqlSafe(float val)
            {
                if (UbiSingle.IsNaN(val))
                    return 0f;
                if (val == float.PositiveInfinity)
                    return float.MaxValue;
                if (val == float.NegativeInfinity)
                    return float.MinValue;
                return val;
            }

            public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
            {
                if (IsNullable && rs.IsNull(colIndex))
                    return null;
                return Box(SqlSafe(SbfSqlDialect.GetFloat(rs, colIndex)));
            }

            /// <summary>
            /// Null gives null if nullable, "" otherwise; 1.5f gives "1.5" in any locale.
            /// </summary>
            public override string FormatValue(object val)
            {
                if (val == null)
                    return IsNullable ? null : "";
                return Unbox(val).ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "";
            }

            public override object DefaultValue
            {
                get { return (IsNullable) ? null : Zero; }
            }

            /// <summary>
            /// For a non-nullable domain, empty text reaches Parse and throws UbiException.
            /// </summary>
            public override object ParseValue(string s)
            {
                if (IsNullable && string.IsNullOrEmpty(s))
                    return null;
                return Box(Parse(s));
            }

            /// <summary>
            /// Null propagates; negation is the only operator handled.
            /// </summary>
            public override object EvalUnary(UbiOperator op, object val)
            {
                if (val == null)
                    return null;
                float v = Unbox(val);
                switch (op.Code)
                {
                    case UbiOperator.Minus: return Box(-v);
                    default:
                        throw UbiCore.InternalError("Invalid op: " + op);
                }
            }

            /// <summary>
            /// Results follow float arithmetic, so 1f / 0f gives positive infinity and 0f / 0f
            /// gives NaN.
            /// </summary>
            public override object EvalBinary(UbiOperator op, object val1, object val2)
            {
                if (val1 == null || val2 == null)
                    return null;
                float v1 = Unbox(val1);
                float v2 = Unbox(val2);
                switch (op.Code)
                {
                    case UbiOperator.Plus: return Box(v1 + v2);
                    case UbiOperator.Minus: return Box(v1 - v2);
                    case UbiOperator.Multiply: return Box(v1 * v2);
                    case UbiOperator.Divide: return Box(v1 / v2);
                    default:
                        throw UbiCore.InternalError("Invalid op: " + op);
                }
            }

            /// <summary>
            /// Unlike Convert, null gives null for a nullable domain.
            /// </summary>
            public override object ConvertValue(object val)
            {
                if (val == null)
                    return DefaultValue;
                return Convert(val);
            }

            public override string SourceString
            {
                get { return "UbiSingle.DefaultDomain"; }
            }

            public override string SDataType
            {
                get { return "float"; }
            }
        }
    }
}
