/*
 * Real-number support shared by the float and double types. Canonicalize turns locale-formatted
 * input into a dot-decimal string. The abstract Domain carries editing, SQL and validation
 * behaviour common to real-valued properties. Editing runs from EditFormat to display text, then
 * back through EditParse, Canonicalize and the subclass's ParseValue, with failures recorded as
 * errors instead of thrown. Float or double limits are chosen by comparing the domain by reference
 * with SingleDomain and UbiDouble.DefaultDomain.
 */
using System;
using System.Text;

namespace Valdera.Kernel.Core
{
    [UbiScriptable]
    public static class UbiReal
    {
        /// <summary>
        /// Removes every space and every copy of the thousands separator's first character, and
        /// turns the decimal separator's first character into '.'. With separators '.' and ',', the
        /// input "1.234,5" becomes "1234.5". An empty separator maps to '\0'. The thousands test
        /// runs first, so if both separators share a first character, that character is dropped.
        /// </summary>
        public static string Canonicalize(string s)
        {
            string thousandsSep = UbiCoreStringsBase.ThousandsSeparator;
            string decimalSep = UbiCoreStringsBase.DecimalSeparator;
            char thSep = (thousandsSep.Length > 0) ? thousandsSep[0] : '\0';
            char decSep = (decimalSep.Length > 0) ? decimalSep[0] : '\0';
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c != thSep && c != ' ')
                {
                    if (c == decSep)
                        c = '.';
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the first count of decimals, from 0 to 99, at which val is within 1e-12 of a
        /// multiple of 10^-prec, or 100 if none is. For 1.25: prec 0 leaves 0.25, prec 1 leaves
        /// 0.05, and prec 2 gives 125 exactly, so the result is 2.
        /// </summary>
        public static int GetDecimalPrecision(double val)
        {
            double f = 1;
            for (int prec = 0; prec < 100; prec++, f *= 10)
                if (Math.Abs(val * f - Math.Round(val * f)) / f < 1e-12)
                    return prec;
            return 100;
        }

        /// <summary>
        /// UbiSingle.DefaultDomain and NullableDomain refer to these same objects, and the
        /// reference checks below rely on that.
        /// </summary>
        public static readonly Domain SingleDomain = new UbiSingle.Domain(null, false);
        public static readonly Domain SingleNullableDomain = new UbiSingle.Domain(null, true);

        [Serializable]
        public abstract class Domain : Meta.UbiDomain
        {
            protected internal Domain(Type type, string key, bool isNullable)
                : base(7, type, key, isNullable)
            {
            }

            public override bool IsPrimitiveType
            {
                get { return true; }
            }

            /// <summary>
            ///     Si la valeur de l'objet est null, ne pas serializer pour l'xml
            /// </summary>
            public override bool IgnoreXmlNull()
            {
                return true;
            }

            /// <summary>
            /// Empty for double; otherwise the full type name in parentheses, such as
            /// "(System.Single)" for a non-nullable float domain.
            /// </summary>
            protected internal override string ArgsFormat()
            {
                Type t = Type;
                return (t == typeof(double)) ? "" : "(" + t.FullName + ")";
            }

            public override string GetSqlTypeString(Sql.SbfSqlDialect dialect)
            {
                return dialect.GetRealTypeString(Type);
            }

            public override bool NeedsSqlQuotes()
            {
                return false;
            }

            /// <summary>
            /// Only a nullable domain turns null into DBNull; every other value is assigned
            /// unchanged.
            /// </summary>
            internal override void PutSqlValue(Sql.SbfSqlDialect dialect, object val, System.Data.IDbDataParameter parameter)
            {
                if (val == null && IsNullable)
                    parameter.Value = DBNull.Value;
                else
                    parameter.Value = val;
            }

            public override bool IsEditFormatNumeric
            {
                get { return true; }
            }

            /// <summary>
            /// Formats to six decimals, then strips trailing zeros and one trailing non-digit, so
            /// "12.500000" becomes "12.5" and "3.000000" becomes "3". Only the SingleDomain
            /// instance uses the float formatter; every other domain unboxes through UbiDouble.
            /// </summary>
            public override string EditFormat(object val)
            {
                if (val == null)
                    return "";

                string s = (this == SingleDomain) ? UbiSingle.Format(UbiSingle.Unbox(val), 6, null) :
                                                UbiDouble.Format(UbiDouble.Unbox(val), 6, null);
                int i = s.Length;
                while (s[i - 1] == '0')
                    i--;
                if (!char.IsDigit(s[i - 1]))
                    i--;
                return s.Substring(0, i);
            }

            /// <summary>
            /// Empty text gives DefaultValue without parsing. On any exception, AddParseError gets
            /// the canonicalized text, and DefaultValue is returned.
            /// </summary>
            public override object EditParse(Meta.UbiPropertyContainer obj, string propertyName, string val, UbiErrorContainer errors)
            {
                if (val.Length == 0)
                    return DefaultValue;

                try
                {
                    val = UbiReal.Canonicalize(val);
                    return ParseValue(val);
                }
                catch (Exception ex)
                {
                    AddParseError(obj, propertyName, val, ex, errors);
                    return DefaultValue;
                }
            }

            /// <summary>
            /// Bounds are written in the invariant culture. For domains other than the two named
            /// here, they stay null and the range message ends in ": ;".
            /// </summary>
            public override void AddPropertyConstraints(Expressions.UbiEvaluationContext evalContext, object obj, Expressions.UbiExpression expression, string bindingName, Domains.UbiValidateConstraints constraints)
            {
                base.AddPropertyConstraints(evalContext, obj, expression, bindingName, constraints);
                string type = null;
                string range = null;
                string minValue = null;
                string maxValue = null;
                type = UbiCoreStringsBase.InvalidNumberFormat;
                if (this == SingleDomain)
                {
                    minValue = float.MinValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    maxValue = float.MaxValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (this == UbiDouble.DefaultDomain)
                {
                    minValue = double.MinValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    maxValue = double.MaxValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                range = UbiCoreStringsBase.InvalidNumberFormat + ": " + minValue + ";" + maxValue;
                constraints.AddTypeValidation(bindingName, Domains.UbiValidateElement.FieldTypeEnum.Decimal, type);
                constraints.AddRangeValidation(bindingName, Domains.UbiValidateElement.FieldTypeEnum.Decimal, minValue, maxValue, range);
            }

            /// <summary>
            /// For the single domain, float.CompareTo orders NaN below float.MinValue and puts the
            /// infinities outside the limits, so NaN and both infinities are reported while every
            /// finite float passes.
            /// </summary>
            internal override void ValidateRules(Meta.UbiBaseObject instance, string fieldName, Meta.UbiProperty.ValueGetterDelegate valueGetter, UbiErrorContainer errors)
            {
                base.ValidateRules(instance, fieldName, valueGetter, errors);
                object val = valueGetter();
                if (val == null)
                    return;
                object min = null;
                object max = null;
                if (this == SingleDomain)
                {
                    min = float.MinValue;
                    max = float.MaxValue;
                }
                else if (this == UbiDouble.DefaultDomain)
                {
                    min = double.MinValue;
                    max = double.MaxValue;
                }
                if (min != null && max != null && ((CompareValues(val, min) < 0) || (CompareValues(val, max) > 0)))
                {
                    errors.Add(new UbiError(UbiError.SeverityEnum.Error, instance, fieldName, UbiCoreStringsBase.InvalidNumberFormat + ": " + (((min != null) ? min.ToString() : null) + ";" + ((max != null) ? max.ToString() : null))));
                }
            }
        }
    }
}
