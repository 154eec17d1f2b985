/*
 * Gives the kernel a common base value type for enumerations, plus a Domain that maps enum values
 * to their names, their integer codes and an optional SQL representation. A Domain reflects once,
 * in its constructor, over the public static readonly or const fields of its type. It fills
 * read-only lookup tables that formatting, parsing, comparison and database reads and writes then
 * consult. Serialization writes an enum as its type name and formatted field name and rebuilds it
 * by parsing that name through the same domain. Database codes with no matching field become
 * MissingEnum instances, cached process-wide per code.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Sql;

using System;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.Text;


namespace Valdera.Kernel.Core
{
    /// <summary>
    /// Universal value type for valdera enumerations.
    /// </summary>
	[Serializable]
    public abstract class UbiEnum
        : UbiValue, ISerializable
    {

        #region Internals

        /// <summary>
        /// Integer code of the value. It orders Domain.Values, serves as the hash code and is the
        /// number FormatSqlValue prints when the domain has no SQL type.
        /// </summary>
        public readonly int I;

        /// <summary>
        /// Database code of the value. String codes are trimmed of the _whiteChars characters at
        /// construction, and other types are kept as given. It is null when a constructor without
        /// an SQL value is used.
        /// </summary>
        public readonly object SqlValue;

        /// <summary>
        /// Optional callback that supplies the display text; Label falls back to ToString when it
        /// is null.
        /// </summary>
        private readonly UbiStringResourceDelegate _resourceDelegate;

        /// <summary>
        /// Characters stripped from both ends of string SQL codes: space, tab, newline, carriage
        /// return and form feed.
        /// </summary>
        private static readonly char[] _whiteChars = new char[] { ' ', '\t', '\n', '\r', '\u000C' };

        /// <summary>
        /// Replaces the enum in the stream with a Serialized surrogate that carries only the type's
        /// full name and the formatted field name, so the fields of the enum itself are not
        /// written.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
        public void GetObjectData(
            SerializationInfo info, StreamingContext context)
        {
            // The full type name is the domain lookup key here and again in Serialized when the
            // stream is read back.
            string type = GetType().FullName;
            UbiDomain domain = UbiDomain.Find(type);

            info.SetType(typeof(Serialized));
            info.AddValue("Type", type);
            // For a strongly typed domain this is the static field name, e.g. SeverityEnum.Warning
            // is stored as "Warning".
            info.AddValue("Value", domain.FormatValue(this));
        }

        /// <summary>
        /// Surrogate written in place of an enum; as an IObjectReference it lets the formatter swap
        /// itself for the parsed enum through GetRealObject.
        /// </summary>
        [Serializable]
        public class Serialized : IObjectReference, ISerializable
        {
            private readonly UbiEnum _enum;

            /// <summary>
            /// Deserialization constructor: finds the domain by the stored type name and parses the
            /// stored name back into a value, so that domain must be obtainable when the stream is
            /// read.
            /// </summary>
            protected internal Serialized(
                SerializationInfo info, StreamingContext context
                )
            {
                string type = info.GetString("Type");
                string value = info.GetString("Value");
                UbiDomain domain = UbiDomain.Find(type);
                // ParseValue looks the name up in the domain's name table, which for a strongly
                // typed domain holds the objects read from the static fields.
                _enum = (UbiEnum)domain.ParseValue(value);
            }

            [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
            public void GetObjectData(
                SerializationInfo info, StreamingContext context)
            {
                // Serializing the surrogate itself is not supported and always throws.
                throw new UbiException("invalid call to GetObjectData");
            }

            [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
            public object GetRealObject(StreamingContext context)
            {
                // Returned to the formatter as the object that stands for the deserialized enum.
                return _enum;
            }
        }

        /// <summary>
        /// Looks up a domain under the key made from the type and nullability and builds one with
        /// that same key when none is found; stronglyTyped and sqlType only take effect when a new
        /// domain is built, since a found domain is returned as is.
        /// </summary>
        internal static UbiEnum.Domain MakeDomain(
            Type type, bool stronglyTyped, UbiDomain sqlType, bool isNullable)
        {
            string key = UbiDomain.MakeKey(type, isNullable, null);
            UbiEnum.Domain domain = (UbiEnum.Domain) UbiDomain.Lookup(key);
            if (domain == null)
            {
                domain = new UbiEnum.Domain(type, stronglyTyped, sqlType, key, isNullable);
            }
            return domain;
        }

        public static UbiEnum.Domain MakeDomain(Type type)
        {
            // Strong typing is chosen only when the type is a System.Enum; any other type, a
            // UbiEnum subclass included, gets a weakly typed domain that collects its public
            // static Int32 fields.
            return MakeDomain(type, typeof(Enum).IsAssignableFrom(type), null, false);
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Code 0 with no SQL value and no label callback.
        /// </summary>
        public UbiEnum()
            : this(0)
        {
        }

        protected internal UbiEnum(int i)
        {
            I = i;
        }

        /// <summary>
        /// Sets the code and SQL value through the two-argument constructor first, then the label
        /// callback.
        /// </summary>
        protected internal UbiEnum(int i, object sqlValue, UbiStringResourceDelegate resourceDelegate)
            : this(i, sqlValue)
        {
            _resourceDelegate = resourceDelegate;
        }

        protected internal UbiEnum(int i, object sqlValue)
        {
            I = i;
            // Only strings are trimmed, so a padded code such as " W " is kept as "W"; boxed
            // numbers and null pass through unchanged.
            string str = sqlValue as string;
            SqlValue = str == null ? sqlValue : str.Trim(_whiteChars);
        }

        /// <summary>
        /// Label-only variant: SqlValue stays null, which FillHash rejects by assertion in a domain
        /// built with an SQL type.
        /// </summary>
        protected internal UbiEnum(int i, UbiStringResourceDelegate resourceDelegate)
            : this(i, null, resourceDelegate)
        {
        }

        /// <summary>
        /// Numeric SQL codes are boxed through UbiDouble.Box or UbiInteger.Box before they become
        /// SqlValue.
        /// </summary>
        protected internal UbiEnum(int i, double sqlValue)
            : this(i, UbiDouble.Box(sqlValue))
        {
        }

        protected internal UbiEnum(int i, double sqlValue, UbiStringResourceDelegate resourceDelegate)
            : this(i, UbiDouble.Box(sqlValue), resourceDelegate)
        {
        }

        protected internal UbiEnum(int i, int sqlValue)
            : this(i, UbiInteger.Box(sqlValue))
        {
        }

        protected internal UbiEnum(int i, int sqlValue, UbiStringResourceDelegate resourceDelegate)
            : this(i, UbiInteger.Box(sqlValue), resourceDelegate)
        {
        }

        public UbiStringResourceDelegate ResourceDelegate
        {
			get
			{
				return _resourceDelegate;
			}
		}

        /// <summary>
        /// Display text: the callback's result when one was given, otherwise ToString, which yields
        /// the field name when a domain for the type is found.
        /// </summary>
        public string Label
        {
			get
			{
				if (_resourceDelegate != null)
				{
					return _resourceDelegate();
				}
				return ToString();
			}
		}
		
		public override string ToString()
		{
			// The domain is looked up by runtime type; without one the text is built from the type
			// name and code, e.g. code 2 gives "<full type name>_2".
			UbiEnum.Domain d = (UbiEnum.Domain) UbiDomain.Lookup(GetType());
			if (d == null)
			{
				return GetType().FullName + "_" + I.ToString();
			}
			return d.FormatValue(this);
		}
	
		public string ToFullString()
		{
			UbiEnum.Domain d = (UbiEnum.Domain) UbiDomain.Lookup(GetType());
			if (d == null)
			{
				return GetType().FullName + "." + GetType().FullName + "_" + I.ToString();
			}
			// Example: for SeverityEnum.Error, nested in UbiError, Name is
			// "UbiError+SeverityEnum", so this returns "UbiError+SeverityEnum.Error".
			return d.Name + "." + d.FormatValue(this);
		}
	
		public string ToConstantString()
		{
			UbiEnum.Domain d = (UbiEnum.Domain) UbiDomain.Lookup(GetType());
			if (d == null)
			{
				return GetType().FullName + "." + GetType().FullName + "_" + I.ToString();
			}
			// FormatConstant turns nested separators into dots, e.g.
			// "UbiError.SeverityEnum.Error".
			return d.FormatConstant(this);
		}

        /// <summary>
        /// Two values are equal when both codes and SQL values match; the runtime type is not
        /// compared.
        /// </summary>
        public override bool Equals(Object obj)
        {
            UbiEnum o = obj as UbiEnum;
            return o != null && o.I == I && UbiCore.AreEqual(o.SqlValue, SqlValue);
        }

        /// <summary>
        /// The code alone is the hash, which agrees with Equals because equal values share I.
        /// </summary>
        public override int GetHashCode()
        {
            return I;
        }

        #endregion

        #region Domain

        /// <summary>
        /// Describes one enumeration type. FillHash builds its lookup tables once, and the
        /// formatting, parsing, comparison and SQL conversion members below all read those tables.
        /// </summary>
        [Serializable]
        public sealed class Domain
            : UbiDomain
        {
            /// <summary>
            /// Field name to value for every field FillHash accepts; ParseValue and Values read it.
            /// </summary>
            private readonly UbiHashtable _namesToValues = new UbiHashtable();

            /// <summary>
            /// Value to field name, read by FormatValue.
            /// </summary>
            private readonly UbiHashtable _valuesToNames = new UbiHashtable();

            /// <summary>
            /// Integer code to value. It is built only for strongly typed domains, where FromInt,
            /// ConvertValue and GetSqlValue use it.
            /// </summary>
            private readonly UbiHashtable _intsToValues;

            /// <summary>
            /// True when the values are enum objects declared as fields of the type itself; false
            /// when they are the type's boxed Int32 constants.
            /// </summary>
            private readonly bool _stronglyTyped;

            /// <summary>
            /// Default before nullability is applied. It starts as boxed 0 for weak domains; for
            /// strong ones FillHash may set it, and otherwise the constructor picks the value with
            /// the lowest code.
            /// </summary>
            private object _defValue;

            /// <summary>
            /// Lowest and highest codes seen by FillHash; if no field qualifies they keep the
            /// starting extremes set there.
            /// </summary>
            private int _min;
            
            private int _max;

            /// <summary>
            /// Domain of the SQL codes; when null, values are stored as Int32 codes.
            /// </summary>
            private readonly UbiDomain _sqlType;

            /// <summary>
            /// SQL code to value, with extra keys for trimmed string codes; it exists only with an
            /// SQL type.
            /// </summary>
            private readonly UbiHashtable _sqlValuesToValues;

            private readonly UbiHashtable _valuesToSqlValues;

            /// <summary>
            /// All values sorted by code, built on the first read of Values; ParseValue only
            /// matches labels once this is set.
            /// </summary>
            private UbiCollection _allValues = null;

            
            public Domain(Type type, bool stronglyTyped)
                : this(type, stronglyTyped, null)
            {
            }

            /// <summary>
            /// Public domains are keyed by the full type name and are not nullable.
            /// </summary>
            public Domain(Type type, bool stronglyTyped, UbiDomain sqlType)
                : this(type, stronglyTyped, sqlType, type.FullName, false)
            {
            }

            /// <summary>
            /// Every table has to exist before FillHash runs, since it fills them and then makes
            /// them read-only.
            /// </summary>
            internal Domain(Type type, bool stronglyTyped, UbiDomain sqlType, string key, bool isNullable)
                : base(UbiType.Value, type, key, isNullable)
            {
                _stronglyTyped = stronglyTyped;
                _intsToValues = _stronglyTyped ? new UbiHashtable() : null;
                _defValue = _stronglyTyped ? null : UbiInteger.Box(0);
                _sqlType = sqlType;
                _sqlValuesToValues = sqlType == null ? null : new UbiHashtable();
                _valuesToSqlValues = sqlType == null ? null : new UbiHashtable();
                FillHash();

                // No field set a default (no code 0, no empty or zero SQL code), so the value with
                // the lowest code is used, e.g. codes 1, 2 and 3 give the code-1 value.
                if (_defValue == null)
                {
                    _defValue = _intsToValues[UbiInteger.Box(_min)];
                }
            }

            /// <summary>
            /// Finds or builds the nullable variant through MakeDomain, with the same typing and
            /// SQL type.
            /// </summary>
            public override UbiDomain MakeNullable()
            {
                return MakeDomain(Type, _stronglyTyped, _sqlType, true);
            }

            public Domain(Type type)
                : this(type, typeof(Enum).IsAssignableFrom(type))
            {
            }

            /// <summary>
            /// Text after the last dot of the full name, with '$' turned into '_'; a nested type
            /// keeps its '+', e.g. "UbiError+SeverityEnum".
            /// </summary>
            public override string Name
            {
                get
                {
                    String full = Type.FullName;
                    return full.Substring(full.LastIndexOf('.') + 1).Replace('$', '_');
                }
            }

            /// <summary>
            /// The Int32 domain is reported when no SQL type was given.
            /// </summary>
            public override UbiDomain SqlDomain
            {
                get
                {
                    return _sqlType == null ? UbiInteger.Int32Domain : _sqlType;
                }
            }

            /// <summary>
            /// Walks the type's public fields and keeps those that are static and either readonly
            /// or const. Weak domains take Int32 fields and strong domains take fields of the type
            /// itself. Each kept field goes into both name tables and widens the min/max range.
            /// When the domain is strong, the field also enters the code table, may set the default
            /// and registers its SQL code. The tables are made read-only at the end.
            /// </summary>
            private void FillHash()
            {
                FieldInfo[] fields = Type.GetFields();
                _min = UbiInteger.MaxValue;
                _max = UbiInteger.MinValue;
                for (int i = 0; i < fields.Length; i++)
                {
                    FieldInfo field = fields[i];
                    if (field.IsPublic && field.IsStatic &&
                        (field.IsInitOnly || field.IsLiteral))
                    {
                        if (!_stronglyTyped && field.FieldType.Equals(typeof(Int32)))
                        {
                            string name = field.Name;
                            // Static field, so no target object is passed.
                            object value = UbiReflect.EvalField(null, field);
                            _namesToValues[name] = value;
                            _valuesToNames[value] = name;
                            // Weak values are the boxed ints themselves, so their codes come from
                            // unboxing.
                            int i1 = UbiInteger.Unbox(value);
                            if (_min > i1)
                            {
                                _min = i1;
                            }
                            if (_max < i1)
                            {
                                _max = i1;
                            }
                        }
                        else if (_stronglyTyped && field.FieldType.Equals(Type))
                        {
                            string name = field.Name;
                            object value = UbiReflect.EvalField(null, field);
                            _namesToValues[name] = value;
                            _valuesToNames[value] = name;
                            // The code comes from UbiEnum.I, or from the integer value of a
                            // System.Enum; any other value throws.
                            int i2;
                            UbiEnum u = value as UbiEnum;
                            if (u != null)
                            {
                                i2 = u.I;
                            }
                            else
                            {
                                Enum e = value as Enum;
                                if (e != null)
                                {
                                    i2 = Convert.ToInt32(e);
                                }
                                else
                                {
                                    throw new UbiException(
                                        "invalid value: " + value);
                                }
                            }
                            // A later field with the same code replaces the earlier one in this
                            // table.
                            _intsToValues[UbiInteger.Box(i2)] = value;
                            if (_min > i2)
                            {
                                _min = i2;
                            }
                            if (_max < i2)
                            {
                                _max = i2;
                            }
                            // Code 0 marks the default, though an empty SQL string code met later
                            // in the loop replaces it.
                            if (i2 == 0)
                            {
                                _defValue = value;
                            }
                            // With an SQL type every field must carry an SQL code, which becomes a
                            // key in both directions between code and value.
                            if (_sqlType != null)
                            {
                                UbiCore.Assert(u.SqlValue != null);
                                _sqlValuesToValues[u.SqlValue] = u;
                                _valuesToSqlValues[u] = u.SqlValue;
                                string ss = u.SqlValue as string;
                                if (ss != null)
                                {
                                    // When UbiString.TailTrim shortens the code, the shorter text
                                    // is added as a second key for the same value; a code that
                                    // trims to nothing makes the value the default.
                                    string s1 = UbiString.TailTrim(ss);
                                    if (s1.Length < ss.Length)
                                        _sqlValuesToValues[s1] = u;
                                    if (s1.Length == 0)
                                        _defValue = u;
                                }
                                // A zero decimal code sets the default only if nothing set one
                                // before.
                                if (_defValue == null && u.SqlValue is decimal && (decimal)u.SqlValue == 0M)
                                {
                                    _defValue = u;
                                }
                            }
                        }
                    }
                }
                // From here on the tables can't be changed.
                _namesToValues.SetReadOnly();
                _valuesToNames.SetReadOnly();
                if (_intsToValues != null)
                {
                    _intsToValues.SetReadOnly();
                }
                if (_valuesToSqlValues != null)
                {
                    _valuesToSqlValues.SetReadOnly();
                }
                if (_sqlValuesToValues != null)
                {
                    _sqlValuesToValues.SetReadOnly();
                }
            }

            public override bool IgnoreXmlNull()
            {
                return true;
            }

            /// <summary>
            /// Null sorts before any value. Values are then ordered by SQL code through the SQL
            /// domain when there is one, else by integer code. The difference is reduced to -1, 0
            /// or +1, e.g. codes 3 and 1 give +1.
            /// </summary>
            public override int CompareValues(object val1, object val2)
            {
                // The same reference, including two nulls, is equal.
                if (val1 == val2)
                {
                    return 0;
                }
                if (val1 == null)
                {
                    return -1;
                }
                if (val2 == null)
                {
                    return +1;
                }
                int result;
                if (_stronglyTyped)
                {
                    UbiEnum u1 = val1 as UbiEnum;
                    if (u1 != null)
                    {
                        UbiEnum u2 = (UbiEnum) val2;
                        if (_sqlType != null)
                        {
                            return _sqlType.CompareValues(u1.SqlValue, u2.SqlValue);
                        }
                        result = u1.I - u2.I;
                    }
                    else
                    {
                        // System.Enum values compare by their integer conversion.
                        result =
                            Convert.ToInt32((Enum) val1) -
                            Convert.ToInt32((Enum) val2);
                    }
                }
                else
                {
                    result =
                        UbiInteger.Unbox(val1) -
                        UbiInteger.Unbox(val2);
                }
                if (result != 0)
                {
                    return result >= 0 ? +1 : -1;
                }
                return 0;
            }

            /// <summary>
            /// The column type follows the SQL domain, otherwise the dialect's integer type.
            /// </summary>
            public override string GetSqlTypeString(SbfSqlDialect dialect)
            {
                if (_sqlType != null)
                {
                    return _sqlType.GetSqlTypeString(dialect);
                }
                return dialect.IntegerTypeString;
            }

            public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
            {
                if (_sqlType == null)
                {
                    parameter.DbType = DbType.Int32;
                }
                else
                {
                    _sqlType.FillDbParameter(dialect, parameter);
                }
            }

            /// <summary>
            /// Without an SQL type the value is passed on as given; with one, the enum's SqlValue
            /// is handed to the SQL domain, and null stays null.
            /// </summary>
            internal override void PutSqlValue(
                SbfSqlDialect dialect, object val, IDbDataParameter parameter)
            {
                if (_sqlType == null)
                {
                    parameter.Value = val;
                }
                else
                {
                    object v = val == null ? null : ((UbiEnum) val).SqlValue;
                    _sqlType.PutSqlValue(dialect, v, parameter);
                }
            }

            /// <summary>
            /// Maps a stored code back to its value and returns defValue when val is null or
            /// unknown. It expects a domain with an SQL type, since the table it reads is built
            /// only then.
            /// </summary>
            public UbiEnum GetFromSqlValue(object val, UbiEnum defValue)
            {
                object x = null;
                if (val != null)
                {
                    x = _sqlValuesToValues[val];
                }
                return x == null ? defValue : (UbiEnum) x;
            }

            public UbiEnum GetFromSqlValue(object val)
            {
                return GetFromSqlValue(val, null);
            }

            /// <summary>
            /// Reads one column. Integer codes are mapped to the field value in strong domains or
            /// boxed as is in weak ones. SQL codes are mapped through the code table, and an
            /// unknown code yields a cached MissingEnum instead of failing.
            /// </summary>
            public override object GetSqlValue(
                UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
            {
                if (_sqlType == null)
                {
                    return
                        _stronglyTyped ?
                        _intsToValues[UbiInteger.Box(rs.GetInt(colIndex))] :
                        UbiInteger.Box(rs.GetInt(colIndex));
                }
                else
                {
                    object x = _sqlType.GetSqlValue(cache, dialect, rs, colIndex);
                    UbiEnum u = (UbiEnum)_sqlValuesToValues[x];
                    if (u == null)
                    {
                        u = MissingEnum.Make(this, x);
                    }
                    return u;
                }
            }

            /// <summary>
            /// Nullable domains default to null; otherwise the value chosen at construction is
            /// used.
            /// </summary>
            public override object DefaultValue
            {
                get
                {
                    return IsNullable ? null : _defValue;
                }
            }

            public override bool NeedsSqlQuotes()
            {
                return _sqlType != null && _sqlType.NeedsSqlQuotes();
            }

            /// <summary>
            /// Builds an SQL literal. Without an SQL type, null prints NULL and a value prints its
            /// code, e.g. "3" for I = 3. With an SQL type, the SQL code is formatted by that
            /// domain.
            /// </summary>
            public override string FormatSqlValue(SbfSqlDialect dialect, object val)
            {
                UbiEnum u = val as UbiEnum;
                if (_sqlType == null)
                {
                    if (val == null)
                    {
                        return "NULL";
                    }
                    if (_stronglyTyped)
                    {
                        return u == null
                            ? Convert.ToInt32((Enum)val).ToString()
                            : u.I.ToString();
                    }
                    else
                    {
                        return val.ToString();
                    }
                }
                else
                {
                    return _sqlType.FormatSqlValue(dialect, val == null ? null : u.SqlValue);
                }
            }

            /// <summary>
            /// With an SQL type the text of the SQL code is sent, otherwise the field name.
            /// </summary>
            public override string SoapFormat(object val)
            {
                if (_sqlType == null)
                {
                    return FormatValue(val);
                }
                return ((UbiEnum)val).SqlValue.ToString();
            }

            /// <summary>
            /// Missing text maps to the domain default; anything else goes through ConvertValue.
            /// </summary>
            public override object SoapParse(string str)
            {
                return str == null ? DefaultValue : ConvertValue(str);
            }

            /// <summary>
            /// Returns the field name of a value; null gives null for nullable domains and ""
            /// otherwise. A value without a name is accepted only as a MissingEnum, which prints as
            /// "MissingEnum_" followed by its SQL code.
            /// </summary>
            public override string FormatValue(object val)
            {
                if (val == null)
                {
                    return IsNullable ? null : "";
                }
                else
                {
                    string name = (string)_valuesToNames[val];
                    if (name == null)
                    {
						MissingEnum me = val as MissingEnum;
						if(me != null)
						{
							name = "MissingEnum_" + me.SqlValue;
						}
						else
						{
							throw new UbiException(
								"bad enum value: " + val.GetType());
						}						
                    }
                    return name;
                }
            }

			public override string FormatConstant(object val)
			{
				string full = Type.FullName;
				full = full.Substring(full.LastIndexOf('.') + 1);
				full = full.Replace('+', '.');
				return full + "." + FormatValue(val);
			}
			

            /// <summary>
            /// Text starting with a digit is parsed as a number and returned as a boxed int, not
            /// mapped to a field, e.g. "2" gives 2 even in a strong domain. Other text is matched
            /// against field names and then, once Values has been read, against each value's Label.
            /// </summary>
            public override object ParseValue(string s)
            {
                // Null or empty text gives null only in nullable domains.
                if (IsNullable && String.IsNullOrEmpty(s))
                {
                    return null;
                }

                if (Char.IsDigit(s[0]))
                {
                    return UbiInteger.Box(UbiInteger.Parse(s));
                }
                else
                {
                    object result = _namesToValues[s];
                    if (result != null)
                    {
                        return result;
                    }
                    else if (_allValues != null)
                    {
                        foreach (UbiEnum e in _allValues)
                        {
                            if (e.Label != null && s.Equals(e.Label))
                                return e;
                        }
                    }

                    throw new UbiException("bad enum value: " + s);
                }
            }

            /// <summary>
            /// Tries the input's shape in order. Enum objects pass through, and known SQL codes map
            /// through the code table. Boxed ints map to values in strong domains and stay ints in
            /// weak ones. Strings are parsed, with empty meaning null, and anything else is an
            /// internal error.
            /// </summary>
            public override object ConvertValue(object val)
            {
                if (val == null)
                {
                    return null;
                }
                if (val is UbiEnum)
                {
                    return val;
                }
                if (val is Enum)
                {
                    return val;
                }
                if (_sqlValuesToValues != null)
                {
                    object result = _sqlValuesToValues[val];
                    if (result != null)
                    {
                        return result;
                    }
                    else if (UbiCore.AreEqual(val, _sqlType.DefaultValue))
                    {
                        return null;
                    }
                }
                if (UbiInteger.IsBoxed(val))
                {
                    // In a strong domain an int that no field has gives null.
                    return _stronglyTyped ? _intsToValues[val] : val;
                }
                string s = val as string;
                if (s != null)
                {
                    return s.Length == 0 ? null : ParseValue(s);
                }
                throw UbiCore.InternalError("Cannot convert to enum: " + val);
            }

            /// <summary>
            /// Strong domains only; returns null for a code no field has.
            /// </summary>
            public UbiEnum FromInt(int i)
            {
                UbiCore.Assert(_stronglyTyped);
                object val = UbiInteger.Box(i);
                return (UbiEnum) _intsToValues[val];
            }

            /// <summary>
            /// Builds the collection once from the name table, ordered through SortedBy on I, and
            /// caches it; after that ParseValue can also match labels.
            /// </summary>
            public UbiCollection Values
            {
                get
                {
                    UbiCore.Assert(_stronglyTyped);
                    if (_allValues == null)
                    {
                        UbiCollection temp = NewCollection();
                        foreach (UbiEnum val in _namesToValues.Values)
                        {
                            temp.Add(val);
                        }
                        _allValues = (UbiCollection)temp.SortedBy("I");
                    }
                    return _allValues;
                }
            }

            /// <summary>
            /// Known SQL codes resolve to field values; others only to a MissingEnum already made
            /// through MissingEnum.Make, never to a new one.
            /// </summary>
            public UbiEnum LookupSqlValue(object val)
            {
                return
                    (UbiEnum) _sqlValuesToValues[val]
                    ?? MissingEnum.Lookup(val);
            }

            public UbiCollection GetValuesDataSource()
            {
                return Values;
            }

            /// <summary>
            /// Enum objects are replaced by their SQL code; anything else passes through.
            /// </summary>
            public override object ToSqlValue(object val)
            {
                UbiEnum u = val as UbiEnum;
                if (u != null)
                {
                    return u.SqlValue;
                }
                return val;
            }
            /// <summary>
            /// UbiEnum values pass through; other objects are parsed from their ToString text.
            /// </summary>
            public override object ConvertToComponentModelType(object val)
            {
                if (val is UbiEnum)
                {
                    return val;
                }
                if (val == null)
                {
                    return null;
                }
                return ParseValue(val.ToString());
            }
        }

        #endregion
        #region MissingEnum

        /// <summary>
        /// Stands in for a database code that matches no field, so reading such a row still yields
        /// a value. Its instances live in one static table keyed by SQL code, which all domains
        /// share.
        /// </summary>
        [Serializable]
		public sealed class MissingEnum : UbiEnum
		{
            /// <summary>
            /// Read and written only under its SyncRoot, in Make and Lookup.
            /// </summary>
            private static readonly UbiHashtable _enums = new UbiHashtable();

			private MissingEnum(int i, object sqlValue)
				: base(i, sqlValue)
			{
			}

			/// <summary>
			/// Returns the cached instance for the code, or creates one and logs a warning the
			/// first time. Codes are numbered in creation order, e.g. the third distinct code gets
			/// I = 2.
			/// </summary>
			public static UbiEnum Make(UbiEnum.Domain domain, object val)
			{
                lock (_enums.SyncRoot)
				{
					UbiEnum e = (UbiEnum) _enums[val];
					if (e == null)
					{
						UbiLog.Warning("MISSING_ENUM_VALUE", domain.Name + "." + val);
						e = new UbiEnum.MissingEnum(_enums.Count, val);
						_enums[val] = e;
					}
					return e;
				}
			}

			/// <summary>
			/// A null code gives null, and so does an unknown one; nothing is created.
			/// </summary>
			public static UbiEnum Lookup(object val)
			{
                lock (_enums.SyncRoot)
                {
                    return val == null ? null : (UbiEnum) _enums[val];
                }
			}
		}

        #endregion
    }
}
