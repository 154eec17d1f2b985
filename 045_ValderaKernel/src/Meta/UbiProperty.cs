/*
 * Describes one property of a kernel class and moves its value between object instances, SQL and
 * XML. Each property carries a domain, an optional column name, flags and an optional expression
 * string. The expression and any domain derived from it are parsed lazily by InitExpression, and
 * the reflected accessors are looked up lazily by InitMethods; both results are cached in fields.
 * Reads and writes first try reflected getters, setters and fields, then dispatch on the
 * instance's layer to a mapper, an accessor object or the instance itself. The SQL helpers expand
 * a Multicolumn property into its object domain's properties with prefixed column names, and
 * replace null with the dialect's index null value where a column cannot hold null.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Text;
using System.Xml;
using System.Web.UI.Design;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Security;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Xml;

namespace Valdera.Kernel.Meta {
    /// <summary>
    /// Describes a single property of a UbiClass: its domain, column mapping, flags, optional
    /// expression and the reflected accessors used to read and write it. It also implements
    /// IDataSourceFieldSchema, so data-source designers read type, nullability, key and length from
    /// the same metadata. Each instance adds itself to its declaring class in the constructor.
    /// </summary>
    [DebuggerDisplay("{_debuggerLabel}")]
    public class UbiProperty : UbiMetaObject, IDataSourceFieldSchema {
        /// <summary>
        /// Shared zero-length array, so callers can return it instead of allocating a new empty
        /// array each time.
        /// </summary>
        public static readonly UbiProperty[] EmptyArray = new UbiProperty[0];

        //
        // event delegates
        //
        public delegate void OnBeforeGetHandler(UbiTransactable instance);
        /// <summary>
        /// Handlers get the instance and the value being set, exactly as passed to
        /// RaiseOnBeforeSetEvent.
        /// </summary>
        public delegate void OnBeforeSetHandler(UbiTransactable instance, object newValue);
        public delegate void OnAfterSetHandler(UbiTransactable instance);
        public delegate void OnValidateHandler(UbiBaseObject velnefenInstanceToValidate, UbiErrorContainer errors);
        //
        // events
        //
        public event OnValidateHandler OnValidate;
        /// <summary>
        /// OnValidate is raised from ValidateRules, and the other three from RaiseOnBeforeGetEvent,
        /// RaiseOnBeforeSetEvent and RaiseOnAfterSetEvent; each raise does nothing when no handler
        /// is attached.
        /// </summary>
        public event OnBeforeGetHandler OnBeforeGet;
        public event OnBeforeSetHandler OnBeforeSet;
        public event OnAfterSetHandler OnAfterSet;

        /// <summary>
        /// Label shown by the debugger through DebuggerDisplay, e.g. Customer.Age for property Age
        /// on class Customer; it is the same text as FullName.
        /// </summary>
        private string _debuggerLabel {
            get {
                return DeclaringClass.Name + "." + Name;
            }
        }

        /// <summary>
        /// Indexes added through RegisterIndex, in the order they were added; exposed as
        /// IEnumerable so callers cannot add to the list directly.
        /// </summary>
        internal IEnumerable<UbiIndex> Indexes {
            get {
                return _indexes;
            }
        }

        /// <summary>
        /// Appends without a duplicate check, so an index registered twice is listed twice.
        /// </summary>
        internal void RegisterIndex(UbiIndex idx){
            _indexes.Add(idx);
        }

        /// <summary>
        /// True once any index has been registered here. This is separate from BelongsToIndex,
        /// which SetBelongsToIndex sets and which drives the null handling in _potentiallyNullable.
        /// </summary>
        internal bool IsIndexPart {
            get {
                return _indexes.Count > 0;
            }
        }

        /// <summary>
        /// Backing list for Indexes; the reference is fixed and only its contents change.
        /// </summary>
        private readonly List<UbiIndex> _indexes = new List<UbiIndex>();

        //------------------------------------------------------------
        public UbiPropertyThunk[] PropertyReferences { get; set; } = new UbiPropertyThunk[0];
        /// <summary>
        /// Properties whose index expression takes this property as an argument, filled by
        /// AddReferencingProperty during Verify. It starts as an empty array, so readers never see
        /// null.
        /// </summary>
        public UbiProperty[] ReferencingProperties { get; private set; } = new UbiProperty[0];

        //------------------------------------------------------------

        internal delegate object ValueGetterDelegate();

        /// <summary>
        /// Explicit column name, or null. ColumnName falls back to Name when this is null, but
        /// several members below read this raw field and so see the null.
        /// </summary>
        private string _columnName;
        private bool _isEnabled;
        private UbiDomain _domain;
        private UbiPropertyExpression _expression;
        private UbiIndex _simpleIndex;
        /// <summary>
        /// Reflected getter method or field found by InitMethods; the lookup keeps at most one of
        /// the pair. Either being non-null makes IsAlreadyInit true, and the Domain setter clears
        /// both so the lookup runs again.
        /// </summary>
        private MethodInfo _objectGetMethod;
        private FieldInfo _objectGetField;
        /// <summary>
        /// Setter method or field used by SetInstanceValue, filled by the same lookup in
        /// InitMethods.
        /// </summary>
        private MethodInfo _objectSetMethod;
        private FieldInfo _objectSetField;
        /// <summary>
        /// Targets for SetBuilderValue, used when instances are filled from SQL rows or XML.
        /// InitMethods copies them from the setter lookup, so they hold the same members as the
        /// pair above.
        /// </summary>
        private MethodInfo _builderSetMethod;
        private FieldInfo _builderSetField;
        //
        protected internal UbiProperty.DescriptorClass _descriptor;
        //
        private readonly UbiPropertyAccessors _accessors;

        /// <summary>
        /// Column position set through the internal ColumnIndex setter; the getter returns it after
        /// touching the factory's TableColumns.
        /// </summary>
        private int _columnIndex;
        //
        private object _defaultValue;
        /// <summary>
        /// Assigned through HistorizedObjectFactory, which also registers this property with that
        /// factory.
        /// </summary>
        private UbiHistorizedObject.Factory _historizedObjectFactory;
        //
        //------------------------------------------------------------
        //
        private UbiProperty(UbiClass clas, string name, string columnName, UbiDomain domain, Flags flags, string expressionStr) {
            // Every public constructor funnels into this one. The fields are filled first and
            // clas.AddProperty(this) runs last, so the class receives a fully initialised
            // property.
            DeclaringClass = clas;
            ClassName = clas.Name;
            _columnName = columnName;
            Name = name;
            // FixFlags returns the flags unchanged, so PropertyFlags holds exactly what the caller
            // passed.
            PropertyFlags = FixFlags(flags, domain);
            // A property with an expression starts disabled and a plain stored property starts
            // enabled; IsEnabled can change this only while the class is not frozen.
            _isEnabled = expressionStr == null;
            _domain = domain;
            // Keeps the column name when one was given, else the property name: name Age with
            // column AGE_YRS gives AGE_YRS, and with no column gives Age. SetOriginalName can
            // overwrite it later.
            OriginalName = columnName != null ? columnName : name;
            ExpressionStr = expressionStr;
            clas.AddProperty(this);
        }
        //
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, Flags flags)
            : this(clas, name, null, domain, flags, null) {
        }
        //
        public UbiProperty(UbiClass clas, string name, string columnName, UbiDomain domain, Flags flags)
            : this(clas, name, columnName, domain, flags, null) {
        }
        //
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, string expression)
            : this(clas, name, null, domain, Flags.None, expression) {
        }
        //
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, string expression, Flags flags)
            : this(clas, name, null, domain, flags, expression) {
        }
        // Flags given as their numeric value.
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, long flags) : this(clas, name, domain, (Flags)flags) { }
        /// <summary>
        /// Flags is backed by ulong, so the long is reinterpreted bit for bit: 0x21 gives Mandatory
        /// | Multicolumn, and a negative long sets the top bits.
        /// </summary>
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, string expression, long flags) : this(clas, name, domain, expression, (Flags)flags) { }
        //
        public UbiProperty(UbiClass clas, string name, string columnName, UbiDomain domain)
            : this(clas, name, columnName, domain, Flags.None, null) {
        }
        //
        public UbiProperty(UbiClass clas, string name, UbiDomain domain)
            : this(clas, name, null, domain) {
        }
        //
        public UbiProperty(UbiClass clas, string name, string columnName, UbiDomain domain, UbiPropertyMapper mapper)
            : this(clas, name, columnName, domain) {
            // With a mapper, RawDomain becomes the mapper's SQL domain, and Velnefen-layer reads
            // and writes call the mapper in GetInstanceValue and SetInstanceValue.
            Mapper = mapper;
        }
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, UbiPropertyMapper mapper)
            : this(clas, name, domain) {
            Mapper = mapper;
        }
        public UbiProperty(UbiClass clas, string name, string columnName, UbiDomain domain, UbiPropertyMapper mapper, Flags flags)
            : this(clas, name, columnName, domain, flags, null) {
            Mapper = mapper;
        }
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, UbiPropertyMapper mapper, Flags flags)
            : this(clas, name, domain, flags) {
            Mapper = mapper;
        }

        public UbiProperty(UbiClass clas, string name, string columnName, UbiDomain domain, UbiPropertyAccessors accessors)
            : this(clas, name, columnName, domain) {
            // Velnefen-layer reads use these accessors when no mapper is set, and Velnefen-layer
            // writes call them and then return without touching the instance's own store.
            _accessors = accessors;
        }
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, UbiPropertyAccessors accessors)
            : this(clas, name, domain) {
            _accessors = accessors;
        }
        public UbiProperty(UbiClass clas, string name, string columnName, UbiDomain domain, UbiPropertyAccessors accessors, Flags flags)
            : this(clas, name, columnName, domain, flags, null) {
            _accessors = accessors;
        }
        public UbiProperty(UbiClass clas, string name, UbiDomain domain, UbiPropertyAccessors accessors, Flags flags)
            : this(clas, name, domain, flags) {
            _accessors = accessors;
        }
        //
        //------------------------------------------------------------
        //
        public Type DataType {
            get {
                // Goes through Domain, which parses the expression first, so a computed property
                // whose domain comes from its expression still reports a type.
                return Domain.Type;
            }
        }
        //
        public bool Identity {
            get {
                // Always false: no property reports itself as an identity column to data-source
                // consumers.
                return false;
            }
        }
        //
        public bool IsUnique {
            get {
                // A property defined by an index expression takes the uniqueness of that index;
                // any other property is unique only when it is a primary-key member.
                // IndexExpression throws if the expression is not an index reference.
                if (IndexExpression != null) {
                    return IndexExpression.Index.IsUnique;
                }
                return PrimaryKey;                
            }
        }
        public int Length {
            get {
                // The schema length is the domain's edit maximum length.
                return EditMaxLength;
            }
        }
        public bool Nullable {
            get {
                // Primary-key members are never reported nullable, even when their domain allows
                // null.
                return Domain.IsNullable && !(PrimaryKey);
            }
        }
        private bool _potentiallyNullable {
            get {
                // Decides whether null can be written as it is. Primary-key members cannot hold
                // null. Index members cannot either when the world object exists and forbids nulls
                // in indexes. With no world object, index members stay nullable. When this is
                // false, FormatSqlValue and PutSqlValue write the dialect's index null value for
                // null, and GetSqlValue maps it back to null.
                if (PrimaryKey) {
                    return false;
                }
                if (BelongsToIndex) {
                    if (DeclaringClass.WorldObject != null && !DeclaringClass.WorldObject.AllowsNullInIndexes) {
                        return false;
                    }
                }
                return true;
            }
        }
        //
        public int Precision {
            get {
                // Precision and Scale come from a decimal domain; any other domain reports 0.
                if (_domain is UbiDecimal.Domain) {
                    return (_domain as UbiDecimal.Domain).Precision;
                }
                return 0;
            }
        }
        /// <summary>
        /// Set only by SetBelongsToIndex(true); the Flags.PrimaryKey bit in PropertyFlags does not
        /// set it.
        /// </summary>
        public bool PrimaryKey { get; private set; }

        public int Scale {
            get {
                if (_domain is UbiDecimal.Domain) {
                    return (_domain as UbiDecimal.Domain).Scale;
                }
                return 0;
            }
        }
        public string DisplayName {
            get {
                string displayName = null;
                // Walks from the declaring class up through ParentClass and returns the first
                // resource string found, so a subclass resource overrides a parent's. Classes
                // without a resource manager are skipped. If nothing is found, the plain property
                // name such as Age is returned.
                for (UbiClass clas = DeclaringClass; clas != null; clas = clas.ParentClass) {
                    ResourceManager resMan = clas.GetResourceManager();
                    if (resMan != null) {
                        displayName = resMan.GetString(clas.GetResourceName(Name));
                    }
                    if (displayName != null) {
                        return displayName;
                    }
                }
                return Name;
            }
        }
        public bool SkipCheckCollisions { get; set; }
        public UbiClass DeclaringClass { get; }
        public string ClassName { get; }
        public string Name { get; }
        public string ColumnName {
            get {
                // Falls back to Name when no column name was given; assigning null restores that
                // fallback.
                if (_columnName != null) {
                    return _columnName;
                }
                return Name;
            }
            set {
                _columnName = value;
            }
        }
        public Flags PropertyFlags { get; set; }
        public bool IsEnabled {
            get {
                return _isEnabled;
            }
            set {
                // Changing whether the property is enabled after the class is frozen fails this
                // assertion.
                UbiCore.Assert(!DeclaringClass.IsFrozen);
                _isEnabled = value;
            }
        }
        /// <summary>
        /// Set by SetIsResult. Result properties skip domain rule checks in ValidateRules and
        /// always get a reflected getter in InitMethods. They also do not count as third-party
        /// columns.
        /// </summary>
        public bool IsResult { get; private set; }

        // volatile property may be subject to "unpredictable" change
        public bool IsVolatile {
            get {
                // Volatile properties always get a reflected getter in InitMethods, and
                // SqlColumnCount gives them no column unless they are also Multicolumn.
                return (PropertyFlags & Flags.Volatile) != 0;
            }
        }
        //
        public bool IsCounter {
            get {
                // AppendSqlColumnValue writes Sequence-flagged properties as the literal 0 when
                // the dialect has no extra columns.
                return (PropertyFlags & Flags.Sequence) != 0;
            }
        }
        public bool IsFlatIndex {
            get {
                return (PropertyFlags & Flags.FlatIndex) != 0;
            }
        }
        //
        public bool IsVitalRelationship {
            get {
                return (PropertyFlags & Flags.Vital) != 0;
            }
        }
        //
        public bool IsMulticolumn {
            get {
                // A Multicolumn property stores its value, an object whose domain is a
                // UbiBaseObject.Factory, as the columns of that factory's properties. Verify
                // rejects the flag on any other domain.
                return (PropertyFlags & Flags.Multicolumn) != 0;
            }
        }
        //
        public bool IsMandatory {
            get {
                return (PropertyFlags & Flags.Mandatory) != 0;
            }
        }
        //
        public bool IsEditMandatory {
            get {
                return (PropertyFlags & Flags.EditMandatory) != 0;
            }
        }
        //
        public bool IsXmlElement {
            get {
                return (PropertyFlags & Flags.XmlElement) != 0;
            }
        }

        /// <summary>
        /// With this flag, WriteElementValue leaves an empty collection out of the XML, the same as
        /// a null value.
        /// </summary>
        internal bool CollectionCannotBeNull => (PropertyFlags & Flags.CollectionCannotBeNull) != 0;

        public bool IsSystem {
            get {
                return (PropertyFlags & Flags.System) != 0;
            }
        }
        public bool IsReadOnly {
            get {
                return (PropertyFlags & Flags.ReadOnly) != 0;
            }
        }
        public bool UsedByRelation { get; private set; }
        public UbiDomain Domain {
            get {
                // Parses the expression first, because a computed property created without a
                // domain takes its domain from the parsed expression.
                InitExpression();
                return _domain;
            }
            internal set {
                // Only a property without an expression may have its domain replaced. The cached
                // expression and getter are dropped so they are rebuilt for the new domain, and
                // Verify runs again to resolve thunks and check the Multicolumn rule.
                UbiCore.Assert(string.IsNullOrEmpty(ExpressionStr));
                _expression = null;
                _objectGetField = null;
                _objectGetMethod = null;
                _domain = value;
                Verify();
            }
        }
        public DescriptorClass Descriptor {
            get {
                // Created on first use. GetDescriptor can create it from a base descriptor
                // instead, and whichever runs first fixes which constructor was used.
                if (_descriptor == null) {
                    _descriptor = new DescriptorClass(this);
                }
                return _descriptor;
            }
        }

        internal string OriginalName {
            get;
            private set;
        }

        public void SetOriginalName(string val){
            OriginalName = val;
        }
        public string ExpressionStr { get; }
        public int OriginalJoinIndex { get; set; }
        public bool IsThirdPartyColumn {
            get {
                // A column counts as third-party unless it was marked as a replication extra or as
                // a result.
                return !IsReplicationExtra && !IsResult;
            }
        }
        public bool IsReplicationExtra { get;  private set; }
        public void SetReplicationExtra(){
            IsReplicationExtra = true;
        }
        public void SetIsResult(){
            IsResult = true;
        }
        public string FullName {
            get {
                return DeclaringClass.Name + "." + Name;
            }
        }
        public object DefaultValue {
            get {
                return _defaultValue;
            }
            set {
                _defaultValue = value;
            }
        }
        /// <summary>
        /// Set by SetBelongsToIndex. Together with the world's AllowsNullInIndexes, it decides
        /// _potentiallyNullable.
        /// </summary>
        public bool BelongsToIndex {
            get;
            private set;
        }
        //
        public bool ShouldBeLoadedOnDemand {
            get {
                return Domain.ShouldBeLoadedOnDemand;
            }
        }
        public bool BelongsToPrimaryKey {
            get {
                return PrimaryKey;
            }
        }
        //
        private UbiBaseObject.Factory GetBaseObjectFactory() {
            // Precondition: the declaring class must be a UbiBaseObject.Factory. Otherwise this
            // cast throws InvalidCastException in every SQL member that calls it.
            return (UbiBaseObject.Factory)DeclaringClass;
        }
        //
        public UbiIndex SimpleIndex {
            get {
                // Built lazily over this single property and named after it, e.g. AgeSimpleIndex
                // for Age; the same instance is returned on every later read.
                if(_simpleIndex == null) {
                    _simpleIndex = new UbiIndex(GetBaseObjectFactory(), Name + "SimpleIndex", new UbiProperty[] { this }, false);
                }
                return _simpleIndex;
            }
        }
        //
        public int ValueOffset { get; private set; }
        //
        public int InternalId {
            get {
                // Packs the class id into the upper bits and the value offset into the lower 16:
                // class 3 with offset 5 gives (3 << 16) + 5 = 196613. Ids stay distinct only while
                // offsets stay below 65536.
                return (DeclaringClass.InternalId << 16) + ValueOffset;
            }
        }
        //
        public int ColumnIndex {
            get {
                // assert that prefetch has been done
                object _objTmp = GetBaseObjectFactory().TableColumns;
                return (_columnIndex);
            }
            internal set {
                _columnIndex = value;
            }
        }
        //
        //------------------------------------------------------------
        //
        public virtual bool IsAlreadyInit() {
            // True once InitMethods has found a reflected getter. If InitMethods returned early
            // because no getter was needed, this stays false and the lookup runs again on the next
            // call, so a later call with a Memory-layer instance can still bind accessors.
            return _objectGetField != null || _objectGetMethod != null;
        }

        //------------------------------------------------------------
        //
     
        
        protected internal virtual void InitMethods(UbiClassInstance classIntance) {
            // Binds reflected accessors once per property, and the lock keeps concurrent first
            // reads from writing the accessor fields together. A getter is needed for
            // serializable-object and interface classes, for volatile or result properties, and
            // for Memory-layer instances. Setters are also sought in all of those cases except
            // volatile or result properties.
            lock (this) {
                //
                if (IsAlreadyInit()) {
                    return;
                }
                //
                Type clasType = DeclaringClass.Type;
                Type valueType = null;
                bool needGet = false;
                bool trySet = false;
                bool tryBuilderSet = false;
                //
                if (DeclaringClass is UbiSerializableObject.Factory) {
                    needGet = true;
                    trySet = true;
                }
                //
                if (BelongsToInterface()) {
                    needGet = true;
                    trySet = true;
                }
                //
                if (IsVolatile || IsResult) {
                    needGet = true;
                }
                //
                UbiBaseObject baseObj = classIntance as UbiBaseObject;
                // A Memory-layer instance needs reflected access in both directions, including the
                // builder setter that SetBuilderValue uses.
                if (baseObj != null && baseObj.Layer == UbiBaseObject.LayerEnum.Memory) {
                    needGet = true;
                    trySet = true;
                    valueType = clasType; // not a property of the base class
                    tryBuilderSet = true;
                }
                //
                if (!needGet) {
                    // Nothing needs binding, so GetInstanceValue and SetInstanceValue fall through
                    // to their layer-based paths.
                    return;
                }
                //
                string capitalizedName = UbiString.Capitalize(Name);
                //
                BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
#pragma warning disable CS0618 // Type or member is obsolete
                // The getter is looked up in this order, among static and non-public members too:
                // get_Age, then IsAge, then a plain getAge (logged as a warning and not tried for
                // a property called Type), then a field Age, where Age is the capitalized name.
                _objectGetMethod = UbiReflect.LookupMethod(clasType, "get_" + capitalizedName, UbiReflect.EmptyTypeArray, flags);
#pragma warning restore CS0618 // Type or member is obsolete
                if (_objectGetMethod == null) {
#pragma warning disable CS0618 // Type or member is obsolete
                    _objectGetMethod = UbiReflect.LookupMethod(clasType, "Is" + capitalizedName, UbiReflect.EmptyTypeArray, flags);
#pragma warning restore CS0618 // Type or member is obsolete
                }
                // On n'a pas de méthode GetName, il faut chercher la méthode getName
                // Cela arrive sur les Data
                if (_objectGetMethod == null && !capitalizedName.Equals("Type")) {
#pragma warning disable CS0618 // Type or member is obsolete
                    _objectGetMethod = UbiReflect.LookupMethod(clasType, "get" + capitalizedName, UbiReflect.EmptyTypeArray, flags);
#pragma warning restore CS0618 // Type or member is obsolete
                    if (_objectGetMethod != null) {
                        UbiLog.Warning("bad get Access", "bad get access for property:" + capitalizedName + " on class " + clasType.FullName);
                    }
                }
                //
                Type returnType;
                if (_objectGetMethod != null) {
                    returnType = _objectGetMethod.ReturnType;
                }
                else {
                    _objectGetField = UbiReflect.LookupField(clasType, capitalizedName);
                    if (_objectGetField != null) {
                        returnType = _objectGetField.FieldType;
                    }
                    else {
                        // When reflected access was required and nothing matches, initialisation
                        // fails and the message carries the property's full name.
                        throw new UbiException("no 'get' method for " + FullName);
                    }
                }
                //
                if (trySet && !(_domain is UbiCollection.Domain) | tryBuilderSet) {
                    //
                    _objectSetMethod = UbiReflect.LookupMethod(clasType, "set_" + capitalizedName, new Type[] { returnType }, flags);
                    // The enclosing condition reads as trySet && (!(collection domain) |
                    // tryBuilderSet), because | binds tighter than &&. Setters are therefore
                    // sought for non-collection domains, and for collections only with a
                    // Memory-layer instance. The setter must take the getter's return type, and
                    // the builder setter reuses whatever was found.
                    _builderSetMethod = _objectSetMethod;
                    //
                    if (!IsReadOnly && _objectSetMethod == null) {
                        //
                        _objectSetField = UbiReflect.LookupField(clasType, capitalizedName);
                        // Read-only properties skip this field fallback. A missing setter is fatal
                        // except on interfaces, where the warnings below report the mismatch
                        // instead.
                        _builderSetField = _objectSetField;
                        if (_objectSetField == null && !BelongsToInterface()) {
                            throw new UbiException("no 'set' method for " + FullName);
                        }
                    }
                }
                //
                // pour une property d'une interface qui n'a pas de domaine collection
                // on signale un warning si la property est ReadOnly et qu'il reste des méthodes d'accès
                // ou si la property n'est pas Readonly et que les méthodes d'accès ont été supprimées.
                //
                if (BelongsToInterface() && !((_domain is UbiCollection.Domain))) {
                    // Checks that the ReadOnly flag of an interface property agrees with the
                    // setters found. For non-collection interface properties trySet is true, so
                    // the set lookups above have run.
                    bool propIsReadonly = ((PropertyFlags & Flags.ReadOnly) != 0);
                    bool propHasNoAccess = (_objectSetField == null && _objectSetMethod == null);
                    if (propIsReadonly && !propHasNoAccess) {
                        UbiLog.Warning("property error", "property " + FullName + " should not be marked readonly");
                        return;
                    }
                    else if (!propIsReadonly && propHasNoAccess) {
                        UbiLog.Warning("property error", "property " + FullName + " should be marked readonly");
                    }
                }
            }
        }
        //
        //------------------------------------------------------------
        //
        private void InitExpression() {
            // Parses ExpressionStr on first use with the declaring class's compiler and caches the
            // result. A property without an expression gets a wrapper with no subexpression, so
            // Expression is never null afterwards.
            if (_expression == null) {
                if (ExpressionStr != null) {
                    UbiExpression subExpression = DeclaringClass.ExpressionCompiler.ParseTerm(null, ExpressionStr);
                    UbiIndexExpression indexExpr = subExpression as UbiIndexExpression;
                    if (indexExpr != null) {
                        foreach (UbiExpression arg in indexExpr.Args) {
                            UbiPropertyExpression propExpr = arg as UbiPropertyExpression;
                            if (propExpr != null) {
                                UbiProperty prop = propExpr.Property;
                                // Each property passed as an index argument is marked
                                // UsedByRelation, the same mark that SetBelongsToIndex puts on
                                // index members.
                                prop.UsedByRelation = true;
                            }
                        }
                        //
                        // special case for parent relation
                        //
                        if (_domain != null) {
                            // When the property holds a single object but the index lookup yields
                            // a collection, the index expression is told to return the first
                            // element instead of the whole collection.
                            if (_domain is UbiBaseObject.Factory) {
                                if (subExpression.Domain is UbiCollection.Domain) {
                                    indexExpr.ExtractFirstElementFromCollection = true;
                                }
                            }
                        }
                    }
                    _expression = new UbiPropertyExpression(this, subExpression);
                    if (_domain == null) {
                        // A computed property declared without a domain takes the expression's
                        // domain, which is why Domain and DataType parse first.
                        _domain = subExpression.Domain;
                    }
                }
                else {
                    _expression = new UbiPropertyExpression(this, null);
                }
            }
        }
        public UbiPropertyExpression Expression {
            get {
                InitExpression();
                return _expression;
            }
        }
        //
        //------------------------------------------------------------
        //
        public object EvaluateExpression(UbiTransactable obj) {
            // Public entry point: opens a lazy-scope context for this one evaluation and disposes
            // it when done. Internal callers that already hold a context use the overload below.
            using (var scope = SbfContext.FromLazyScopeEvaluator()) {
                return this.EvaluateExpression(scope, obj);
            }
        }

        internal object EvaluateExpression(SbfContext context, UbiTransactable obj) {
            return Expression.GetValue(context, obj);
        }
        //
        //------------------------------------------------------------
        //
        public String JavaFieldName() {
            // Field name for generated code: property Age gives _Age.
            return "_" + Name;
        }
        //
        //------------------------------------------------------------
        //
        public String JavaPrefixed(String prefix) {
            // Prefix m with property Age gives mAge.
            return prefix + Name;
        }
        //
        //------------------------------------------------------------
        //
        public String JavaShortTypeName() {
            // Reads the stored domain directly, so unlike Domain this does not parse the
            // expression first.
            return _domain.ShortTypeName;
        }
        //
        //------------------------------------------------------------
        //
        
        internal static String[] GetNames(UbiProperty[] props) {
            // Names come out in the same order as the input; an empty array gives an empty result.
            String[] result = new String[props.Length];
            for (int i = 0; i < props.Length; i++) {
                result[i] = props[i].Name;
            }
            return result;
        }
        //
        //------------------------------------------------------------
        //
        public int EditMaxLength {
            get {
                // Read from the stored domain without parsing the expression.
                return _domain.EditMaxLength;
            }
        }

        public UbiDomain RawDomain {
            get {
                // The domain used for SQL: the mapper's SQL domain when a mapper is set, otherwise
                // the property's own domain. Column types, nullability, parameters and value
                // formatting all go through it.
                if(Mapper != null) {
                    return Mapper.SqlDomain;
                }
                return Domain;
            }
        }

        public UbiPropertyMapper Mapper { get; }

        //
        //------------------------------------------------------------
        //
        private void AppendSqlCreateString(SbfSqlDialect dialect, UbiCache cache, StringBuilder sbuf, string prefix) {
            // Writes column definitions for CREATE TABLE. A Multicolumn property writes one
            // comma-separated definition per property of its object domain, each prefixed with
            // this property's SQL name, and recurses for nested Multicolumn properties. When the
            // dialect keeps names as they are, Address with City and Zip gives Address_City and
            // Address_Zip.
            string sqlName = GetSqlName(dialect, null, prefix);            
            if (IsMulticolumn) {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)_domain;
                UbiProperty[] props = factory.Properties;
                for (int i = 0; i < props.Length; i++) {
                    if (i > 0) {
                        sbuf.Append(", ");
                    }
                    props[i].AppendSqlCreateString(dialect, cache, sbuf, sqlName);
                }
            }
            else {
                // A single column gets its bracketed name, the SQL type from RawDomain, and NOT
                // NULL when SqlColumnIsNullable is false.
                sbuf.Append(dialect.BracketName(sqlName));
                sbuf.Append(" ");
                sbuf.Append(GetSqlTypeString(dialect));
                if (!SqlColumnIsNullable) {
                    sbuf.Append(" " + SbfSqlDialect.SqlNotNull);
                }
            }
        }
        //
        internal void AppendSqlCreateString(SbfSqlDialect dialect, UbiCache cache, StringBuilder sbuf) {
            AppendSqlCreateString(dialect, cache, sbuf, null);
        }
        //
        private void AppendSqlColumnName(SbfSqlDialect dialect, string tablePrefix, string prefix, bool forOrderBy, StringBuilder sbuf) {
            // Column list for SELECT or ORDER BY. The table alias is applied once to this
            // property's name, and that prefixed name becomes the prefix for the sub-columns. That
            // is why children get a null table prefix: t.Address with City becomes t.Address_City.
            string sqlName = GetSqlName(dialect, tablePrefix, prefix);
            if (IsMulticolumn) {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)_domain;
                UbiProperty[] props = factory.Properties;
                for (int i = 0; i < props.Length; i++) {
                    if (i > 0) {
                        sbuf.Append(", ");
                    }
                    props[i].AppendSqlColumnName(dialect, null, sqlName, forOrderBy, sbuf);
                }
            }
            else {
                sbuf.Append(dialect.BracketName(sqlName));
            }
        }
        //
        internal void AppendSqlColumnName(SbfSqlDialect dialect, string tablePrefix, bool forOrderBy, StringBuilder sbuf) {
            AppendSqlColumnName(dialect, tablePrefix, null, forOrderBy, sbuf);
        }
        //
        //------------------------------------------------------------
        //
        internal void AppendSqlColumnValue(SbfContext context, SbfSqlDialect dialect, UbiClassInstance obj, StringBuilder sbuf) {
            // Writes literal values, or a parameter placeholder, in column order. For Multicolumn,
            // the object value is read once and each sub-property writes its own value from it,
            // with commas between them.
            if (IsMulticolumn) {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)_domain;
                UbiBaseObject baseObj = (UbiBaseObject)GetInstanceValue(obj);
                UbiProperty[] props = factory.Properties;
                for (int i = 0; i < props.Length; i++) {
                    if (i > 0) {
                        sbuf.Append(", ");
                    }
                    props[i].AppendSqlColumnValue(context, dialect, baseObj, sbuf);
                }
            }
            else {
                //
                // c'est pour gérer les null dans les relations
                // une relation null est stocké avec mappée sous null
                // si la mapping est un objet, on est données une instance null
                // qui correspond a l'objet null.
                //
                if (obj == null) {
                    // A null instance yields a parameter placeholder numbered by ValueOffset
                    // instead of a literal.
                    sbuf.Append(GetSqlParameterString(dialect, UbiSqlConnection.ParameterUsageEnum.Set));
                }
                else {
                    object val;
                    UbiBaseObject baseObj = obj as UbiBaseObject;
                    // Velnefen-layer objects are read through their own property store. Any other
                    // instance goes through GetInstanceValue and its reflected accessors.
                    if (baseObj != null && baseObj.Layer == UbiBaseObject.LayerEnum.Velnefen) {
                        val = baseObj.GetPropertyValue(this);
                    }
                    else {
                        val = GetInstanceValue(obj);
                    }
                    // Counters are written as the literal 0 when the dialect has no extra columns.
                    // Otherwise the value is formatted, with null replaced by the index null value
                    // where _potentiallyNullable is false.
                    string strValue = IsCounter && !dialect.HasExtraColumns() ? "0" : FormatSqlValue(dialect, val);
                    sbuf.Append(strValue);
                }
            }
        }
        //
        private string GetFirstSqlColumnName(SbfSqlDialect dialect, string prefix) {
            // Returns the first physical column. For Multicolumn it descends into the first
            // sub-property, recursively, so Address with first sub-property City yields
            // Address_City. The object domain must have at least one property, or props[0] throws.
            string sqlName = GetSqlName(dialect, null, prefix);
            if (IsMulticolumn) {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)_domain;
                UbiProperty[] props = factory.Properties;
                return props[0].GetFirstSqlColumnName(dialect, sqlName);
            }
            else {
                return sqlName;
            }
        }
        //
        internal string GetFirstSqlColumnName(SbfSqlDialect dialect) {
            return GetFirstSqlColumnName(dialect, null);
        }
        //
        //------------------------------------------------------------
        //
        private void AppendSqlColumnAssignment(SbfQueryContext queryContext, SbfSqlDialect dialect, UbiBaseObject velnefenInstance, string sep, StringBuilder sbuf, string prefix, bool forTest) {
            // Builds name = value pairs for an UPDATE SET list or a WHERE test, joined with the
            // caller's separator such as ", " or " AND ". Multicolumn properties recurse with this
            // property's SQL name as prefix. A non-null instance must be in the Velnefen layer,
            // and its values are read through the query context.
            if (velnefenInstance != null) {
                velnefenInstance.AssertVelnefenLayer();
            }
            string sqlName = GetSqlName(dialect, null, prefix);
            if (IsMulticolumn) {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)_domain;
                UbiProperty[] props = factory.Properties;
                for (int i = 0; i < props.Length; i++) {
                    if (i > 0) {
                        sbuf.Append(sep);
                    }
                    props[i].AppendSqlColumnAssignment(queryContext, dialect, velnefenInstance, sep, sbuf, sqlName, forTest);
                }
            }
            else {

                sbuf.Append(dialect.BracketName(sqlName));
                sbuf.Append(" = ");
                // Without an instance a parameter placeholder is written: forTest picks the
                // Compare usage, otherwise the Set usage.
                if (velnefenInstance == null) {
                    sbuf.Append(GetSqlParameterString(dialect, forTest ? UbiSqlConnection.ParameterUsageEnum.Compare : UbiSqlConnection.ParameterUsageEnum.Set));
                }
                else {
                    sbuf.Append(FormatSqlValue(dialect, velnefenInstance.GetPropertyValue(queryContext.Context, this)));
                }
            }
       }
        //
        internal void AppendSqlColumnAssignment(SbfQueryContext queryContext, SbfSqlDialect dialect, UbiBaseObject velnefenInstance, string sep, StringBuilder sbuf, bool forTest) {
            AppendSqlColumnAssignment(queryContext, dialect, velnefenInstance, sep, sbuf, null, forTest);

        }
        //
        //------------------------------------------------------------
        //
        internal bool SqlColumnIsNullable {
            get {
                // il est nullable si il n'a pas de valeur par défaut
                if (_defaultValue != null) {
                    return false;
                }
                // Primary-key and mandatory columns are NOT NULL as well. Otherwise RawDomain
                // decides, so a mapper's SQL domain can differ here from the property's own
                // domain.
                if (BelongsToPrimaryKey) {
                    return false;
                }
                if(IsMandatory) {
                    return false;
                }
                return RawDomain.IsNullable;
            }
        }
        //
        //------------------------------------------------------------
        //
        internal int SqlColumnCount {
            get {
                // Counts physical columns. Multicolumn sums its sub-properties recursively, a
                // volatile property has none, and any other property has one. City (1) plus a
                // two-column Multicolumn Geo (2) plus a volatile Label (0) gives 3. The
                // Multicolumn test comes first, so a volatile Multicolumn still counts its
                // sub-columns.
                if (IsMulticolumn) {
                    UbiBaseObject.Factory factory = (UbiBaseObject.Factory)_domain;
                    UbiProperty[] props = factory.Properties;
                    int n = 0;
                    for (int i = 0; i < props.Length; i++) {
                        n += props[i].SqlColumnCount;
                    }
                    return n;
                }
                if (IsVolatile) {
                    return 0;
                }
                return 1;
            }
        }
        //
        //------------------------------------------------------------
        //
        public string FormatSqlValue(SbfSqlDialect dialect, object val) {
            UbiDomain domain = RawDomain;
            // A null value, as the dialect defines null, is replaced by the domain's index null
            // value for columns that cannot hold null, and then the domain formats the value.
            if(dialect.IsNullValue(val) && !_potentiallyNullable) {
                val = domain.GetIndexNullValue(dialect);
            }
            return domain.FormatSqlValue(dialect, val);
        }
        //
        //------------------------------------------------------------
        //
        public void PutSqlValue(SbfSqlDialect dialect, object val, IDbCommand preparedCommand, int colIndex) {
            try {
                // Binds the value to the prepared command's parameters, starting at colIndex. For
                // Multicolumn, val is the object value. Each sub-property's value is read from it
                // and written at a running index advanced by that sub-property's column count:
                // starting at 4 with counts 1, 2 and 1, the sub-properties use 4, 5 and 7.
                if (IsMulticolumn) {
                    UbiBaseObject.Factory factory = (UbiBaseObject.Factory)_domain;
                    UbiProperty[] props = factory.Properties;
                    int tmpColIndex = colIndex;
                    for (int i = 0; i < props.Length; i++) {
                        UbiProperty prop = props[i];
                        object tmpVal = prop.GetInstanceValue((UbiClassInstance)val);
                        prop.PutSqlValue(dialect, tmpVal, preparedCommand, tmpColIndex);
                        tmpColIndex += prop.SqlColumnCount;
                    }
                }
                else {
                    // Only a real null is replaced here, and the property's own domain supplies
                    // the index null value rather than RawDomain.
                    if(val == null && !_potentiallyNullable) {
                        val = _domain.GetIndexNullValue(dialect);
                    }
                    IDbDataParameter preparedParam = (IDbDataParameter)preparedCommand.Parameters[colIndex];
#pragma warning disable CS0618 // Type or member is obsolete
                    // Enum values reach the parameter in the SQL form given by
                    // UbiCSharpEnum.Domain.GetSqlValue.
                    if (val != null && val.GetType().IsEnum) {
                        val = UbiCSharpEnum.Domain.GetSqlValue((Enum)val);
                    }
#pragma warning restore CS0618 // Type or member is obsolete
                    // Fix for soft-schema mapping (and any other mapping too)
                    // Domain.DefaultValue is not use in absence of mapper,
                    // but in the case of an enum we can use the DefaultValue in special case of insert or update
                    // thus the procedure can be called without passing the enum parameter
                    if (val == null && (_domain is UbiCSharpEnum.Domain) && _domain.DefaultValue != null) {
                        val = UbiCSharpEnum.Domain.GetSqlValue((Enum)_domain.DefaultValue);
                    }
                    // The parameter at colIndex must already exist, for example from
                    // CreateSqlParameter, or the index lookup or the cast fails.
                    _domain.PutSqlValue(dialect, val, preparedParam);
                }
            }
            catch (Exception exn) {
                // Any failure, including one from a sub-property, is wrapped with the value and
                // this property's full name, so nested Multicolumn failures carry one wrapped
                // message per level.
                throw new UbiException(exn, "Cannot put " + (val != null ? val.ToString() : null) + " into SQL column " + FullName);
            }
        }
        //
        //------------------------------------------------------------
        //
        public string GetSqlTypeString(SbfSqlDialect dialect) {
            return RawDomain.GetSqlTypeString(dialect);
        }
        //
        //------------------------------------------------------------
        //
        internal object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex) {
            // Reverse of PutSqlValue: reads from the result set starting at colIndex. Multicolumn
            // builds a new instance of the object domain and fills each sub-property through
            // SetBuilderValue, advancing the column index by each sub-property's column count.
            try {
                if (IsMulticolumn) {
                    UbiBaseObject.Factory factory = (UbiBaseObject.Factory)_domain;
                    UbiProperty[] props = factory.Properties;
                    UbiBaseObject result = (UbiBaseObject)factory.NewInstance();
                    int i = colIndex;
                    for (int k = 0; k < props.Length; k++) {
                        UbiProperty prop = props[k];
                        object val = prop.GetSqlValue(cache, dialect, rs, i);
                        i += prop.SqlColumnCount;
                        prop.SetBuilderValue(result, val);
                    }
                    return result;
                }
                else {
                    UbiDomain dom = RawDomain;
                    var ret = dom.GetSqlValue(cache, dialect, rs, colIndex);
                    if (!_potentiallyNullable // index members can't be null
                        ) {
                        // For columns that cannot hold null, a stored index null value stands for
                        // null and is turned back into null. String domains are the exception, and
                        // their values are returned as read.
                        object indexNullValue = dom.GetIndexNullValue(dialect);
                        if (indexNullValue != null && indexNullValue.Equals(ret)) {
                            if (!(dom is UbiString.Domain)) { // strings are always null allowed
                                return null;
                            }
                        }
                    }
                    return ret;
                }
            }
            catch (Exception exn) {
                throw new UbiException(exn, "Cannot read SQL column: " + FullName);
            }
        }
        //
        //------------------------------------------------------------
        //
        private string GetSqlParameterString(SbfSqlDialect dialect, UbiSqlConnection.ParameterUsageEnum usage) {
            // Parameter names come from ValueOffset, so SetValueOffset must have run before any
            // SQL text or parameter is built for this property.
            return dialect.GetParameterString(ValueOffset, RawDomain.SqlDomain, usage);
        }
        //
        //------------------------------------------------------------
        //
        public void CreateSqlParameter(SbfSqlDialect dialect, IDbCommand command) {
            // Creates a parameter named by GetSqlParameterString with the Define usage, lets
            // RawDomain fill its type details, and adds it to the command.
            IDbDataParameter param = command.CreateParameter();
            param.ParameterName = GetSqlParameterString(dialect, UbiSqlConnection.ParameterUsageEnum.Define);
            // Takes the raw column field, so SourceColumn is null when only a property name was
            // given.
            param.SourceColumn = _columnName;
            RawDomain.FillDbParameter(dialect, param);
            command.Parameters.Add(param);
        }
        //
        //------------------------------------------------------------
        //
        public void ValidateRules(SbfContext context, UbiBaseObject instance, UbiErrorContainer errors) {
            // Result properties skip domain rules. The value is passed as a delegate, so the
            // domain reads it from the instance's Velnefen context only when a rule needs it.
            // OnValidate handlers run afterwards in either case and add to the same error
            // container.
            if (!IsResult) {
                Domain.ValidateRules(instance, Name, delegate () { return instance.VelnefenContext.GetPropertyValue(context, this); }, errors);
            }
            if (OnValidate != null) {
                OnValidate(instance, errors);
            }
        }
        //
        //------------------------------------------------------------
        //
        internal UbiIndexExpression IndexExpression {
            get {
                // Only properties with an expression have an index expression. That expression
                // must parse to an index reference; any other kind throws rather than returning
                // null.
                if (ExpressionStr == null) {
                    return null;
                }
                UbiPropertyExpression propExpr = Expression;
                if (propExpr == null) {
                    throw new UbiException("bad expression type: " + Expression.GetType().FullName);
                }
                UbiIndexExpression indexExpr = propExpr.SubExpression as UbiIndexExpression;
                if (indexExpr == null) {
                    throw new UbiException("bad subexpression type: " + Expression.GetType().FullName);
                }
                return indexExpr;
            }
        }
        //
        //------------------------------------------------------------
        //
        public bool MatchesError(string name) {            
            // A name matches by this property's own name, or by the name of any non-key property
            // passed as an argument of its index expression. That lets an error on DeptCode be
            // shown against a relation built from DeptCode. Once the name check fails, a property
            // whose expression is not an index reference throws from IndexExpression.
            if (Name.Equals(name)) {
                return true;
            }
            UbiIndexExpression indexExpr = IndexExpression;
            if (indexExpr != null) {
                foreach (UbiExpression arg in indexExpr.Args) {
                    UbiPropertyExpression propExpr = arg as UbiPropertyExpression;
                    if (propExpr != null) {
                        UbiProperty prop = propExpr.Property;
                        if (!prop.PrimaryKey && prop.Name.Equals(name)) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        //
        //------------------------------------------------------------
        //
        public string GetJoinCondition(UbiBaseObject.Factory parentFactory, string parentVar, UbiBaseObject.Factory childFactory, string childVar) {
            // Properties without an expression have no join and get null.
            UbiIndexExpression idxExpr = IndexExpression;
            if (idxExpr == null)
                return null;
            // A missing alias on either side defaults to that factory's table name.
            if (parentVar == null) {
                parentVar = parentFactory.TableName;
            }
            if (childVar == null) {
                childVar = childFactory.TableName;
            }
            string cond = null;
            UbiProperty[] targetProps = idxExpr.Index.Properties;
            UbiExpression[] sourceExprs = idxExpr.Args;

            // Pairs the i-th argument of the index expression with the i-th property of the target
            // index. Arguments that are not property references are skipped but keep their
            // position. With aliases p and c, and arguments DeptId and Site matched to Id and
            // Site, the result is p.DeptId = c.Id AND p.Site = c.Site. If no argument is a
            // property, the result is null.
            for ( int i = 0 ; i < sourceExprs.Length ; i++) {
                UbiPropertyExpression sourceExpr = sourceExprs[i] as UbiPropertyExpression;
                if(sourceExpr != null ) {
                    UbiProperty sourceProp = sourceExpr.Property;
                    UbiProperty targetProp = targetProps[i];
                    // Uses ColumnName as it stands, without the dialect name mapping or bracketing
                    // that the Append methods apply.
                    string tmp = parentVar + "." + sourceProp.ColumnName + " = " + childVar + "." +  targetProp.ColumnName;
                    cond = cond == null ? tmp : cond + " AND " + tmp;
                }
            }
            return cond;
        }
        //
        //------------------------------------------------------------
        //
        public virtual object GetInstanceValue(UbiClassInstance instance) {
            // Opens and disposes a lazy-scope context around one read.
            using (var scope = SbfContext.FromLazyScopeEvaluator()) {
                return this.GetInstanceValue(scope, instance);
            }
        }

        internal object GetInstanceValue(SbfContext context, UbiClassInstance instance)
        {
            // Tries, in order, the reflected getter, the reflected field, then the instance's
            // layer. Velnefen reads prefer the mapper, then the accessors, then the instance's own
            // store; Azure and Proxy instances read from their own store. Anything else, including
            // a non-UbiBaseObject instance with no reflected getter, is an internal error.
            InitMethods(instance);
            if (_objectGetMethod != null) {                
                return UbiReflect.EvalMethod(instance, _objectGetMethod, UbiArray.Empty);
            }
            if (_objectGetField != null) {
                return UbiReflect.EvalField(instance, _objectGetField);
            }
            UbiBaseObject baseObj = instance as UbiBaseObject;
            if (baseObj != null) {
                // An interface property with no reflected getter cannot be read through the layers
                // and throws here.
                if(BelongsToInterface()) {
                    throw new UbiException("cannot use interface property index to assign value: property=" + FullName);
                }
                if (baseObj.Layer == UbiBaseObject.LayerEnum.Velnefen) {
                    if(Mapper != null) {
                        return Mapper.GetPropertyValue(baseObj, this);
                    }
                    if (_accessors != null)
                    {
                        return _accessors.GetPropertyValue(baseObj, this);
                    }
                    return baseObj.GetPropertyValue(context, this);
                }
                if (baseObj.Layer == UbiBaseObject.LayerEnum.Azure) {
                    return baseObj.GetPropertyValue(context, this);
                }
                if (baseObj.Layer == UbiBaseObject.LayerEnum.Proxy){
                    return baseObj.GetPropertyValue(context, this);
                }
            }
            throw UbiCore.InternalError("cannot get instance value: " + FullName);
        }
        //
        //------------------------------------------------------------
        //
        protected internal void SetBuilderValue(UbiBaseObject baseObj, object val) {
            // Used while building instances from SQL rows or XML. Only the reflected builder
            // setter or field is tried, with no layer fallback, so the instance type must expose
            // one; the value is passed without domain conversion.
            InitMethods(baseObj);
            if (_builderSetMethod != null) {
                UbiReflect.EvalMethod(baseObj, _builderSetMethod, new object[] { val });
                return;
            }
            if (_builderSetField != null) {
                UbiReflect.AssignField(baseObj, _builderSetField, val);
                return;
            }
            throw UbiCore.InternalError("cannot init instance value: " + FullName);
        }
        //
        //------------------------------------------------------------
        //
        public virtual void SetInstanceValue(UbiClassInstance instance, object val) {
            InitMethods(instance);
            // The reflected setter receives the value converted by Domain.ConvertToNativeType,
            // while a reflected field receives the value unconverted.
            if (_objectSetMethod != null) {
                UbiReflect.EvalMethod(instance, _objectSetMethod, new object[] { Domain.ConvertToNativeType(val) });
                return;
            }
            if (_objectSetField != null) {
                UbiReflect.AssignField(instance, _objectSetField, val);
                return;
            }
            // Without reflected setters, Velnefen and Proxy instances store the value themselves;
            // for Velnefen the mapper and accessors are called when they are set.
            UbiBaseObject baseObj = instance as UbiBaseObject;
            if(baseObj != null) {
                if (BelongsToInterface()) {
                    throw new UbiException("cannot use interface property index to assign value: property=" + FullName);
                }
                if (baseObj.Layer == UbiBaseObject.LayerEnum.Velnefen) {
                    if (Mapper != null) {
                        Mapper.SetPropertyValue(baseObj, this, val);
                    }
                    if (_accessors != null) {
                        _accessors.SetPropertyValue(baseObj, this, val);
                        return;
                    }
                    baseObj.SetPropertyValue(this, val);
                    return;
                }
                if (baseObj.Layer == UbiBaseObject.LayerEnum.Proxy){
                    baseObj.SetPropertyValue(this, val);
                    return;
                }
            }
            // A collection-domain property with no way to assign it is left as it is, and
            // SetXmlValue fills such collections in place. Any other case that reaches this point
            // is an internal error.
            if (!(Domain is UbiCollection.Domain)) {
                throw UbiCore.InternalError("cannot set instance value: " + FullName);
            }
        }
        //
        //------------------------------------------------------------
        //
        public void WriteElementValue(XmlElement elt, UbiClassInstance instance) {
            try {
                // Computed properties are never written to XML, and neither are null values.
                if (ExpressionStr != null) {
                    return;
                }
                object val = GetInstanceValue(instance);
                if (val == null) {
                    return;
                }
                string tagName = Name;
                if (_columnName != null) {
                    tagName = _columnName;
                }
                // For an abstract domain, the concrete domain comes from the value's own factory.
                // A child element named after the property wraps the value, which is written under
                // that factory's name. Only UbiBaseObject and UbiSerializableObject values have
                // such a factory, and any other type throws.
                if (_domain.IsAbstract && val != null) {
                    XmlElement propElt = elt.OwnerDocument.CreateElement(tagName);
                    elt.AppendChild(propElt);
                    UbiDomain valDomain;
                    UbiBaseObject baseObj = val as UbiBaseObject;
                    if (baseObj != null) {
                        valDomain = baseObj.GetFactory();
                    }
                    else {
                        UbiSerializableObject serObj = val as UbiSerializableObject;
                        if (serObj != null) {
                            valDomain = serObj.GetFactory();
                        }
                        else {
                            throw new UbiException("bad abstract domain for: " + val.GetType().FullName);
                        }
                    }
                    valDomain.WriteXmlValue(propElt, valDomain.Name, val, IsXmlElement);
                }
                else {
                    // An empty collection flagged CollectionCannotBeNull is left out, the same as
                    // null.
                    if (_domain is UbiCollection.Domain && CollectionCannotBeNull) {
                        var collection = val as UbiCollection;
                        if (collection != null && collection.Count == 0) {
                            return;
                        }
                    }
                    _domain.WriteXmlValue(elt, tagName, val, IsXmlElement);
                }
            }
            catch (Exception e) {
                throw new UbiException(e, "Error while writing property " + FullName);
            }
        }
        //
        //------------------------------------------------------------
        //
        public void SetXmlBuilderValue(UbiBaseWorld world, XmlElement elt, UbiBaseObject baseObj) {
            // Reads with no owning instance, using the column name as the XML name when one is
            // set. When the domain ignores XML nulls, a missing value leaves the builder's field
            // untouched; otherwise null is assigned.
            object val = _domain.ReadXmlValue(world, null, elt, _columnName != null ? _columnName : Name, IsXmlElement);
            //
            if (val == null && _domain.IgnoreXmlNull()) {
                return;
            }
            SetBuilderValue(baseObj, val);
        }
        //
        //------------------------------------------------------------
        //
        public void SetXmlValue(UbiBaseWorld world, XmlElement elt, UbiSerializableObject obj) {
            SetXmlValue(world, elt, obj, false);
        }
        //
        //------------------------------------------------------------
        //
        public void SetXmlValue(UbiBaseWorld world, XmlElement elt, UbiSerializableObject obj, bool ignoreNullValue) {
            try {
                // Collections are never replaced: the existing collection is fetched from the
                // instance and filled from the child element. If that element is absent, the
                // collection is left as it is.
                UbiCollection.Domain domain = _domain as UbiCollection.Domain;
                if (domain != null) {
                    XmlElement setElt;
                    if (!String.IsNullOrEmpty(_columnName)) {
                        setElt = UbiXml.SelectChildElement(elt, _columnName);
                    }
                    else {
                        setElt = UbiXml.SelectChildElement(elt, Name);
                    }
                    if (setElt != null) {
                        UbiCollection coll = (UbiCollection)GetInstanceValue(obj);
                        domain.FillBuilder(world, obj, setElt, coll);
                    }
                }
                else {
                    object val = null;
                    if (_columnName != null) {
                        val = _domain.ReadXmlValue(world, obj, elt, _columnName, IsXmlElement);
                    }
                    else {
                        val = _domain.ReadXmlValue(world, obj, elt, Name, IsXmlElement);
                    }
                    // s'il y a eu un problème de typage dans le message, il ne faut pas que
                    // lechamp soit overridé par un null.
                    // on prévoit un paramètre pour ignorer cela.
                    //
                    if (val == null && _domain.IgnoreXmlNull() | ignoreNullValue) {
                        return;
                    }
                    // A null that gets this far on a mandatory property is rejected instead of
                    // being stored.
                    if (val == null && ((PropertyFlags & Flags.Mandatory) != 0)) {
                        throw new UbiException("Property " + _columnName + " is mandatory.");
                    }

                    SetInstanceValue(obj, val);
                }
            }
            catch (Exception e) {
                throw new UbiException(e, "Error while reading property " + FullName);
            }
        }
        //
        //------------------------------------------------------------
        //
        public bool IsHistorized {
            get {
                // A property is historized exactly when a history factory has been assigned.
                return HistorizedObjectFactory != null;
            }
        }
        //
        public UbiHistorizedObject.Factory HistorizedObjectFactory {
            get {
                return _historizedObjectFactory;
            }
            set {
                // Every assignment registers this property with the newly assigned factory.
                _historizedObjectFactory = value;
                _historizedObjectFactory.RegisterHistorizedProperty(this);
            }
        }
        //
        //------------------------------------------------------------
        //
        public string DomainParameterName { get; set; }
        //
        //------------------------------------------------------------
        //
        internal void RaiseOnBeforeGetEvent(UbiTransactable instance) {
            if (OnBeforeGet != null) {
                OnBeforeGet(instance);
            }
        }
        //
        //------------------------------------------------------------
        //
        internal void RaiseOnBeforeSetEvent(UbiTransactable instance, Object newValue) {
            if (OnBeforeSet != null) {
                OnBeforeSet(instance, newValue);
            }
        }
        //
        //------------------------------------------------------------
        //
        internal void RaiseOnAfterSetEvent(UbiTransactable instance) {
            if (OnAfterSet != null) {
                OnAfterSet(instance);
            }
        }
        //
        //------------------------------------------------------------
        //
        private bool BelongsToInterface() {
            // A UbiBaseObject.Factory class never counts as an interface; only a UbiInterface that
            // is not such a factory does.
            if (DeclaringClass is UbiBaseObject.Factory) {
                return false;
            }
            UbiInterface itf = DeclaringClass as UbiInterface;
            return itf != null;
        }
        //
        //------------------------------------------------------------
        //
        private static Flags FixFlags(Flags flags, UbiDomain domain) {
            // le fixup a ete vide car il peut y avoir besoin d'avoir des property non volatiles
            // sur des proprietes d'index.
            // le fixup a l'ajout ne marche pas car le domaine peut encore être absent
            // on ne peut pas faire de fixup a l'execution car la property est IsFrozen.
            //
            return flags;
        }
        //
        //------------------------------------------------------------
        //
        public override string ToString() {
            return Name;
        }
        //
        //------------------------------------------------------------
        //
        private static UbiProperty[] ResolvePropertyThunks(UbiPropertyThunk[] propertyThunks) {
            // Resolves each thunk to its property, keeping the same order and length.
            UbiProperty[] result = new UbiProperty[propertyThunks.Length];
            for (int i = 0; i < propertyThunks.Length; i++) {
                result[i] = propertyThunks[i].Property;
            }
            return result;
        }
        //
        public UbiProperty[] ResolveReferences() {
            return ResolvePropertyThunks(PropertyReferences);
        }
        //
        //------------------------------------------------------------
        //
        public DescriptorClass GetDescriptor(PropertyDescriptor baseDescriptor) {
            // Creates the descriptor from baseDescriptor only when none exists yet. If Descriptor
            // or an earlier call already made one, that instance is returned and baseDescriptor is
            // ignored.
            if (_descriptor == null) {
                _descriptor = new DescriptorClass(baseDescriptor, this);
            }
            return _descriptor;
        }

        //
        //------------------------------------------------------------
        //
        internal void SetBelongsToIndex(bool isPrimary) {
            // Marks index membership, and key membership for a primary index; neither is ever
            // cleared. Index members also count as used by a relation.
            BelongsToIndex = true;
            if (isPrimary) {
                PrimaryKey = true;
            }
            UsedByRelation = true;
        }
        //
        //------------------------------------------------------------
        //
        
        private string GetSqlName(SbfSqlDialect dialect, string tablePrefix, string prefix) {
            string sqlName;
            // With extra columns the column name is used; otherwise the factory maps the
            // property's original name. The dialect then maps the name, the parent prefix is
            // joined with an underscore, and the table alias is joined with a dot. Column Street
            // with prefix Addr and alias t gives t.Addr_Street when the dialect keeps names as
            // they are.
            if(dialect.HasExtraColumns()) {
                sqlName = ColumnName;
            }
            else {
                sqlName = GetBaseObjectFactory().MapOriginalPropertyName(this);
            }
            sqlName = dialect.GetSqlName(sqlName);
            if (prefix != null) {
                sqlName = prefix + "_" + sqlName;
            }
            if (!String.IsNullOrEmpty(tablePrefix)) {
                sqlName = tablePrefix + "." + sqlName;
            }
            return sqlName;
        }
        //
        //------------------------------------------------------------
        //
        
        internal void SetValueOffset(int val) {
            // Also sets the parameter number that GetSqlParameterString uses for this property.
            ValueOffset = val;
        }

        public UbiCacheParameter CacheParameter { get; set; }

        private void AddReferencingProperty(UbiProperty property) {
            // Grows the array by one and swaps it in, so a reader holding the previous array keeps
            // a consistent copy: with two entries present, the next call makes a new array of
            // three.
            int n = ReferencingProperties.Length;
            UbiProperty[] newRef = new UbiProperty[n + 1];
            Array.Copy(ReferencingProperties, newRef, n);
            ReferencingProperties = newRef;
            ReferencingProperties[n] = property;
        }
        //
        //------------------------------------------------------------
        //
        internal void Verify() {
            try {
                bool expressionIsInit = false;
                if (_domain != null) {
                    // Domain thunks are resolved to their real domain first, so every later step
                    // works with the resolved domain.
                    _domain = _domain.ResolveThunk();
                }
                // For UbiBaseObject.Factory classes, the expression is parsed now and this
                // property records itself on each property used as an index argument, filling
                // their ReferencingProperties.
                if (DeclaringClass is UbiBaseObject.Factory) {
                    InitExpression();
                    expressionIsInit = true;
                    UbiIndexExpression indexExpr = Expression.SubExpression as UbiIndexExpression;
                    if (indexExpr != null) {
                        foreach (UbiExpression arg in indexExpr.Args) {
                            UbiPropertyExpression propExpr = arg as UbiPropertyExpression;
                            if (propExpr != null) {
                                propExpr.Property.AddReferencingProperty(this);
                            }
                        }
                    }
                }
                // Multicolumn needs an object-factory domain, because the SQL members cast _domain
                // to UbiBaseObject.Factory to list its sub-properties.
                if (IsMulticolumn && !(_domain is UbiBaseObject.Factory)) {
                    throw new UbiException("MULTI_COLUMN flag may only be set if domain describes a kernel value");
                }
                //
                if (SbfCacheConfigContainer.FullWorldVerification) {
                    // Under full world verification, accessor binding and expression parsing are
                    // forced now. InitMethods receives null here, so its Memory-layer branch is
                    // not taken.
                    InitMethods(null);
                    if (!expressionIsInit) {
                        InitExpression();
                    }
                }
            }
            catch (Exception e) {
                // Any failure during verification is wrapped with the property's full name.
                throw new UbiException(e, "verification failed for property " + FullName);
            }
        }

        //
        //------------------------------------------------------------
        //
        public UbiPermission ReadPermission { get; set; }
        public UbiPermission WritePermission { get; set; }
        //
        //------------------------------------------------------------
        //
        internal bool NeedSecurity {
            get {
                // Security checks are needed as soon as either permission is set.
                return (ReadPermission != null || WritePermission != null);
            }
        }
        //
        //------------------------------------------------------------
        //
        public class Modification {
            /// <summary>
            /// Immutable record of one property change, holding the old and current values as the
            /// caller supplied them.
            /// </summary>
            internal Modification(UbiProperty property, Object oldValue, Object currentValue) {
                Property = property;
                OldValue = oldValue;
                CurrentValue = currentValue;
            }
            //
            //------------------------------------------------------------
            //
            public UbiProperty Property {
                get;
            }
            //
            //------------------------------------------------------------
            //
            public Object OldValue {
                get;
            }
            //
            //------------------------------------------------------------
            //
            public Object CurrentValue {
                get;
            }
        }
        //
        //------------------------------------------------------------
        //
        public class DescriptorClass : UbiPropertyDescriptor {
            /// <summary>
            /// Component-model descriptor for the property. Data binding and designers read and
            /// write values through GetInstanceValue and SetInstanceValue, with domain type
            /// conversion on reads.
            /// </summary>
            private static readonly Attribute[] _emptyAttributes = new Attribute[0];
            //
            //------------------------------------------------------------
            //
            protected internal DescriptorClass(UbiProperty property) : base (property.DeclaringClass, property.Name, _emptyAttributes, false) {
                // Builds a new descriptor named after the property, with no attributes.
                Property = property;
            }
            //
            //------------------------------------------------------------
            //
            protected internal DescriptorClass(PropertyDescriptor baseDescriptor, UbiProperty property) : base (property.DeclaringClass, baseDescriptor, false) {
                // Builds the descriptor on top of an existing component-model descriptor.
                Property = property;
            }
            //
            //------------------------------------------------------------
            //
            public UbiProperty Property {
                get;
            }
            //
            //------------------------------------------------------------
            //
            public override Type ComponentType {
                get {
                    // The component type is the CLR type of the declaring class.
                    return Property.DeclaringClass.Type;
                }
            }
            //
            //------------------------------------------------------------
            //
            public override Type PropertyType {
                get {
                    // Reports the domain's component-model type, which is the type GetValue
                    // converts to.
                    return Property.Domain.ComponentModelType;
                }
            }
            //
            //------------------------------------------------------------
            //
            public override bool CanResetValue(Object component) {
                // Reset is refused for read-only descriptors and for properties flagged NoReset.
                if(IsReadOnly) {
                    return false;
                }
                return((Property.PropertyFlags & Flags.NoReset) == 0);
            }
            //
            //------------------------------------------------------------
            //
            public override Object GetValue(Object component) {
                UbiClassInstance instance = (UbiClassInstance)component;
                // Reads the raw value and converts it to the component-model type.
                return Property.Domain.ConvertToComponentModelType(Property.GetInstanceValue(instance));
            }
            //
            //------------------------------------------------------------
            //
            public override void ResetValue(Object component) {
                UbiClassInstance instance = (UbiClassInstance)component;
#pragma warning disable CS0618 // Type or member is obsolete
                // A parameterless ResetName method on the instance's runtime type, public or not,
                // takes precedence, e.g. ResetAge for Age. Otherwise the domain's default value is
                // assigned.
                MethodInfo met = UbiReflect.LookupMethod(instance.GetType(), "Reset" + Property.Name, new Type[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
#pragma warning restore CS0618 // Type or member is obsolete
                if (met != null) {
                    met.Invoke(instance, new object[0]);
                    return;
                }
                Property.SetInstanceValue(instance, Property.Domain.DefaultValue);
            }
            //
            //------------------------------------------------------------
            //
            public override void SetValue(Object component, Object val) {
                UbiClassInstance instance = (UbiClassInstance)component;
                // No conversion here; SetInstanceValue converts only when a reflected setter is
                // used.
                Property.SetInstanceValue(instance, val);
            }
            //
            //------------------------------------------------------------
            //
            public override bool ShouldSerializeValue(Object component) {
                // The value is always reported as worth serializing.
                return true;
            }
        }
        //
        //------------------------------------------------------------
        //
        [Flags]
        [Serializable]
        public enum Flags : ulong {
            /// <summary>
            /// Bit flags stored in PropertyFlags. Each named member is one bit, and members are
            /// combined with |; the Is... properties above test single bits with &amp;.
            /// </summary>
            None = 0x0000000000000000,
            Mandatory = 0x0000000000000001,
            Volatile = 0x0000000000000002,
            Vital = 0x0000000000000004,
            FlatIndex = 0x0000000000000008,
            Sequence = 0x0000000000000010,
            Multicolumn = 0x0000000000000020,
            XmlElement = 0x0000000000000040,
            EditMandatory = 0x0000000000000080,
            ReadOnly = 0x0000000000000100, 
            NoReset = 0x0000000000000200,
            ParentObject = 0x0000000000000400,
            System = 0x0000000000000800,
            RestrictedModel = 0x0000000000001000,
            CollectionCannotBeNull = 0x0000000000004000,
            /// <summary>
            /// Setting PrimaryKey or Calculated here does not set the PrimaryKey or IsResult
            /// properties of UbiProperty; those come from SetBelongsToIndex and SetIsResult.
            /// </summary>
            PrimaryKey = 0x8000, IsStored = 0x10000, Calculated = 0x20000, Link = 0x40000, SqlNotNull = 0x80000, Nonnull = 0x100000, UIRestricted = 0x200000, FilterBound = 0x400000, UniqueFormat = 0x800000, IsInvisible = 0x1000000,
            // Names the callers use, by meaning (aliases of the members above):
            // value required
            Required = Mandatory,
            /// <summary>
            /// An alias has the same value as its target, so either name sets the same bit.
            /// Enum.ToString may print any one of the names that share a value.
            /// </summary>
            NotNull = Mandatory,
            NotNullable = Mandatory,
            PropertyMandatory = Mandatory,
            IsRequired = Mandatory,
            IsMandatory = Mandatory,
            Not_0 = Mandatory,
            MustExist = Mandatory,
            RequiredProperty = Mandatory,
            PropertyNotNull = Mandatory,
            MakeMandatory = Mandatory,
            Disallow_Null = Mandatory,
            NOT_NULL = Mandatory,
            RIsMandatory = Mandatory,
            FinallyIndispensable = Mandatory,
            NoNull = Mandatory,
            MakeRequired = Mandatory,
            MakeAllRequired = Mandatory,
            PublicRequired = Mandatory,
            RequiredFlag = Mandatory,
            // required when edited
            EditRequired = EditMandatory,
            MustBeChecked = EditMandatory,
            MustBeDone = EditMandatory,
            // NOT NULL column
            ColumnNotNull = SqlNotNull,
            // part of the primary key
            RIsInPrimaryKey = PrimaryKey,
            /// <summary>
            /// key and Key are both allowed because enum member names are case-sensitive, and both
            /// equal PrimaryKey.
            /// </summary>
            key = PrimaryKey,
            Key = PrimaryKey,
            UsedForPrimaryKey = PrimaryKey,
            IsPrimaryKey = PrimaryKey,
            PrimaryKeyComponent = PrimaryKey,
            PK = PrimaryKey,
            ID = PrimaryKey,
            PrimaryKeyMember = PrimaryKey,
            IsPkMember = PrimaryKey,
            KeyEtc = PrimaryKey,
            IsSpecificKey = PrimaryKey,
            // not stored in the database
            Transient = Volatile,
            NotPersistent = Volatile,
            NoPersist = Volatile,
            NonPersistent = Volatile,
            NoSave = Volatile,
            // stored (the default)
            Stored = IsStored,
            Persistent = IsStored,
            StoredInDB = IsStored,
            MemberStored = IsStored,
            PersistentProp = IsStored,
            IsPersistent = IsStored,
            Const_Storable = IsStored,
            Serialized = IsStored,
            ForceRDB = IsStored,
            // derived, a result of other values
            Result = Calculated,
            IsResult = Calculated,
            Resultable = Calculated,
            PropertyResult = Calculated,
            SummaryResult = Calculated,
            ResultFlags = Calculated,
            Resultat = Calculated,
            SynchResult = Calculated,
            Computed = Calculated,
            IsComputed = Calculated,
            MemberComputed = Calculated,
            C_Calculated = Calculated,
            Derived = Calculated,
            Summary = Calculated,
            Total = Calculated,
            TypeCalcul = Calculated,
            AlwaysEvaluate = Calculated,
            // owned parts, copied and deleted with their owner
            Composition = Vital,
            Composite = Vital,
            CascadeDelete = Vital,
            Cascading = Vital,
            OWNED = Vital,
            isPart = Vital,
            ComponentCollection = Vital,
            COMPONENT = Vital,
            PropertyOwned = Vital,
            Contents = Vital,
            Containment = Vital,
            Contained = Vital,
            IsComposite = Vital,
            ListOwnership = Vital,
            IsAutoOwning = Vital,
            ClosedLinkList = Vital,
            Detail = Vital,
            ParentChild = Vital,
            Dependent = Vital,
            // link to other objects, not owned
            Reference = Link,
            Indirection = Link,
            RType = Link,
            Non_Owner_Thunk_Reference = Link,
            Relation = Link,
            ObjectRef = Link,
            IsReference = Link,
            HardLink = Link,
            ReverseIndirection = Link,
            NULLABLE_INDIRECTION = Link,
            ThunkOnTheFly = Link,
            DefaultReference = Link,
            ReverseReference = Link,
            BackLink = Link,
            AssocBackRef = Link,
            IsInverse = Link,
            InverseIdx = Link,
            VIRTUAL_INVERSE = Link,
            AutomaticReverse = Link,
            Agregation = Link,
            Aggregate = Link,
            KeyForeign = Link,
            ForeignKey = Link,
            WeakSet = Link,
            Independant = Link,
            Parent = Link,
            isPartRef = Link,
            IsReferenced = Link,
            NoOpposite = Link,
            Unary = Link,
            collection = Link,
            Collection = Link,
            IsCollection = Link,
            Vectorial = Link,
            Multivalued = Link,
            UsesSingleSideIndex = Link,
            // not editable
            Readonly = ReadOnly,
            IsReadOnly = ReadOnly,
            READ_ONLY = ReadOnly,
            PasDeSetter = ReadOnly,
            Final = ReadOnly,
            C_Const = ReadOnly,
            Unwritable = ReadOnly,
            NonModifiable = ReadOnly,
            ReadOnlyLoose = ReadOnly,
            PrivateSet = ReadOnly,
            // filled by the program's own code (the external contracts' keys and values), stored as any value
            SystemManaged = None,
            // not shown
            NotPublic = IsInvisible,
            forcePrivate = IsInvisible,
            isForcePrivate = IsInvisible,
            ForInternalUse = IsInvisible,
            Internal = IsInvisible,
            // no effect here: nullable, accessors, indexes, history, other defaults
            Nullable = None,
            /// <summary>
            /// These names equal None, so OR-ing them into a flag set changes nothing. A test such
            /// as (flags &amp; Nullable) != 0 is always false, while HasFlag(Nullable) is always
            /// true.
            /// </summary>
            CanBeEmpty = None,
            AcceptsNull = None,
            IsNullable = None,
            AllowNull = None,
            CanBeNull = None,
            ALLOW_DB_NULL = None,
            IsOptional = None,
            BindOptional = None,
            NULL_IF_EMPTY = None,
            SAVE_DB_NULL = None,
            Gettable = None,
            CanWrite = None,
            Writable = None,
            Write = None,
            WriteAllowed = None,
            Settable = None,
            IsUpdatable = None,
            Read = None,
            AutoRead = None,
            AutoUpdate = None,
            GenerateGetAccessorIfNecessary = None,
            AllowPropertyAutoFetch = None,
            AutomaticProperty = None,
            registerOnClient = None,
            Public = None,
            External = None,
            Retrieve = None,
            Indexed = None,
            IsIndexed = None,
            Sortable = None,
            SortKey = None,
            Searchable = None,
            IsSearchable = None,
            SearchableKey = None,
            Queryable = None,
            hasImplicitIndex = None,
            AutoIdx = None,
            SecondaryKey = None,
            UsedForSecondaryKey = None,
            NoIndex = None,
            Unique = None,
            MultiRelationOrder = None,
            XmlAttribute = None,
            Tracking = None,
            NoHistorize = None,
            NoVersioning = None,
            BackwardsCompatibility = None,
            GdprLevel2 = None,
            GdprOccult = None,
            NotTranslatable = None,
            ExcludeFromDataSet = None,
            ExcludeFromSynch = None,
            OriginJet = None,
            DomainIsDefiningInfo = None,
            IsPWFG = None,
            IsIntermediate = None,
            IsUnloadable = None,
            Redefine = None,
            ReFlex = None,
            CausesRecompute = None,
            ExcludedFromPrimaryKey = None,
            BackPropagationDeactivated = None,
            RestrictingProperty = None,
            InverseOfRestrictingProperty = None,
            IsValueAdded = None,
            SignificantForEquals = None,
            Equality = None,
            BuilderIgnore = None,
            Design = None,
            Virtual = None,
            Canonic = None,
            SubModuleInibited = None,
            NoInstanceData = None,
            Value = None,
            LiveObject = None,
            Optimizable = None,
            NullifyOnRemove = None,
            MemberName = None,
            PropertyExists = None,
            ValueHolder = None,
            Shareable = None,
            FullyMaterialized = None,
            IsSpecial = None,
            DefaultFlags = None,
            NoFlags = None,
            Static = None,
            Resolved = None,
            IndirectMutable = None,
            NoInsert = None,
            NoFactory = None,
            Not_Serialized = None,
            IsTransientAndStored = None,
            Positive = None,
            DefaultThenValid = None,
            NoCopy = None,
            ResetOnCopy = None,
            MemberOrphan = None,
            OppositeMandatory = None,
            Strong = None,
            NoFK = None,
            Unreachable = None,
            Written = None,
            Autogenerated = None,
        }
        // Flag values the callers name on UbiProperty itself.
        public const Flags RequiredFlag = Flags.Mandatory, NATURAL_KEY_PART = Flags.PrimaryKey, FlagsThatAreResetByOverride = Flags.None;
    }

    /// <summary>
    /// Property flag sets built by policy: a result property with the given flags.
    /// </summary>
    public static class PropList {
        /// <summary>
        /// Only one policy exists here, and it builds flag sets for result properties.
        /// </summary>
        public static class DefaultPolicy {
            /// <summary>
            /// Adds the Calculated bit to the given bits: MakeResult(1) gives Mandatory |
            /// Calculated, value 0x20001, and the default 0 gives Calculated alone.
            /// </summary>
            public static UbiProperty.Flags MakeResult(long flags = 0) => (UbiProperty.Flags)flags | UbiProperty.Flags.Calculated;
        }
    }
}
