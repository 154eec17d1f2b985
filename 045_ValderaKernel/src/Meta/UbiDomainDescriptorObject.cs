/*
 * Stores a domain descriptor, which is a domain type (integer, decimal, string, boolean, date or
 * enumeration) plus a pipe-separated options string, and turns that pair into a UbiDomain used to
 * format and parse raw values. Each accessor reads or writes through a property definition on the
 * nested Factory; the Id and DomainType getters open and dispose their own SbfContext on every
 * read. DomainForRawValue is cached in two layers: per instance in _domainForRawValue, and across
 * all instances in a static dictionary keyed by type and serialized options, which is filled under
 * a lock. The DomainType and Options setters clear the instance cache. The Id and Name setters and
 * AfterCommit reset the descriptor manager's cache. Builder either creates a new descriptor or
 * clones an existing one for editing, then submits it through the main manager.
 */
using System;
using System.Collections.Generic;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Reflection;

namespace Valdera.Kernel.Meta
{
    [Serializable]
    public sealed class UbiDomainDescriptorObject : UbiBaseObject, IUbiDomainDescriptor
    {
        /// <summary>
        /// Lazily built from DomainType and Options; the setters of both clear it.
        /// </summary>
        private UbiDomain _domainForRawValue;

        internal UbiDomainDescriptorObject(Factory factory, UbiMainManager mainMng)
            : base(factory, mainMng)
        {
        }

        /// <summary>
        /// Casts to the nested Factory, which holds every property definition the accessors use; an
        /// object built by any other factory would fail this cast with InvalidCastException.
        /// </summary>
        private Factory Model()
        {
            return (Factory)GetFactory();
        }

        public long Id
        {
            get
            {
                // A new context is opened and disposed for each read; callers that already hold a
                // context should call GetId directly to avoid opening another.
                using (var dbContext = SbfContext.FromMainManager(MainManager))
                {
                    return GetId(dbContext);
                }
            }
            set
            {
                // After the write, the descriptor manager's cache is reset; Name does the same,
                // and AfterCommit resets it again when a transaction ends.
                SetLongPropertyValue(Model().IdProperty, value);
                ((UbiDomainDescriptorManager)MainManager.DomainDescriptorManager).ResetCache();
            }
        }

        internal long GetId(SbfContext context)
        {
            return LongPropertyValue(context, Model().IdProperty);
        }

        public DomainTypeEnum DomainType
        {
            get
            {
                using (var dbContext = SbfContext.FromMainManager(MainManager))
                {
                    return GetDomainType(dbContext);
                }
            }
            set
            {
                // The enum is stored as its int value.
                SetIntPropertyValue(Model().DomainTypeProperty, (int)value);
                // Clearing the cached domain makes DomainForRawValue rebuild it for the new type
                // on next access; without this, formatting and parsing would keep the old type's
                // domain.
                this._domainForRawValue = null;
            }
        }

        internal DomainTypeEnum GetDomainType(SbfContext context)
        {
            // A stored int outside 0..7 becomes an undeclared enum value, which
            // MakeDomainForRawValue rejects with UbiException.
            return (DomainTypeEnum)IntPropertyValue(context, Model().DomainTypeProperty);
        }

        public string Name
        {
            get
            {
                return StringPropertyValue(Model().NameProperty);
            }
            set
            {
                SetStringPropertyValue(Model().NameProperty, value);
                ((UbiDomainDescriptorManager)MainManager.DomainDescriptorManager).ResetCache();
            }
        }

        public string Options
        {
            get
            {
                return StringPropertyValue(Model().OptionsProperty);
            }
            set
            {
                SetStringPropertyValue(Model().OptionsProperty, value);
                // Same reason as the DomainType setter: the cached domain depends on these
                // options.
                this._domainForRawValue = null;
            }
        }

        /// <summary>
        /// The getter parses Options again on every call, so edits to the returned dictionary are
        /// lost unless it is assigned back; the setter writes AsString into Options, which also
        /// clears the cached domain.
        /// </summary>
        public OptionsDictionnary OptionsAsDictionnary
        {
            get
            {
                return OptionsDictionnary.Parse(Options);
            }
            set
            {
                Options = value.AsString;
            }
        }

        /// <summary>
        /// Raw key/value option strings with typed accessors; each getter falls back to a fixed
        /// default when its key is absent or does not parse, and each setter stores the value's
        /// ToString text.
        /// </summary>
        public class OptionsDictionnary : Dictionary<string, string>
        {
            private const string KEY_IntegerMinValue = "MinValue";
            private const string KEY_IntegerMaxValue = "MaxValue";
            private const string KEY_DecimalPrecision = "Precision";
            private const string KEY_DecimalScaleParameter = "ScaleParameter";
            private const string KEY_DecimalScale = "Scale";
            private const string KEY_StringMaxLength = "MaxLength";
            private const string KEY_StringIsPassword = "IsPassword";
            private const string KEY_IsNullable = "IsNullable";
            private const string KEY_EnumTypeName = "EnumTypeName";

            private delegate bool TryParseDelegate<T>(string strToParse, out T result);

            /// <summary>
            /// Example: with "MaxLength=abc", int.TryParse fails, so StringMaxLength returns its
            /// default of 100 rather than throwing.
            /// </summary>
            private static T Parse<T>(OptionsDictionnary optionsDictionnary, string key, T defaultValue, TryParseDelegate<T> tryParseDelegate)
            {
                T result;
                if (optionsDictionnary.ContainsKey(key) && tryParseDelegate(optionsDictionnary[key], out result))
                {
                    return result;
                }
                else
                {
                    return defaultValue;
                }
            }

            /// <summary>
            /// Identity parser that lets string options use the same generic path; it always
            /// succeeds, so a present key returns its value even when that value is empty.
            /// </summary>
            private static bool StringParse(string val, out string result)
            {
                result = val;
                return true;
            }

            #region IntegerOptions
            public long IntegerMinValue
            {
                get
                {
                    // The default long.MinValue leaves the lower bound open when MinValue is
                    // absent.
                    return ParseLong(this, KEY_IntegerMinValue, long.MinValue);
                }
                set
                {
                    this[KEY_IntegerMinValue] = value.ToString();
                }
            }

            public long IntegerMaxValue
            {
                get
                {
                    // An absent or unparsable MaxValue yields long.MaxValue - 1.
                    return ParseLong(this, KEY_IntegerMaxValue, long.MaxValue - 1);
                }
                set
                {
                    this[KEY_IntegerMaxValue] = value.ToString();
                }
            }
            #endregion

            #region DecimalOptions
            public string ScaleParameterName
            {
                get
                {
                    // Defaults to null; MakeDomainForRawValue passes it to UbiDecimal.Domain.Make
                    // unchanged.
                    return ParseString(this, KEY_DecimalScaleParameter, null);
                }
                set
                {
                    this[KEY_DecimalScaleParameter] = value;
                }
            }

            public int DecimalPrecision
            {
                get
                {
                    // Precision defaults to 8 and scale to 2, so a decimal descriptor with no
                    // options gets Make(8, 2, false, null).
                    return ParseInt(this, KEY_DecimalPrecision, 8);
                }
                set
                {
                    this[KEY_DecimalPrecision] = value.ToString();
                }
            }

            public int DecimalScale
            {
                get
                {
                    return ParseInt(this, KEY_DecimalScale, 2);
                }
                set
                {
                    this[KEY_DecimalScale] = value.ToString();
                }
            }
            #endregion

            #region StringOptions
            public int StringMaxLength
            {
                get
                {
                    return ParseInt(this, KEY_StringMaxLength, 100);
                }
                set
                {
                    this[KEY_StringMaxLength] = value.ToString();
                }
            }

            public bool StringIsPassword
            {
                get
                {
                    // bool.TryParse ignores case and accepts the "True"/"False" text that
                    // bool.ToString writes in the setter, so values round-trip.
                    return ParseBool(this, KEY_StringIsPassword, false);
                }
                set
                {
                    this[KEY_StringIsPassword] = value.ToString();
                }
            }
            #endregion

            #region CommonOptions
            public bool IsNullable
            {
                get
                {
                    // Read by every domain type in MakeDomainForRawValue except date.
                    return ParseBool(this, KEY_IsNullable, false);
                }
                set
                {
                    this[KEY_IsNullable] = value.ToString();
                }
            }
            #endregion

            #region EnumerationOptions
            public string EnumTypeName
            {
                get
                {
                    // For enumeration domains this name is resolved to a type through
                    // UbiReflect.GetType.
                    return ParseString(this, KEY_EnumTypeName, null);
                }
                set
                {
                    this[KEY_EnumTypeName] = value;
                }
            }

            #endregion

            private static string ParseString(OptionsDictionnary options, string key, string defaultValue)
            {
                return Parse<string>(options, key, defaultValue, StringParse);
            }

            private static int ParseInt(OptionsDictionnary options, string key, int defaultValue)
            {
                return Parse<int>(options, key, defaultValue, int.TryParse);
            }

            private static long ParseLong(OptionsDictionnary options, string key, long defaultValue)
            {
                return Parse<long>(options, key, defaultValue, long.TryParse);
            }

            private static bool ParseBool(OptionsDictionnary options, string key, bool defaultValue)
            {
                return Parse<bool>(options, key, defaultValue, bool.TryParse);
            }

            /// <summary>
            /// Expected format is "key=value|key=value"; for example,
            /// "MaxLength=50|IsNullable=True" gives two entries. A null or empty string gives an
            /// empty dictionary, so every getter returns its default. Each item must contain '=',
            /// otherwise kvpItems[1] throws IndexOutOfRangeException. When a key repeats, the last
            /// occurrence wins.
            /// </summary>
            public static OptionsDictionnary Parse(string strOptions)
            {
                OptionsDictionnary options = new OptionsDictionnary();
                if (!string.IsNullOrEmpty(strOptions))
                {
                    foreach (string item in strOptions.Split(new char[] { '|' }))
                    {
                        string[] kvpItems = item.Split(new char[] { '=' });
                        options[kvpItems[0]] = kvpItems[1];
                    }
                }
                return options;
            }

            /// <summary>
            /// Entries with null values are skipped, so assigning null to ScaleParameterName or
            /// EnumTypeName drops that key from the serialized form. This text is also part of the
            /// static domain cache key.
            /// </summary>
            public string AsString
            {
                get
                {
                    string res = "";
                    foreach (KeyValuePair<string, string> kvp in this)
                    {
                        if (kvp.Value != null)
                        {
                            if (res.Length > 0)
                            {
                                res += "|";
                            }
                            res += kvp.Key + "=" + kvp.Value;
                        }
                    }
                    return res;
                }
            }

        }

        /// <summary>
        /// Wraps one descriptor in an object builder so it can be edited and then submitted as a
        /// unit.
        /// </summary>
        public sealed class Builder : UbiObjectBuilder
        {
            private readonly UbiMainManager _mainManager;
            private IUbiDomainDescriptor _domainDescriptor;

            public Builder(UbiMainManager mainManager, IUbiDomainDescriptor domainDescriptor)
                : this(mainManager)
            {
                // A null argument creates a new descriptor, initialises it with the kernel cache
                // and this builder, and adds it to the builder. Otherwise an edit clone is taken,
                // so changes go to the copy and not to the passed object.
                if (domainDescriptor == null)
                {
                    // The main manager is cast to UbiBaseObject to reach World and
                    // VelnefenContext.
                    var kernel = (UbiBaseObject)mainManager;
                    this._domainDescriptor = (IUbiDomainDescriptor)kernel.World.DomainDescriptorManagerFactory.DomainDescriptorFactory.NewInstance(mainManager);
                    ((UbiBaseObject)this._domainDescriptor).Init(kernel.VelnefenContext.Cache, this);
                    Add(this._domainDescriptor);
                }
                else
                {
                    this._domainDescriptor = (IUbiDomainDescriptor)CloneForEdit(domainDescriptor);
                }
            }

            /// <summary>
            /// This constructor leaves _domainDescriptor null, so DomainDescriptor returns null
            /// until Update is called.
            /// </summary>
            public Builder(UbiMainManager mainManager) : base(mainManager)
            {
                this._mainManager = mainManager;
            }

            public IUbiDomainDescriptor DomainDescriptor
            {
                get
                {
                    return this._domainDescriptor;
                }
            }

            public UbiTransactable Submit(UbiErrorContainer errors)
            {
                // Hands the whole builder to the main manager; errors is passed through, and the
                // result is whatever ProcessObjectBuilder returns.
                return this._mainManager.ProcessObjectBuilder(this, errors, true);
            }

            /// <summary>
            /// Hides the base Update. It calls the base first, then replaces the edited descriptor
            /// with a new edit clone of the given one.
            /// </summary>
            public new void Update(IUbiDomainDescriptor domainDescriptor)
            {
                base.Update(domainDescriptor);
                this._domainDescriptor = (IUbiDomainDescriptor)CloneForEdit(domainDescriptor);
            }
        }

        /// <summary>
        /// Only creates instances; the property definitions used through Model() come from
        /// UbiDomainDescriptorModel.
        /// </summary>
        [Serializable]
        public sealed class Factory : UbiDomainDescriptorModel
        {
            internal Factory(UbiBaseWorld world) : base(world)
            {
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new UbiDomainDescriptorObject(this, mainMng);
            }
        }

        /// <summary>
        /// The cache is reset whatever transactionState is, after the base handling has run.
        /// </summary>
        protected internal override void AfterCommit(StateEnum transactionState)
        {
            base.AfterCommit(transactionState);
            ((UbiDomainDescriptorManager)this.MainManager.DomainDescriptorManager).ResetCache();
        }

        /// <summary>
        /// Compares with == against the other descriptor, not by Id, Name or options.
        /// </summary>
        public bool Equals(IUbiDomainDescriptor domainDescriptor)
        {
            return this == domainDescriptor;
        }

        /// <summary>
        /// Script values are returned as they are. Enumeration values are shown through the enum
        /// domain's localized label. Every other type uses the raw domain's EditFormat.
        /// </summary>
        public string EditFormat(object val)
        {
            if (UbiVariant.ConsiderAsScript(MainManager, val))
            {
                return (string)val;
            }

            if (this.DomainType == DomainTypeEnum.VariantEnumeration)
            {
                return ((Domain)DomainForRawValue).GetLocalizedLabel(val);
            }

            return DomainForRawValue.EditFormat(val);
        }

        /// <summary>
        /// Mirrors EditFormat: script text is returned unparsed, and everything else is parsed by
        /// the raw domain.
        /// </summary>
        public object EditParse(UbiPropertyContainer obj, string propertyName, string val, UbiErrorContainer errors)
        {
            if (UbiVariant.ConsiderAsScript(MainManager, val))
            {
                return val;
            }

            return DomainForRawValue.EditParse(obj, propertyName, val, errors);
        }

        /// <summary>
        /// The instance-level check is not locked; only building or looking up the shared domain in
        /// GetDomainForRawValue is.
        /// </summary>
        public UbiDomain DomainForRawValue
        {
            get
            {
                if (this._domainForRawValue == null)
                {
                    this._domainForRawValue = GetDomainForRawValue();
                }
                return this._domainForRawValue;
            }
        }

        private string GetDomainKeyForRawValue()
        {
            return BuildDomainKey(this.DomainType, this.OptionsAsDictionnary);
        }

        /// <summary>
        /// The key is the enum's ToString text, ':' and the re-serialized options. Because AsString
        /// is used instead of the raw Options text, entries with null values never affect the key.
        /// </summary>
        private static string BuildDomainKey(DomainTypeEnum domainType, OptionsDictionnary options)
        {
            return domainType.ToString() + ":" + options.AsString;
        }

        /// <summary>
        /// Shared by all instances and all main managers; nothing in this class removes entries, so
        /// each distinct key keeps its domain for the life of the process.
        /// </summary>
        private readonly static Dictionary<string, UbiDomain> _rawDomainsByKey = new Dictionary<string, UbiDomain>();
        internal static UbiDomain MakeDomainForRawValue(DomainTypeEnum domainType, string options)
        {
            return MakeDomainForRawValue(domainType, OptionsDictionnary.Parse(options));
        }
        internal static UbiDomain MakeDomainForRawValue(DomainTypeEnum domainType, OptionsDictionnary options)
        {
            // Alias names share values, so Integer, Integer32 and LONG all arrive as VariantInt32
            // and get an int-based integer domain.
            switch (domainType)
            {
                case DomainTypeEnum.VariantBoolean:
                    // Booleans use one of two shared domains; only IsNullable is read.
                    if (options.IsNullable)
                    {
                        return UbiBoolean.NullableDomain;
                    }
                    return UbiBoolean.DefaultDomain;
                case DomainTypeEnum.VariantDate:
                    // Dates ignore every option, including IsNullable.
                    return UbiDate.DefaultDomain;
                case DomainTypeEnum.VariantDecimal:
                    return UbiDecimal.Domain.Make(options.DecimalPrecision, options.DecimalScale, options.IsNullable, options.ScaleParameterName);
                case DomainTypeEnum.VariantInt16:
                    // The bounds are passed as long for all three integer widths; with no options
                    // they are long.MinValue and long.MaxValue - 1.
                    return UbiInteger.Domain.MakeDomain(typeof(short), options.IntegerMinValue, options.IntegerMaxValue, options.IsNullable);
                case DomainTypeEnum.VariantInt32:
                    return UbiInteger.Domain.MakeDomain(typeof(int), options.IntegerMinValue, options.IntegerMaxValue, options.IsNullable);
                case DomainTypeEnum.VariantInt64:
                    return UbiInteger.Domain.MakeDomain(typeof(long), options.IntegerMinValue, options.IntegerMaxValue, options.IsNullable);
                case DomainTypeEnum.VariantString:
                    // Strings always use CmpUpper comparison and no character constraint; only the
                    // length, password flag and nullability come from the options.
                    return UbiString.Domain.Make(options.StringMaxLength, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None, options.StringIsPassword, options.IsNullable);
                case DomainTypeEnum.VariantEnumeration:
                    // Domain is the nested type of UbiCSharpEnum brought in by the using static
                    // directive.
                    return Domain.MakeDomain(UbiReflect.GetType(options.EnumTypeName), options.IsNullable);
                default:
                    throw new UbiException("Invalid domain type : " + domainType.ToString());
            }
        }

        private UbiDomain GetDomainForRawValue()
        {
            // The lock covers both the lookup and MakeDomainForRawValue, so two threads asking for
            // the same key cannot both build and store a domain.
            lock (_rawDomainsByKey)
            {
                string key = this.GetDomainKeyForRawValue();
                if (_rawDomainsByKey.ContainsKey(key))
                {
                    return _rawDomainsByKey[key];
                }
                else
                {
                    UbiDomain result = MakeDomainForRawValue(this.DomainType, this.OptionsAsDictionnary);
                    _rawDomainsByKey[key] = result;
                    return result;
                }
            }
        }

        /// <summary>
        /// Stored as int. There are eight distinct values, and the extra names are aliases of them;
        /// for example, Montant and Numeric both equal VariantDecimal.
        /// </summary>
        [EnumSqlType(typeof(int), ResourceManagerHolder = typeof(UbiCoreStrings))]
        public enum DomainTypeEnum
        {
            VariantInt16 = 0,
            VariantInt32 = 1,
            VariantInt64 = 2,
            VariantDecimal = 3,
            VariantString = 4,
            VariantBoolean = 5,
            VariantDate = 6,
            VariantEnumeration = 7,
            Decimal = VariantDecimal,
            Numeric = VariantDecimal,
            Montant = VariantDecimal,
            Boolean = VariantBoolean,
            Date = VariantDate,
            Integer = VariantInt32,
            Integer64 = VariantInt64,
            Integer16 = VariantInt16,
            Integer32 = VariantInt32,
            String = VariantString,
            BOOLEAN = VariantBoolean,
            DATE = VariantDate,
            DECIMAL = VariantDecimal,
            LONG = VariantInt32,
            STRING = VariantString,
        }

    }
}
