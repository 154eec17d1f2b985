/*
 * Maps C# enum types onto the kernel's domain model so that enum values can be stored in SQL
 * columns, parsed, formatted and localized. The static helpers unwrap nullable enum types, find or
 * create a Domain for the enum and hand the work to it. Each Domain picks an integer, string or
 * char underlying domain from an optional EnumSqlTypeAttribute and forwards SQL typing, parameter
 * filling and formatting to it. Two hashtables, built on first use, translate between members and
 * their SQL values; an EnumMemberSqlValueAttribute on a member overrides the converted value.
 * Labels come from a resource manager or from static properties on a holder type named by the same
 * attribute, and flags enums are read and written as plain numbers rather than through the tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;
using System.Globalization;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using System.Reflection;
using Sage.Shared.Core;

namespace Valdera.Kernel.Domains
{
	/// <summary>
	/// Static entry points that work on a raw enum type or value; each one resolves the Domain
	/// through Domain.LookupDomain, which throws UbiException for a type that is not an enum.
	/// </summary>
	public static class UbiCSharpEnum
	{
		#region Public methods

		/// <summary>
		/// Get all the values of the enum &lt;i>enumType&lt;/i>
		/// </summary>
		public static Array GetValues(Type enumType)
		{
			// Handle nullable enums
			enumType = UbiType.GetNotNullableType(enumType);

			// When a Domain exists, its OrderedMembers is returned, so an
			// EnumOrderedMembersAttribute position order wins over the plain value order of
			// Enum.GetValues below.
			Domain enumeration = Domain.LookupDomain(enumType);
			if (enumeration != null)
				return enumeration.OrderedMembers;

			return Enum.GetValues(enumType);
		}

		/// <summary>
		/// The fields that name the member of &lt;i>enumType&lt;/i>, in declared order: the member's own first, then its
		/// aliases' (ToString picks any of them).
		/// </summary>
		internal static FieldInfo[] GetMemberFields(Type enumType, object member)
		{
			// Each public static field's value is read with GetValue(null) and compared through
			// member.Equals. A boxed enum only equals a value of the same enum type, so passing a
			// raw integer or a member of another enum gives an empty array; for enum { A = 1, B =
			// 1 } the member 1 yields both fields A and B.
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(enumType.GetFields(BindingFlags.Public | BindingFlags.Static), f => member.Equals(f.GetValue(null))));
		}

		public static Domain GetDomain(object entry)
		{
			// A boxed Nullable<T> enum already boxes to the enum itself, so this unwrap matters
			// only for the type check; a null entry throws here because of GetType.
			Type enumType = UbiType.GetNotNullableType(entry.GetType());
			Domain domain = Domain.LookupDomain(enumType);

			return domain != null ? domain : null;
		}

		/// <summary>
		/// Extension form of Domain.GetEnumLabel, so calling it on a null Enum reference returns an
		/// empty string rather than throwing.
		/// </summary>
		public static string GetEnumLabel(this Enum enumeration) => Domain.GetEnumLabel(enumeration);

		public static string GetLocalizedLabel(object enumMember)
		{
			return GetLocalizedLabel(enumMember, null);
		}

		public static string GetLocalizedLabel(object enumMember, CultureInfo cultureInfo)
		{
			// A null cultureInfo is passed on unchanged, and ResourceManager.GetString then uses
			// the current UI culture; without a Domain the plain member name from Enum.GetName is
			// returned.
			Type enumType = UbiType.GetNotNullableType(enumMember.GetType());
			Domain domain = Domain.LookupDomain(enumType);

			return domain != null ? domain.GetLocalizedLabel(enumMember, cultureInfo) : Enum.GetName(enumType, enumMember);
		}

        #endregion

        #region Public nested classes

        /// <summary>
        /// A Domain over a CSharp enum
        /// </summary>
        [Serializable]
        public class Domain : UbiCSharpObject.Domain, UbiDatasource, IEnumerable
		{
            #region Private attributes

            // For lookup of enumeration from db, is filled lazily
            private System.Collections.Hashtable _memberBySqlValue;
    
			// For enum --> SQL value
			private System.Collections.Hashtable _sqlValueByMember;

			/// <summary>
			/// Members in display order, filled by _initIfNeeded: slot i is the i-th distinct
			/// value, or the slot given by EnumMemberPositionAttribute when the enum is marked
			/// ordered.
			/// </summary>
			private Object[] _orderedMembers;

			// For localization
			private readonly UbiDomain _underlyingDomain;
			/// <summary>
			/// Each HasBeenSet flag records that the lookup already ran, so a null result is cached
			/// too and the reflection lookup is not repeated.
			/// </summary>
			private ResourceManager _resourceManager;
			private bool _resourceManagerHasBeenSet;
			private bool _resourceManagerHolderHasBeenSet;
			private Type _resourceManagerHolder;

			/// <summary>
			/// Null until EnumIsFlags first runs, then it holds whether FlagsAttribute is declared
			/// on the enum.
			/// </summary>
			private bool? _typeIsFlag;
			/// <summary>
			/// Filled only for nullable domains by _getNotNullableType; a non-nullable domain's
			/// Type is already the enum.
			/// </summary>
			private Type _notNullableType;

            #endregion

            #region Constructor

            /// <summary>
            /// The base constructor sets Type and IsNullable first, and _getUnderlyingDomain relies
            /// on both; it throws UbiException for a non-enum type or an unsupported SQL type
            /// attribute.
            /// </summary>
            internal Domain(Type enumType, bool isNullable) : 
                base(enumType, isNullable)
            {
                _underlyingDomain = _getUnderlyingDomain();
            }

            #endregion

            #region Public overriden properties

            public override UbiDomain SqlDomain
            {
                get { return UnderlyingDomain.SqlDomain; }
            }

            #endregion

            #region Public overriden functions

            public override bool IgnoreXmlNull()
            {
                return true;
            }

            public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
            {
                UnderlyingDomain.FillDbParameter(dialect, parameter);
            }

            public override byte TypeCode
            {
                get
                {
                    return UnderlyingDomain.TypeCode;
                }
            }

            internal override void PutSqlValue(SbfSqlDialect dialect, object val, IDbDataParameter parameter)
            {
                UnderlyingDomain.PutSqlValue(dialect, val, parameter);
            }

            /// <summary>
            /// The raw column value is read through the underlying domain and then mapped back to a
            /// member; _initIfNeeded has to run first because the reverse table is built lazily.
            /// </summary>
            public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
		    {
                object dbVal = UnderlyingDomain.GetSqlValue(cache, dialect, rs, colIndex);

                _initIfNeeded();

                object result = null;
			    // Flags values bypass the table: Enum.Parse accepts the numeric text, so a stored
			    // 5 becomes the combined value 5 (for example A | C with A = 1 and C = 4).
			    if (EnumIsFlags && dbVal != null)
			    {
			        return Enum.Parse(Type, dbVal?.ToString() ?? "");
                }

			    if (dbVal != null)
			    {
			        // Hashtable keys compare with Equals, so a boxed long 1 does not find a key
			        // stored as a boxed int 1; the second lookup retries with the value converted
			        // to the underlying domain's native type.
			        result = _memberBySqlValue[dbVal];
			        if (result == null)
			            result = _memberBySqlValue[_underlyingDomain.ConvertToNativeType(dbVal)];
			    }

			    // An unmapped value for a non-nullable column is logged and then turned into an
			    // enum with Enum.ToObject when it is numeric; a string value makes ToObject throw,
			    // which is swallowed, so the raw value is returned. A nullable domain returns null
			    // instead.
			    if (result == null && !IsNullable)
                {
                    UbiLog.Error("INVALID_ENUM_VALUE", "The value '" + dbVal?.ToString() + "' can't be mapped to enum '" + Type?.ToString() + "'");
				    result = _underlyingDomain.GetSqlValue(cache, dialect, rs, colIndex);
				    try
				    {
					    result = Enum.ToObject(Type, result);
				    }
				    catch
				    {
				    }
                }

                return result;
		    }

            /// <summary>
            /// The flag is set before the attribute check, so an enum without EnumSqlTypeAttribute
            /// caches a null holder and the attribute is not read again.
            /// </summary>
            private Type _getResourceManagerHolder()
            {
                if (!_resourceManagerHolderHasBeenSet)
                {
                    _resourceManagerHolderHasBeenSet = true;

                    EnumSqlTypeAttribute sqlTypeAttribute = _getSqlTypeAttribute();

                    if (sqlTypeAttribute == null)
                        return null;

                    _resourceManagerHolder = sqlTypeAttribute.ResourceManagerHolder;
                }

                return _resourceManagerHolder;
            }

            /// <summary>
            /// Looks up a public property named ResourceManager on the holder type and calls its
            /// getter with a null target, so it has to be static; a missing property or a value of
            /// another type leaves the cached manager null.
            /// </summary>
            private ResourceManager _getResourceManager()
            {
                if (!_resourceManagerHasBeenSet)
                {
                    _resourceManagerHasBeenSet = true;

                    Type rmHolder = _getResourceManagerHolder();
                    if (rmHolder == null)
                        return null;

                    // Get the static ResourceManager property
                    PropertyInfo getRmProp = rmHolder.GetProperty("ResourceManager");
                    if (getRmProp == null)
                        return null;

                    // Evaluate it
                    object rm = getRmProp.GetValue(null, null);
                    _resourceManager = rm as ResourceManager;
                }

                return _resourceManager;
            }

            #endregion

            #region Public functions

            public string GetLocalizedLabel(object enumMember)
            {
                return GetLocalizedLabel(enumMember, null);
            }

            /// <summary>
            /// A null member of a nullable domain gives an empty string; for a non-nullable domain
            /// a null member throws at GetType. The culture is passed down to
            /// GetMemberLocalizedLabel.
            /// </summary>
            public string GetLocalizedLabel(object enumMember, CultureInfo cultureInfo)
            {
                if (IsNullable && enumMember == null)
                    return "";

                // Only numeric flags enums are split into parts. Every other value is looked up by
                // its member's own (first declared) name, as ToString can give an alias's, else by its
                // ToString name, and for a flags value that is already a comma list such as "A, B".
                if (!TypeIsNumeric || !EnumIsFlags)
                    return GetMemberLocalizedLabel(System.Linq.Enumerable.FirstOrDefault(GetMemberFields(enumMember.GetType(), enumMember))?.Name ?? enumMember.ToString(), cultureInfo);

                // @HACK: some on the numeric entries have no int values. In that case, we try to decompose the value.
                string str = "";
                // Numeric flags values are split into single-bit members and their labels joined;
                // with A = 1, B = 2 and C = 4 the value 3 gives "label(A) | label(B)", and bits
                // that no single-bit member covers are dropped.
                foreach (var o in _disjointNumericMember(enumMember))
                {
                    if (str.Length > 0)
                        str += " | ";
                    str += GetMemberLocalizedLabel(o.ToString(), cultureInfo);
                }


                return str;
            }

            /// <summary>
            /// Get an ordered list of the enumeration members values
            /// </summary>
            internal Object[] OrderedMembers
            {
                get
                {
                    _initIfNeeded();
                    return _orderedMembers;
                }
            }


            /// <summary>
            /// Get the position of the given member in the enumeration
            /// </summary>
            public int GetMemberPosition(object member)
            {
                // A linear scan with object.Equals over OrderedMembers, so a raw integer never
                // matches and an unknown member gives -1.
                object[] members = OrderedMembers;

                for (int i = 0; i < members.Length; i++)
                {
                    if (object.Equals(members[i], member))
                        return i;
                }

                return -1;
            }

            /// <summary>
            /// Get the position of the given member in the C# enumeration &lt;i>enumType&lt;/i>
            /// </summary>
            public static int GetMemberPosition(Type enumType, object member)
            {
                // LookupDomain throws for a non-enum type rather than returning -1.
                Domain domain = Domain.LookupDomain(enumType);
                return domain != null ? domain.GetMemberPosition(member) : -1;
            }

            public static int GetMemberPosition(System.Enum enumeration)
            {
                // For a non-null value the enum's runtime type selects the domain.
                if (enumeration == null)
                    return -1;
                return GetMemberPosition(enumeration.GetType(), enumeration);
            }

            /// <summary>
            /// Breaks a numeric value into the declared members that make it up. A zero member is
            /// included only when the value itself is 0. Non-zero members whose value is not a
            /// power of two (composites such as AB = 3) are skipped, and negative ones give NaN
            /// from Math.Log and are skipped too. Every remaining member whose bit is set is added.
            /// For { None = 0, A = 1, B = 2, AB = 3, C = 4 } the value 3 yields A and B, and 0
            /// yields None.
            /// </summary>
            private IEnumerable<object> _disjointNumericMember(object member)
            {
                List<object> l = new List<object>();
                long lMember = Convert.ToInt64(member);

                foreach (object value in Enum.GetValues(_getNotNullableType()))
                {
                    long lValue = Convert.ToInt64(value);
                    if (lValue == 0 && lValue == lMember)
                        l.Add(value);
                    else
                    {
                        if (lValue != 0)
                        {
                            // If log2 is not an integer, we're just skipping the value
                            double log2 = Math.Log(lValue, 2);
                            if ((int)log2 != log2)
                                continue;
                        }

                        if ((lMember & lValue) != 0)
                            l.Add(value);
                    }
                }

                return l;
            }

            public bool EnumIsFlags
            {
                get
                {
                    if (!_typeIsFlag.HasValue)
                    {
                        // Only FlagsAttribute declared on the enum itself counts (inherit is
                        // false), and the answer is cached in _typeIsFlag.
                        object[] attrs = _getNotNullableType().GetCustomAttributes(typeof(FlagsAttribute), false);
                        _typeIsFlag = attrs.Length != 0;
                    }

                    return _typeIsFlag.Value;
                }
            }

            /// <summary>
            /// True only for byte, sbyte, short, int and long; ushort, uint and ulong count as
            /// non-numeric.
            /// </summary>
            private static bool _typeIsNumeric(Type type)
            {
                // @NOTE: we could use Type.GetTypeCode here instead
                return type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) || type == typeof(int) || type == typeof(long);
            }

            /// <summary>
            /// Tests the underlying SQL type, not the enum's integral type, so an enum stored as a
            /// string is non-numeric even though its members are integers.
            /// </summary>
            private bool TypeIsNumeric
            {
                get
                {
                    return _typeIsNumeric(UnderlyingDomain.Type);
                }
            }


            /// <summary>
            /// Get the localized label for the given enum member based on its name
            /// </summary>
            public string GetMemberLocalizedLabel(string memberName, CultureInfo cultureInfo)
            {
                // Three sources are tried in order. First the resource key is the enum type name
                // with every "Sbt" removed plus the member name, so type SbtColor and member Red
                // give "ColorRed". Next comes a static property on the holder named by the full
                // type name plus the member name ("SbtColorRed"). If neither gives a non-empty
                // string, the member name itself is returned.
                ResourceManager resourceManager = _getResourceManager();
                string result = null;

                if (resourceManager != null)
                    result = resourceManager.GetString(_getNotNullableType().Name.Replace("Sbt", "") + memberName, cultureInfo);

                if (result == null)
                {
                    Type rmHolder = _getResourceManagerHolder();
                    if (rmHolder != null)
                    {
                        // Get the static property that matches the enum member
                        PropertyInfo getRmProp = rmHolder.GetProperty(_getNotNullableType().Name + memberName);
                        if (getRmProp != null)
                            result = getRmProp.GetValue(null, null) as string;
                    }
                }

                if (string.IsNullOrEmpty(result))
                    result = memberName;

                return result;
            }

            #endregion            

            #region Public static functions

            /// <summary>
            /// Get the domain of values associated to the given enumerated type for a C# enumeration type
            /// For example, if enumType is the class of MyEnum
            /// the returned value is the same as EnumerationFactory.LookupEnumeration("MyEnum")
            /// Returns null if there is no Domain associated to this type
            /// </summary>
            internal static Domain LookupDomain(Type enumType)
            {
                // When no domain is registered for the unwrapped type, a new nullable domain is
                // made, so a domain first reached through this lookup has IsNullable set to true.
                _testType(enumType);
                enumType = UbiType.GetNotNullableType(enumType);
                var result = UbiDomain.Lookup(enumType) as Domain;

                if (result == null)
                    result = MakeDomain(enumType, true);

                return result;
            }

            private static void _testType(Type enumType)
            {
                if (!UbiType.IsEnum(enumType))
                    throw new UbiException("The following type is not an enum : " + enumType.FullName);
            }

            /// <summary>
            /// For a nullable domain, Type may be the Nullable&lt;T&gt; wrapper, so the enum type
            /// is unwrapped once and cached; GetValues, attributes and names all need the plain
            /// enum.
            /// </summary>
            private Type _getNotNullableType()
            {
                if (IsNullable)
                {
                    if (_notNullableType == null)
                        _notNullableType = UbiType.GetNotNullableType(Type);
                    return _notNullableType;
                }

                return Type;
            }

            public static Domain MakeDomain(Type enumType, bool isNullable)
            {
                _testType(enumType);

                // The registry key is the full name with "?" appended for nullable domains, so
                // nullable and non-nullable domains of the same enum are separate instances.
                string fullName = enumType.FullName + (isNullable ? "?" : "");

                var existing = UbiDomain.Lookup(fullName) as Domain;
                if (existing != null)
                    return existing;

                return new Domain(enumType, isNullable);
            }

            public static Domain MakeDomain(Type enumType)
            {
                // Nullability is taken from the type itself: a Nullable<T> enum gives a nullable
                // domain.
                return MakeDomain(enumType, UbiType.IsNullableEnum(enumType));
            }

            private EnumSqlTypeAttribute _getSqlTypeAttribute()
            {
                object[] attrs = _getNotNullableType().GetCustomAttributes(typeof(EnumSqlTypeAttribute), false);
                // Only an attribute declared directly on the enum is read (inherit is false), and
                // only the first one is used.
                return attrs.Length == 0 ? null : (EnumSqlTypeAttribute) attrs[0];
            }

            /// <summary>
            /// Chooses the SQL representation. Without an attribute it is int. A numeric type gives
            /// an integer domain over the full UbiInteger range. A string gives a string domain
            /// whose length defaults to 255 when the attribute leaves it at 0. A char gives a
            /// string of length 1. Any other type throws, so a bad attribute fails when the Domain
            /// is constructed.
            /// </summary>
            private UbiDomain _getUnderlyingDomain()
            {
                _testType(Type);

                Type sqlType;
                int stringLength = 0;

                EnumSqlTypeAttribute attr =_getSqlTypeAttribute();
                if (attr == null)
                    sqlType = typeof (int);
                else
                {
                    sqlType = attr.SqlType;
                    stringLength = attr.StringLength;
                }

                if (_typeIsNumeric(sqlType))
                    return UbiInteger.Domain.MakeDomain(sqlType, UbiInteger.MinValue, UbiInteger.MaxValue, IsNullable);
               
                if (sqlType == typeof (string))
                {
                    if (stringLength == 0)
                        stringLength = 255;
                    return UbiString.Domain.Make(stringLength, IsNullable);
                }

                if (sqlType == typeof (char))
                    return UbiString.Domain.Make(1, IsNullable);

                throw new UbiException("The following type is not valid for enums : " + sqlType.FullName);
            }

            #endregion



            #region Private functions
            /// <summary>
            /// Builds both translation tables and _orderedMembers once per domain, and a non-null
            /// _memberBySqlValue marks the work as done.
            /// </summary>
            private void _initIfNeeded()
            {
                if (_memberBySqlValue != null)
                    return;

                _memberBySqlValue = new Hashtable();
                _sqlValueByMember = new Hashtable();

                Type enumtype = _getNotNullableType();

                // Defines if the members of the enum are ordered
                object[] membersAreOrderedAttribute = enumtype.GetCustomAttributes(typeof(EnumOrderedMembersAttribute), false);
                // Ordering by position applies only when EnumOrderedMembersAttribute is present
                // and its MembersAreOrdered is true.
                bool membersAreOrdered = membersAreOrderedAttribute.Length != 0 &&
                                         ((EnumOrderedMembersAttribute) membersAreOrderedAttribute[0]).MembersAreOrdered;

                // A value that the enum names more than once (an alias) is one member.
                Array arr = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<object>(Enum.GetValues(enumtype))));
                // Enum.GetValues returns aliased values once per name, and Distinct compares boxed
                // values with Equals, so { A = 1, B = 1, C = 2 } gives two slots.
                _orderedMembers = new Object[arr.Length];

                for (int i = 0; i < arr.Length; i++)
                {
                    object member = arr.GetValue(i); // member of the enumtype enumeration
                    // The member's own field first: the attributes stand on it, not on an alias's.
                    MemberInfo[] memberInfo = GetMemberFields(enumtype, member);
                    // A value without a matching field is skipped, and its slot in _orderedMembers
                    // stays null.
                    if (memberInfo.Length == 0)
                        continue;

                    MemberInfo info = memberInfo[0];
                    object val = null;

                    // Calculate the SQL value of our member
                    object[] attrs = info.GetCustomAttributes(typeof(EnumMemberSqlValueAttribute), false);
                    // The SQL value comes from EnumMemberSqlValueAttribute when present; otherwise
                    // the underlying domain converts the member, so Red = 2 is stored as 2 in an
                    // int column, or as "R" if the attribute says "R".
                    if (attrs.Length != 0)
                    {
                        var attr = (EnumMemberSqlValueAttribute) attrs[0];
                        val = attr.SqlValue;
                    }

                    if (val == null)
                        val = UnderlyingDomain.ConvertValue(member);

                    // If two members share an SQL value, the later one wins in the reverse table
                    // while each keeps its own forward entry.
                    _memberBySqlValue[val] = member;
                    _sqlValueByMember[member] = val;

                    // In ordered mode every member has to carry EnumMemberPositionAttribute with a
                    // position below the number of distinct members; otherwise posAttrs[0] or the
                    // array index throws.
                    if (membersAreOrdered)
                    {
                        object[] posAttrs = info.GetCustomAttributes(typeof(EnumMemberPositionAttribute), false);
                        var posAttr = (EnumMemberPositionAttribute) posAttrs[0];
                        _orderedMembers[posAttr.Position] = member;
                    }
                    else
                        _orderedMembers[i] = member;
                }
            }

            /// <summary>
            /// A value of another enum type is matched by name, so OtherEnum.Red becomes this
            /// Type's Red; Enum.Parse throws ArgumentException when the name is missing.
            /// </summary>
            private Enum _mapEnumIfNeeded(Enum enumeration)
            {
                if (enumeration.GetType() != Type)
                    return (Enum) Enum.Parse(Type, enumeration.ToString());

                return enumeration;
            }
		    #endregion

            #region Public static functions

            public static string GetEnumLabel(Type enumType, object sqlValue)
            {
                Domain domain = Domain.LookupDomain(enumType);
                // Turns the SQL value into a member first, so the label is the member's label and
                // not the stored text.
                return domain != null ? domain.GetLocalizedLabel(domain._getMemberFromSqlValue(sqlValue)) : null;
            }

            public static string GetEnumLabel(Enum enumeration)
            {
                // A null enum gives an empty string; otherwise the label is looked up with a null
                // culture, which means the current UI culture.
                if (enumeration == null)
                    return "";

                Domain domain = Domain.LookupDomain(enumeration.GetType());
                return domain != null ? domain.GetLocalizedLabel(enumeration) : null;
            }

            /// <summary>
            /// Map an SQL value to its C# enumeration value in the enumeration themeType
            /// </summary>
            public static object GetMember(Type enumType, object sqlValue)
		    {
                Domain domain = Domain.LookupDomain(enumType);
                // The default is null here; use the overload below to get a fallback for unknown
                // or null SQL values.
                return domain != null ? domain._getMemberFromSqlValue(sqlValue) : null;
            }

            public static object GetMember(Type enumType, object sqlValue, object defaultValue)
            {
                Domain domain = Domain.LookupDomain(enumType);
                return domain != null ? domain._getMemberFromSqlValue(sqlValue, defaultValue) : null;
            }

		    /// <summary>
		    /// Map an a C# enumeration value to its SQL value
		    /// </summary>
		    public static object GetSqlValue(Enum enumeration)
            {            
                // The domain is chosen from the value's runtime type, so a null enumeration throws
                // here.
                Domain domain = Domain.LookupDomain(enumeration.GetType());
                return domain != null ? domain._getSqlValue(enumeration) : null;
		    }

		    /// <summary>
		    /// Returns an empty string for null, for non-enum values and for a null SQL value;
		    /// otherwise the SQL value's ToString, for example "2" or "R".
		    /// </summary>
		    public static string GetSqlValueFromObject(object value)
		    {
		        if (value == null)
		            return "";

		        if (!value.GetType().IsEnum)
		            return "";

		        var domain = Domain.LookupDomain(value.GetType());
                if (domain == null)
                    return "";

                var result = domain._getSqlValue((Enum)value);
                if (result == null)
                    return "";

                return result.ToString();
            }
		    #endregion

            #region Methods
            /// <summary>
            /// Associate the enum values to their label in the current culture
            /// </summary>
            public static UbiHashtable GetLocalizedLabels(Type enumType)
            {
                // Values come from Enum.GetValues in value order, each paired with its label in
                // the current culture, and the table is made read-only before it is returned.
                UbiHashtable result = new UbiHashtable();
                Domain domain = Domain.LookupDomain(enumType);
                if (domain != null)
                {
                    foreach (Enum item in System.Enum.GetValues(UbiType.GetNotNullableType(enumType)))
                        result.Add(item, domain.GetLocalizedLabel(item));
                }

                result.SetReadOnly();
                return result;
            }

            #endregion


            #region Private functions
            /// <summary>
            /// Flags values skip the tables: Convert.GetTypeCode gives the enum's underlying
            /// integral type code, so an int-based flags value 5 becomes a boxed int 5. Other
            /// values are first mapped to this Type, then looked up, and fall back to the
            /// underlying domain's conversion.
            /// </summary>
            private object _getSqlValue(Enum enumeration)
            {
                _initIfNeeded();

                if (EnumIsFlags)
                {
                    var numericType = Convert.GetTypeCode(enumeration);
                    return Convert.ChangeType(enumeration, numericType);
                }

                Enum enumObject = _mapEnumIfNeeded(enumeration);
                object res = _sqlValueByMember[enumObject];

                // Maybe there's no attribute
                if (res == null)
                    res = _underlyingDomain.ConvertValue(enumObject);
                return res;
            }

            private object _getMemberFromSqlValue(object sqlValue)
            {
                return _getMemberFromSqlValue(sqlValue, null);
            }

            /// <summary>
            /// Resolves an SQL value to a member, returning defaultVal for null input or when
            /// nothing matches.
            /// </summary>
            private object _getMemberFromSqlValue(object sqlValue, object defaultVal)
            {
                if (sqlValue == null)
                    return defaultVal;

                if (IsNullable && sqlValue == null)
                    return null;

                // With a numeric underlying type, a non-empty string that does not start with a
                // digit returns null at once (not the default), so "Red" or "-1" is left to the
                // callers' other parsing steps.
                if (TypeIsNumeric)
                {
                    string str = sqlValue as string;
                    if (!string.IsNullOrEmpty(str) && !char.IsDigit(str, 0))
                        return null;
                }

                _initIfNeeded();

                object obj;
                // Normalizes the key to the type the table was built with (for example "2" to 2);
                // when conversion fails the raw value is used as the key.
                if (!UnderlyingDomain.TryConvertValue(sqlValue, out obj))
                    obj = sqlValue;

                object retVal = _memberBySqlValue[obj];
                if (retVal == null)
                {
                    try
                    {
                        // Values with no table entry are still turned into an enum when they are
                        // integral, so 7 becomes (Enum)7 even though no member declares 7;
                        // non-integral values throw, and the exception is swallowed.
                        retVal = Enum.ToObject(_getNotNullableType(), obj);
                    }
                    catch
                    {
                    }
                }

                if (retVal == null)
                    retVal = defaultVal;

                return retVal;
            }

            protected internal override bool NeedsSqlEscape()
            {
                return UnderlyingDomain.NeedsSqlEscape();
            }

            public override bool NeedsSqlQuotes()
            {
                return UnderlyingDomain.NeedsSqlQuotes();
            }

            /// <summary>
            /// Enum values are replaced by their SQL value before formatting, and any other value
            /// is formatted as it is.
            /// </summary>
            public override string FormatSqlValue(SbfSqlDialect dialect, object val)
            {
                Enum enumeration = val as Enum;
                if (enumeration != null)
                    val = _getSqlValue(enumeration);

                return UnderlyingDomain.FormatSqlValue(dialect, val);
            }

            public override string SoapFormat(object val)
            {
                // The cast requires an Enum; a value of another type throws InvalidCastException.
                return UnderlyingDomain.SoapFormat(_getSqlValue((Enum) val));
            }

            public override object SoapParse(string str)
            {
                // A null string gives DefaultValue: null for a nullable domain, or the first enum
                // value.
                if (str == null)
                    return DefaultValue;
                return ConvertValue(UnderlyingDomain.SoapParse(str));
            }

            public override string FormatValue(object val)
            {
                Enum enumeration = val as Enum;
                return enumeration != null ? UnderlyingDomain.FormatValue(_getSqlValue(enumeration)) : UnderlyingDomain.FormatValue(val);
            }

            /// <summary>
            /// Tries, in order: the SQL value ("1" gives Country.France when France is stored as
            /// 1), the C# name through Enum.Parse, a label in the current culture, and finally the
            /// underlying domain's parse followed by Enum.ToObject. Any step that throws moves on
            /// to the next one, and an empty string in a nullable domain gives null.
            /// </summary>
            public override object ParseValue(string s)
            {
                if (IsNullable && string.IsNullOrEmpty(s))
                    return null;
                
                object result = null;

                // Try to parse the sql value for instance 1 --> UbiCountry.France
                try
                {
                    result = _getMemberFromSqlValue(s);
                }
                catch (Exception)
                {
                }

                if (result != null)
                    return result;

                // Try to parse the C# value, for instance France --> UbiCountry.France
                try
                {
                    result = Enum.Parse(_getNotNullableType(), s);
                }
                catch (Exception)
                {
                }

                if (result != null)
                    return result;
                
                // Now, it might be a localized value
                foreach (Enum item in Enum.GetValues(_getNotNullableType()))
                {
                    string localizedValue = GetLocalizedLabel(item);
                    if (localizedValue != null && s.Equals(localizedValue))
                        return item;
                }

                // The value can't be parsed as an enum, let its underlying type parse it then convert
                // it to an enum
                var val = _underlyingDomain.ParseValue(s);
                try
                {
                    val = Enum.ToObject(_getNotNullableType(), val);
                }
                catch
                {
                }

                return val;
            }

            /// <summary>
            /// Enums are remapped to this Type, strings go through the full ParseValue chain, and
            /// any other value is treated as an SQL value.
            /// </summary>
            public override object ConvertValue(object val)
            {
                Enum enumeration = val as Enum;
                if (enumeration != null)
                    return _mapEnumIfNeeded(enumeration);
                
                string s = val as string;
                return s != null ? ParseValue(s) : _getMemberFromSqlValue(val);
            }

            public override object ConvertToNativeType(object val)
            {
                // Null maps to DefaultValue, and any non-enum value is parsed from its text.
                if (val == null)
                    return DefaultValue;

                if (val is Enum)
                    return val;

                return ParseValue(val.ToString());
            }

            public override object DefaultValue
            {
                // For a non-nullable domain this is the first entry of Enum.GetValues, which is
                // sorted by unsigned magnitude, so for { A = 5, B = 1 } the default is B.
                get { return IsNullable ? null : Enum.GetValues(Type).GetValue(0); }
            }

            #endregion

            #region Public readonlyoverriden properties

            public UbiDomain UnderlyingDomain
            {
                get { return _underlyingDomain; }
            }
            #endregion


            #region Private functions
            public override string GetSqlTypeString(SbfSqlDialect dialect)
            {
                return UnderlyingDomain.GetSqlTypeString(dialect);
            }

            /// <summary>
            /// Values are ordered by their SQL values rather than by declaration order: a
            /// string-stored enum compares its texts, so members stored as "A" and "B" sort A
            /// before B. Nulls sort first, and both inputs are converted to enums before the
            /// comparison.
            /// </summary>
            public override int CompareValues(object val1, object val2)
            {
                if (val1 == val2) return 0;

                if (val1 == null) return -1;
                if (val2 == null) return 1;

                object o1 = ConvertValue(val1);
                object o2 = ConvertValue(val2);

                return SqlDomain.CompareValues(GetSqlValue((Enum) o1), GetSqlValue((Enum) o2));
            }
            #endregion

            #region Public overriden methods
            public IEnumerator GetEnumerator()
            {
                // Enumerates Enum.GetValues in value order, so aliases repeat and
                // EnumMemberPositionAttribute order does not apply.
                return Enum.GetValues(_getNotNullableType()).GetEnumerator();
            }

            public IEnumerator GetPageIterator(int page, int length, int lastPageLength)
            {
                return Enum.GetValues(_getNotNullableType()).GetEnumerator();
            }

            public UbiArrayList LocalizedLabels
            {
                get
                {
                    UbiArrayList labels = new UbiArrayList();
                    // One label per entry of Enum.GetValues, in the current culture.
                    foreach (Enum item in Enum.GetValues(_getNotNullableType()))
                        labels.Add(GetLocalizedLabel(item));

                    return labels;
                }
            }


            public UbiDatasource SortedBy(string str)
            {
                // Not implemented
                return null;
            }

            public int Count
            {
                // Counts names, so aliases are counted separately, and the result can be larger
                // than OrderedMembers.Length.
                get { return Enum.GetNames(Type).Length; }
            }

            public UbiDomain ElementDomain
            {
                get { return this; }
            }

            public int MatchObject(UbiExpression exp, UbiEvaluationContext evalContext, string val, bool ignoreCase)
            {
                return 0;
            }
            #endregion

            /// <summary>
            /// UbiEnum values and strings pass through unchanged; anything else is parsed from its
            /// text and returned as its localized label.
            /// </summary>
            public override object ConvertToComponentModelType(object val)
            {
                if (val is UbiEnum)
                    return val;
                if (val is string)
                    return val;
                if (val == null)
                    return null;
                return GetLocalizedLabel(ParseValue(val.ToString()));
            }
        }
        #endregion
    }

}
