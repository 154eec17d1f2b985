#region using Directives

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta.Marker;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.MonitorService;
using System;
using System.Collections.Generic;
using System.Text;
using Valdera.Proxy.Main;

#endregion

namespace Valdera.Kernel.Meta
{
    #region class UbiIndex

    /// <summary>
    /// Encapsulate all index information (properties etc)
    /// </summary>
    public sealed class UbiIndex : UbiMetaObject, ISbfPropertyContainer
    {
        #region constructors

        /// <summary>
        /// create index with a given name (part of the key signature)
        /// </summary>
        /// <param name="factory">class which owns this DbIndex</param>
        /// <param name="name">key index name</param>
        /// <param name="props">key properties for each index part</param>
        /// <param name="isUnique">whether index key are unique</param>
        /// <param name="isSqlIndex">whether index is materialized in sql</param>
        /// <param name="nativeId">native identification of the index for other database (such as OMD)</param>
        /// <param name="useAscendingSortOrder"> set to false to create a descending sort order index. Default is true.</param>
        public UbiIndex(UbiBaseObject.Factory factory, string name, UbiProperty[] props, bool isUnique, bool isSqlIndex, string nativeId, bool useAscendingSortOrder)
        {
            _className = factory.Name;
            DeclaringClass = factory;
            UseAscendingSortOrder = useAscendingSortOrder;
            Name = name;
            StatisticsItemName = "UbiIndex(" + _className + "." + Name + ")";
            StatisticsItemNameDb = "UbiIndex(" + _className + "." + Name + "Db)";
            PropertyNames = UbiProperty.GetNames(props);
            IsUnique = isUnique;
            IsSqlIndex = isSqlIndex;
            Properties = props;
            NativeId = nativeId;
            // Registration happens before MakeUnique, so the unique companion created below is
            // also added to the factory.
            factory.AddIndex(this);
            // This must run after Properties is assigned, since it walks them. With false it only
            // clears each property's index flag; it never resets IsPrimaryKey.
            SetIsPrimaryKey(false);
            // A non-unique index gets a unique companion at once. Only unique indexes register
            // themselves on their properties, and the companion does the same in its own
            // constructor.
            if (IsUnique)
            {
                // register index on properties
                foreach (var p in Properties)
                    p.RegisterIndex(this);
            }
            else
            {
                // to guarantee unicity you need to add keys of primary key
                // since for each primary key there might be n local key
                MakeUnique();
            }
        }

        public UbiIndex(UbiBaseObject.Factory factory, string name, UbiProperty[] props, bool isUnique, bool isSqlIndex, string nativeId)
            : this(factory, name, props, isUnique, isSqlIndex, nativeId, true)
        {
        }

        public UbiIndex(UbiBaseObject.Factory factory, string name, UbiProperty[] props, bool isUnique, bool isSqlIndex)
            : this(factory, name, props, isUnique, isSqlIndex, "")
        {
        }

        public UbiIndex(UbiBaseObject.Factory factory, string name, UbiProperty[] props, bool isUnique)
            : this(factory, name, props, isUnique, false)
        {
        }

        public UbiIndex(UbiBaseObject.Factory factory, string name, UbiProperty[] props)
            : this(factory, name, props, true)
        {
        }

        /// <summary>
        /// copy of an index for the given class, its properties are resolved again on that class
        /// </summary>
        public UbiIndex(UbiBaseObject.Factory factory, UbiIndex idx)
        {
            _className = factory.Name;
            DeclaringClass = factory;
            Name = idx.Name;
            StatisticsItemName = "UbiIndex(" + _className + "." + Name + ")";
            StatisticsItemNameDb = "UbiIndex(" + _className + "." + Name + "Db)";
            PropertyNames = new string[idx.PropertyNames.Length];
            Array.Copy(idx.PropertyNames, 0, PropertyNames, 0, idx.PropertyNames.Length);
            IsPrimaryKey = idx.IsPrimaryKey;
            IsSecondaryKey = idx.IsSecondaryKey;
            IsUnique = idx.IsUnique;
            IsSqlIndex = idx.IsSqlIndex;
            NativeId = idx.NativeId;
            // Properties are looked up again by name on the target factory rather than copied, so
            // they belong to that class. UseAscendingSortOrder is not copied and keeps its default
            // of true.
            InitProperties();
        }

        #endregion constructors

        #region manipulation

        public UbiBaseObject GetFirstThat(UbiBaseObject mainManager, params object[] suchThatValues)
        {
            // optimize for velnefen
            if (SbfCacheConfigContainer.UseOptimizedGetFirstThat && mainManager.Layer == UbiBaseObject.LayerEnum.Velnefen)
                return VelnefenQueryUniqueIndex(mainManager, suchThatValues);

            return EvalObject(mainManager, suchThatValues);
        }

        internal UbiCollection QueryCollection(SbfContext context, bool unique, bool forEdit)
        {
            return QueryCollectionWithPartialProperties(context, unique, forEdit);
        }

        internal UbiCollection QueryCollectionWithPartialProperties(SbfContext context, bool unique, bool forEdit)
        {
            var scope = context.Scope;
            if (scope == null)
                throw new UbiException("cannot query index : transactionScope is missing");
            // A transaction scope is required here, and its mapping context is expected to be a
            // cache mapping context.
            return ((UbiCacheMappingContext)scope.Builder.MappingContext).QueryIndex(context, unique, forEdit);
        }

        /// <summary>
        /// this UbiIndex was created by UbiIndex.MakeUnique()
        /// </summary>
        internal bool IsCreatedByMakeUnique { get; private set; } = false;

        public bool HasAtLeastOneHistorizedProperty { get; private set; }

        private UbiProperty FindProperty(string propName)
        {
            var prop = DeclaringClass.FindPropertyByName(propName);
            // Volatile properties cannot be index parts, so a volatile one aborts with an internal
            // error.
            if (prop.IsVolatile)
                throw UbiCore.InternalError("Volatile property not allowed in index");

            return prop;
        }

        private void InitProperties()
        {
            HasAtLeastOneHistorizedProperty = false;
            Properties = new UbiProperty[PropertyNames.Length];
            for (var i = 0; i < PropertyNames.Length; i++)
            {
                Properties[i] = FindProperty(PropertyNames[i]);
                // This flag is recomputed each time the properties are resolved. The main
                // constructor never sets it, so there it stays false.
                if (Properties[i].IsHistorized)
                    HasAtLeastOneHistorizedProperty = true;
            }
        }

        /// <summary>
        /// compare obj1 to obj2 using properties
        /// </summary>
        /// <returns>0 if obj1 == obj2,  n &lt; 0 if obj1 &lt; obj2, positive n if obj1 &gt; obj2 </returns>
        public int CompareObjects(object obj1, object obj2)
        {
            // in case one of the objects supports comparison against instances with a different underlying type,
            // use that object's comparison implementation
            if (obj1 is SbfMarker m1)
                return m1.CompareTo(obj2);
            if (obj2 is SbfMarker m2)
                return -m2.CompareTo(obj1);

            // quick cast to UbiKernelObject without checking for null
            var uo1 = (UbiKernelObject)obj1;
            var uo2 = (UbiKernelObject)obj2;

            for (var i = 0; i < Properties.Length; i++)
            {
                var prop = Properties[i];
                var compare = prop.Domain.CompareValues(uo1.GetPropertyValue(prop), uo2.GetPropertyValue(prop));
                if (compare != 0)
                    return compare;
            }
            return 0;
        }

        /// <summary>
        /// Makes hash key for this index key. This hash key is used internally for building hashtables mapping index keys to objects.
        /// </summary>
        /// <param name="obj">Object for key</param>
        /// <returns>one or more property values for index</returns>
        public object GetObjectKey(UbiKernelObject obj)
        {
            using var context = SbfContext.FromLazyScopeEvaluator();
            return GetObjectKey(context, obj);
        }

        /// <inheritdoc cref="GetObjectKey(UbiKernelObject)"/>
        internal object GetObjectKey(SbfContext context, UbiKernelObject obj)
        {
            // A single-property key is normalized directly, so it never has to be wrapped in a
            // composite hash key. Multi-property keys are combined with UbiHashKey.Make.
            if (Properties.Length == 1)
                return UbiHashKey.Normalize(obj.GetPropertyValue(context, Properties[0]));

            var values = new object[Properties.Length];
            for (var i = 0; i < values.Length; i++)
                values[i] = obj.GetPropertyValue(context, Properties[i]);

            return UbiHashKey.Make(values);
        }

        public object[] GetObjectKeyValues(SbfContext context, UbiBaseObject obj)
        {
            return VelnefenGetObjectKeyValues(context, obj, null, null);
        }

        internal object[] VelnefenGetObjectKeyValues(UbiTransactionScope scope, UbiBaseObject obj)
        {
            using var context = SbfContext.FromScope(scope);
            return VelnefenGetObjectKeyValues(context, obj, null, null);
        }

        internal object[] VelnefenGetObjectKeyValues(SbfContext context, UbiBaseObject velnefenInstance, UbiProperty propertyToForce, object valueToForce)
        {
            velnefenInstance.AssertVelnefenLayer();
            var values = new object[Properties.Length];
            for (var i = 0; i < values.Length; i++)
            {
                var prop = Properties[i];
                // The value for propertyToForce replaces the stored one, which lets a key be
                // computed as it would be after that property changes. The match is by reference,
                // not by name.
                if (propertyToForce != null && ReferenceEquals(prop, propertyToForce))
                    values[i] = valueToForce;
                else
                    values[i] = velnefenInstance.VelnefenContext.GetPropertyValue(context, Properties[i]);
            }
            return values;
        }
        #endregion manipulation

        #region Properties

        public override string ToString()
        {
            return FullName;
        }

        #endregion Properties

        #region properties

        /// <summary>
        /// Name of the index (allows only one such name per class)
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// for (perfmon and artificial requests log) 
        /// </summary>
        public string StatisticsItemName { get; }

        /// <summary>
        /// for (perfmon and artificial requests log) 
        /// </summary>
        public string StatisticsItemNameDb { get; }

        /// <summary>
        /// Gets the name of the properties used for this index.
        /// </summary>
        public string[] PropertyNames { get; }

        /// <summary>
        /// is this index the primary key of the managed object
        /// </summary>
        public bool IsPrimaryKey { get; private set; } = false;

        public bool IsSecondaryKey { get; private set; } = false;

        public bool IsUnique { get; }

        /// <summary>
        /// set to true if the index must be materialized in sql
        /// </summary>
        public bool IsSqlIndex { get; private set; } = true;

        /// <summary>
        /// set to true if this index is to have ascending sort order
        /// </summary>
        public bool UseAscendingSortOrder { get; } = true;

        /// <summary>
        /// Gets the native identification of the index for other database (such as OMD).
        /// </summary>
        /// <value>The native id.</value>
        public string NativeId { get; }

        #endregion

        #region mutators

        /// <summary>
        /// Marks this index as the primary key (and as materialized in sql) when val is true,
        /// and tells each of its properties whether it belongs to an index.
        /// </summary>
        internal void SetIsPrimaryKey(bool val)
        {
            if (val)
            {
                // Being the primary key implies SQL materialization.
                IsPrimaryKey = true;
                IsSqlIndex = true;
            }

            for (var i = 0; i < Properties.Length; i++)
                Properties[i].SetBelongsToIndex(val);
        }

        /// <summary>
        /// Marks this index as the secondary key of the managed class.
        /// </summary>
        internal void SetIsSecondaryKey()
        {
            IsSecondaryKey = true;
        }
        #endregion mutators

        #region access
        public UbiBaseObject.Factory DeclaringClass { get; }

        /// <summary>
        /// names of the form "[UbiClassName].[DbIndexName]"
        /// </summary>
        public string FullName => DeclaringClass.Name + "." + Name;

        /// <summary>
        /// parts of the index [for multi-key indices]
        /// </summary>
        public UbiProperty[] Properties { get; private set; }

        public UbiExpression[] Expressions
        {
            get
            {
                // A new array is built on each call, with one expression for each index part, in
                // key order.
                var expressions = new UbiExpression[Properties.Length];
                for (var i = 0; i < Properties.Length; i++)
                    expressions[i] = Properties[i].Expression;
                return expressions;
            }
        }

        /// <summary>
        /// Gets the database specific sql string used to create the index.
        /// </summary>
        /// <param name="dialect">The database-specific dialect.</param>
        /// <returns>
        /// The database specific sql string.
        /// </returns>
        public string GetSqlCreateString(SbfSqlDialect dialect, UbiCache cache)
        {
            if (DeclaringClass == null)
                throw new UbiException("Invalid declaring class type");
            var buf = new StringBuilder()
               .Append("CREATE");
            // UNIQUE is emitted only when the dialect supports unique indexes. Otherwise a unique
            // index is created as a plain index.
            if (IsUnique && dialect.AllowsUniqueIndex())
                buf.Append(" UNIQUE");
            buf.Append(" INDEX ");

            // Without a cache, the raw index name and table name are used. With one, the names
            // come from the cache and depend on the dialect's extra columns.
            buf.Append(cache == null ? dialect.BracketName(Name) : dialect.BracketName(cache.GetIndexName(this, dialect.HasExtraColumns())));

            buf.Append(" ON ");
            if (cache == null)
                buf.Append(DeclaringClass.TableName);
            else
                buf.Append(dialect.BracketName(cache.GetTableName(DeclaringClass, dialect.HasExtraColumns())));

            buf.Append(" (")
               .Append(GetPropertiesString(dialect))
               .Append(")");
            return buf.ToString();
        }

        /// <summary>
        /// Gets the database specific SQL string used to drop the index.
        /// </summary>
        /// <param name="dialect">The database-specific dialect.</param>
        /// <returns>The database specific sql string.</returns>
        public string GetSqlDropString(SbfSqlDialect dialect, UbiCache cache)
        {
            if (DeclaringClass == null)
                throw new UbiException("Invalid declaring class type");
            var buf = new StringBuilder()
                .Append("DROP INDEX ");

            // For Microsoft SQL, the index name is qualified as table.index. Unlike the create
            // string, this uses the cache directly, so cache must not be null here.
            if (dialect is SbfMicrosoftSqlDialect)
            {
                buf.Append(cache.GetTableName(DeclaringClass, dialect.HasExtraColumns()));
                buf.Append(".");
            }

            buf.Append(cache.GetIndexName(this, dialect.HasExtraColumns()));
            return buf.ToString();
        }

        /// <summary>
        /// Gets a string version of the properties which has meaning for the underlying database.
        /// </summary>
        /// <param name="dialect">The dialect.</param>
        public string GetPropertiesString(SbfSqlDialect dialect)
        {
            var buf = new StringBuilder();
            for (var i = 0; i < Properties.Length; i++)
            {
                var prop = Properties[i];
                if (i > 0)
                    buf.Append(", ");
                // The columns are written bare, with no table prefix and no ordering.
                prop.AppendSqlColumnName(dialect, null, false, buf);
            }
            return buf.ToString();
        }

        /// <summary>
        /// compare obtained key (from index) with attribut
        /// </summary>
        internal int Compare(SbfContext context, object[] key, UbiKernelObject obj, bool skipArrayLengthVerification)
        {
            // With the check skipped, key may be shorter than Properties, and only its leading
            // parts are compared. A longer key would index past Properties.
            if (!skipArrayLengthVerification)
                UbiCore.Assert(key.Length == Properties.Length);

            // optimize for velnefen object access 

            if (obj is UbiBaseObject baseObj && baseObj.Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                for (var i = 0; i < key.Length; i++)
                {
                    var prop = Properties[i];

                    var v1 = key[i];
                    var v2 = baseObj.GetPropertyValue(context, prop);
                    var compare = prop.Domain.CompareValues(v1, v2);
                    if (compare != 0)
                        return compare;
                }

                return 0;
            }

            for (var i = 0; i < key.Length; i++)
            {
                var prop = Properties[i];

                var v1 = key[i];
                var v2 = obj.GetPropertyValue(context, prop);
                var compare = prop.Domain.CompareValues(v1, v2);
                if (compare != 0)
                    return compare;
            }

            return 0;
        }

        private int CompareKeys(object[] key1, object[] key2, bool matchPartial)
        {
            // compares two KeySignatures
            if (key1 == key2)
                return 0;
            if (key1 == null)
                return 1;
            if (key2 == null)
                return -1;

            // Only the shared prefix is compared value by value. For a full match, a shorter key
            // sorts first, so (1) comes before (1, 2). For a partial match the two are equal.
            var l = Math.Min(key1.Length, key2.Length);
            for (var i = 0; i < l; i++)
            {
                var v1 = key1[i];
                var v2 = key2[i];
                var compare = Properties[i].Domain.CompareValues(v1, v2);
                if (compare != 0)
                    return compare;
            }

            if (!matchPartial)
            {
                if (l < key1.Length)
                    return -1;
                if (l < key2.Length)
                    return 1;
            }

            return 0;
        }
        /// <summary>
        /// compares two KeySignatures
        /// </summary>
        internal int CompareKeys(object[] key1, object[] key2)
        {
            return CompareKeys(key1, key2, false);
        }

        internal int ComparePartialKeys(object[] key1, object[] key2)
        {
            return CompareKeys(key1, key2, true);
        }

        internal int ComparePartialKeys(SbfContext context, UbiBaseObject velnefenInstance, object[] vals)
        {
            velnefenInstance.AssertVelnefenLayer();
            // Only the leading parts that both sides have are compared, so vals may be a prefix of
            // the index key.
            var len = Math.Min(Properties.Length, vals.Length);
            var bc = velnefenInstance.VelnefenContext;

            for (var i = 0; i < len; i++)
            {
                var prop = Properties[i];
                var v1 = bc.GetPropertyValue(context, prop);
                var v2 = vals[i];
                var compare = prop.Domain.CompareValues(v1, v2);
                if (compare != 0)
                    return compare;
            }
            return 0;
        }
        #endregion

        #region query / key maker

        /// <summary>
        /// Gets the unique version of this index. If this index is unique, a reference to this index will be returned.
        /// Otherwise the unique version of this index is computed by appending the primary key of the underlying class
        /// at the end of the index.
        /// </summary>
        /// <returns></returns>
        public UbiIndex MakeUnique()
        {
            // The lock makes sure only one unique companion is built per index. Otherwise two
            // threads could each construct one, and each would register with the factory.
            lock (this)
            {
                if (_unique == null)
                {
                    if (IsUnique)
                    {
                        _unique = this;
                    }
                    else
                    {
                        var pk = DeclaringClass.PrimaryKey;
                        // With no primary key there is nothing to append, so the index stands for
                        // its own unique form.
                        if (pk == null)
                        {
                            _unique = this;
                        }
                        else
                        {
                            // create primary index makup + properties prop.
                            var arrayList = new UbiArrayList(Properties, Properties.Length);
                            var pfs = pk.Properties;
                            foreach (var t in pfs)
                                arrayList.AddIfNew(t);

                            var index = new UbiProperty[arrayList.Count];
                            arrayList.CopyTo(index);
                            // The companion is constructed as unique, so its own constructor takes
                            // the registration branch and does not recurse into MakeUnique.
                            _unique = new UbiIndex(DeclaringClass, Name + SuffixForUniqueIndex, index, true, false, "", UseAscendingSortOrder)
                            {
                                IsCreatedByMakeUnique = true
                            };
                        }
                    }
                }
            }

            return _unique;
        }

        /// <summary>
        /// This suffix is appended to the index name to form the name of the unique companion.
        /// </summary>
        internal static string SuffixForUniqueIndex = "@1";

        public UbiExpression MakeExpression(UbiExpression[] args)
        {
            return new UbiIndexExpression(this, args);
        }

        /// <summary>
        /// Queries this unique index from the velnefen instance and returns the matching object.
        /// </summary>
        private UbiBaseObject VelnefenQueryUniqueIndex(UbiBaseObject velnefenFromInstance, object[] vals)
        {
            velnefenFromInstance.AssertVelnefenLayer();
            // The transaction scope's builder, when there is one, overrides the instance's own
            // builder.
            UbiObjectBuilder builder = velnefenFromInstance.ObjectBuilder;
            var cache = velnefenFromInstance.VelnefenContext.Cache;
            var tscope = UbiTransactionScope.GetScope(cache.IdentityManager.UbiMainManager);

            // The cache is used on the line above before this null check, so a null cache fails
            // there rather than here.
            if (cache != null && tscope != null)
                builder = tscope.Builder;

            if (builder != null)
                return ((UbiCacheMappingContext)builder.MappingContext).LookupObject(tscope, this, cache, vals, true);

            return cache.VelnefenLookupObject(this, UbiBaseObject.PositionEnum.Equal, vals, true);
        }



        private UbiCollection VelnefenQueryCollection(SbfContext context, bool unique)
        {
            var velnefenContext = context.QueryContext.RootInstance.VelnefenContext;
            UbiObjectBuilder builder = velnefenContext.ObjectBuilder;
            var cache = velnefenContext.Cache;
            // The cache's main manager is set on the context before the scope is read on the next
            // line.
            context.SetMainManager(cache.MainManager);

            var tscope = context.Scope;
            if (cache != null && tscope != null)
                builder = tscope.Builder;

            // Through a builder, the query is made for edit whenever the velnefen context has
            // pending before-updates.
            if (builder != null)
                return ((UbiCacheMappingContext)builder.MappingContext).QueryIndex(context, unique, velnefenContext.BeforeUpdates != null);

            // The direct cache query needs this index set on the query context. The builder path
            // above does not set it.
            context.QueryContext.SetIndexToQuery(this);
            return cache.QueryIndex(context, unique);
        }

        private UbiRemoteCollection ProxyQueryCollection(SbfBaseMainManager mainManager, SbfContext context, bool unique, List<UbiRemoteKey> patchedKeysToAdd)
        {
            var classz = DeclaringClass;

            UbiRemoteCollection remoteCollection = mainManager.ProxyContext.Relay.GetIdentities(classz, context.QueryContext, unique);
            var tscope = mainManager.Context.ScopeToUse;
            if (tscope != null)
            {
                // The scopes are popped from a stack, so each scope's pending remote-key patches
                // are applied to the collection in stack order.
                Stack<UbiTransactionScope> scopes = UbiBaseObject.AbstractContext.GetScopesToUpdateFrom(-1, tscope, classz);
                while (scopes.Count > 0)
                {
                    tscope = scopes.Pop();
                    ((UbiProxyMappingContext)(object)tscope.Builder.MappingContext).PatchRemoteKeys(classz, remoteCollection, Expressions, patchedKeysToAdd);
                }
            }
            return remoteCollection;
        }

        private int[] _mapPrimaryKeyIndexes;
        private bool _isComputedMapPrimaryKeyIndexes;
        private UbiIndex _unique;
        private readonly string _className;

        /// <summary>
        /// This holds, for each primary key property, its position inside this index, and is
        /// computed once. It stays null when this is the primary key, when the index is not unique,
        /// or when any primary key property is missing from the index. For example, an index (X,
        /// Id) with primary key (Id) maps to [1].
        /// </summary>
        private int[] MappingPrimaryKeyIndexes
        {
            get
            {
                if (!_isComputedMapPrimaryKeyIndexes)
                {
                    _isComputedMapPrimaryKeyIndexes = true;
                    if (!IsPrimaryKey &&
                        IsUnique &&
                        DeclaringClass.PrimaryKey.Properties.Length <= Properties.Length)
                    {
                        var matches = new int[DeclaringClass.PrimaryKey.Properties.Length];
                        var pk = 0;
                        for (; pk < matches.Length; pk++)
                        {
                            var pr = 0;
                            for (; pr < Properties.Length; pr++)
                            {
                                if (ReferenceEquals(Properties[pr], DeclaringClass.PrimaryKey.Properties[pk]))
                                {
                                    matches[pk] = pr;
                                    break;
                                }
                            }

                            // When the inner loop finds no match, this primary key property is
                            // absent, and the early break leaves pk short of matches.Length.
                            if (pr == Properties.Length)
                                break;
                        }
                        if (pk == matches.Length)
                            _mapPrimaryKeyIndexes = matches;
                    }
                }
                return _mapPrimaryKeyIndexes;
            }
        }



        internal bool CanQueryClassMap => IsPrimaryKey || MappingPrimaryKeyIndexes != null;

        internal UbiBaseObject QueryClassMap(UbiCache cache, object[] vals)
        {
            // Only full keys are resolved through the class map. A partial key returns null, so
            // the caller has to fall back to another lookup.
            if (vals.Length != Properties.Length)
                return null;
            var classMap = cache.GetClassMap(DeclaringClass);
            // For a non-primary unique index, the primary key values are picked out of vals by
            // position, and the object is then fetched by its primary key.
            if (IsPrimaryKey)
                return classMap.VelnefenGetObjectAtKey(vals);
            if (MappingPrimaryKeyIndexes != null)
            {
                var matches = new object[MappingPrimaryKeyIndexes.Length];
                for (var m = 0; m < MappingPrimaryKeyIndexes.Length; m++)
                    matches[m] = vals[MappingPrimaryKeyIndexes[m]];
                return classMap.VelnefenGetObjectAtKey(matches);
            }
            return null;
        }

        public UbiBaseObject EvalObject(UbiBaseObject fromInstance, object[] vals)
        {
            using var context = SbfContext.FromMainManager(fromInstance.MainManager);
            context.QueryContext
                .SetIndexToQuery(this)
                .SetValuesForIndex(vals)
                .SetMainFactory(DeclaringClass)
                .SetRootInstance(fromInstance);
            return EvalObject(context);
        }

        internal UbiBaseObject EvalObject(SbfContext context)
        {
            SbfMonitorCk ck = null;

            if (SbfCacheConfigContainer.MonitorCacheRequestsExtended)
                ck = SbfCacheMonitorService.Instance.StartMonitorSection();

            try
            {
                var mainManager = (SbfBaseMainManager)context.MainManager;

                // case velnefen
                if (mainManager.Layer == UbiBaseObject.LayerEnum.Velnefen)
                {
                    var ucoll = VelnefenQueryCollection(context, true);
                    return ucoll.Count == 0 ? null : (UbiBaseObject)ucoll[0];
                }

                // case proxy
                if (mainManager.Layer == UbiBaseObject.LayerEnum.Proxy)
                {
                    var patchedKeysToAdd = new List<UbiRemoteKey>();
                    var col = ProxyQueryCollection(mainManager, context, true, patchedKeysToAdd);
                    UbiRemoteKey ukey;
                    // A match from the remote collection wins. When there is none, the first key
                    // added by scope patches is used.
                    if (col.Count > 0)
                        ukey = (UbiRemoteKey)col.Values[0];
                    else
                        ukey = patchedKeysToAdd.Count > 0 ? patchedKeysToAdd[0] : null;
                    return ukey == null ? null : mainManager.ProxyContext.Relay.GetProxy(ukey);
                }

                // Only the velnefen and proxy layers can resolve a single object. Azure is supported
                // for collections only.
                throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(mainManager.Layer));
            }
            finally
            {
                // The monitor section is closed in finally, so it is counted even when the lookup
                // throws. Each call counts as one index query.
                if (SbfCacheConfigContainer.MonitorCacheRequestsExtended)
                {
                    SbfCacheMonitorService.Instance.EndMonitorSection(ck, this, 1); // count as one index query
                    SbfCacheMonitorService.Instance.EndMonitorSection(ck, SbfCacheMonitorService.Instance.IndexResolution, 1);
                }
            }
        }

        public UbiCollection EvalCollection(UbiBaseObject fromInstance, object[] vals)
        {
            using var context = SbfContext.FromMainManager(fromInstance.MainManager);
            context.QueryContext
                .SetRootInstance(fromInstance)
                .SetValuesForIndex(vals)
                .SetIndexToQuery(this);
            return EvalCollection(context);
        }

        internal UbiCollection EvalCollection(SbfContext context)
        {
            SbfMonitorCk ck = null;

            if (SbfCacheConfigContainer.MonitorCacheRequestsExtended)
                ck = SbfCacheMonitorService.Instance.StartMonitorSection();

            try
            {
                var mainManager = (SbfBaseMainManager)context.MainManager;
                if (mainManager.Layer == UbiBaseObject.LayerEnum.Velnefen)
                    return VelnefenQueryCollection(context, false);

                if (mainManager.Layer == UbiBaseObject.LayerEnum.Proxy)
                {
                    var patchedKeysToAdd = new List<UbiRemoteKey>();
                    var remoteColl = ProxyQueryCollection(mainManager, context, false, patchedKeysToAdd);
                    var coll = mainManager.ProxyContext.Relay.GetProxies(remoteColl);
                    // Keys that exist only through scope patches are fetched in a second call and
                    // appended after the remote results. That second request reuses the remote
                    // collection's domain, index, sort settings and restricting values.
                    if (patchedKeysToAdd != null && patchedKeysToAdd.Count > 0)
                    {
                        var addColl = mainManager.ProxyContext.Relay.GetProxies(new UbiRemoteCollection(remoteColl.DomainName, remoteColl.IndexName, patchedKeysToAdd.ToArray(), remoteColl.SortStrings, remoteColl.SortBits, remoteColl.RestrictingValues));
                        foreach (var val in addColl)
                            coll.Add(val);
                    }
                    return coll;
                }

                if (mainManager.Layer == UbiBaseObject.LayerEnum.Azure)
                    return mainManager.AzureContext.GetCollection(this);

                throw new UbiException(UbiMetaStrings.InvalidBaseObjectLayer(mainManager.Layer));
            }
            finally
            {
                if (SbfCacheConfigContainer.MonitorCacheRequestsExtended)
                {
                    SbfCacheMonitorService.Instance.EndMonitorSection(ck, this, 1); // count as one index query
                    SbfCacheMonitorService.Instance.EndMonitorSection(ck, SbfCacheMonitorService.Instance.IndexResolution, 1);
                }
            }

        }

        #endregion

        #region ambiguity fix stuff

        /// <summary>
        /// These markers stand in for lookup values beyond a column's range, as produced by
        /// FixedValues. They are compared by reference, not by their text.
        /// </summary>
        internal static readonly object OutOfUpperBound = "OutOfUpperBound";
        internal static readonly object OutOfLowerBound = "OutOfLowerBound";

        public static readonly UbiIndex[] EmptyArray = new UbiIndex[0];

        public string GetSqlPredicate(SbfSqlDialect dialect, object[] vals, SbfSqlParametrizedStatement pFilter = null)
        {
            return SbfSqlBuilder.GetSqlPredicate(dialect, Properties, vals, pFilter);
        }

        /// <summary>
        /// This is meant to be called only for lookups by index. Any value outside the SQL domain's
        /// range is replaced by a bound marker, so it is never truncated when a parameter or SQL
        /// string is built. Null values and non-numeric domains pass through as they are.
        /// </summary>
        public object[] FixedValues(object[] values)
        {
            // Note: to be called only against lookup by index
            // fix ambiguous values to avoid truncation issues when building parameter or SQL string:
            // -> r-value out of bound of l-value range
            var fixedValues = new object[values.Length];
            bool changed = false;
            for (var i = 0; i < values.Length; i++)
            {
                var object_value = values[i];
                fixedValues[i] = object_value;
                if (object_value != null)
                {
                    UbiDomain my_contextual_domain = Properties[i].Domain;
                    UbiDomain my_domain = my_contextual_domain.SqlDomain;
                    // case of decimal
                    if (my_domain is UbiDecimal.Domain t)
                    {
                        // The domain can hold at most Precision - Scale integer digits, so
                        // 10^(Precision - Scale) is the first magnitude out of range. For example,
                        // Precision 5 and Scale 2 give a max of 1000, so 1000 and above become
                        // OutOfUpperBound, and -1000 and below become OutOfLowerBound.
                        decimal max = UbiDecimal.GetPowerOf10(t.Precision - t.Scale);
                        decimal min = -max;
                        if (my_contextual_domain.CompareValues(object_value, max) >= 0)
                            fixedValues[i] = OutOfUpperBound;
                        else if (my_contextual_domain.CompareValues(object_value, min) <= 0)
                            fixedValues[i] = OutOfLowerBound;
                    }

                    // case of some integer
                    else if (my_domain is global::Valdera.Kernel.Core.UbiInteger.Domain my_integer_domain)
                    {
                        // A MaxValue below MinValue marks an integer domain with no range, so the
                        // value is kept as given.
                        if (my_integer_domain.MaxValue < my_integer_domain.MinValue) // OK, no constaints
                            continue;

                        long value;
                        if (object_value is short)
                            value = UbiInteger.UnboxShort(object_value);
                        else if (object_value is int)
                            value = UbiInteger.Unbox(object_value);
                        else if (object_value is long)
                            value = UbiInteger.UnboxLong(object_value);
                        else
                            continue;

                        if (value > my_integer_domain.MaxValue)
                            fixedValues[i] = OutOfUpperBound;
                        else if (value < my_integer_domain.MinValue)
                            fixedValues[i] = OutOfLowerBound;
                    }
                    // This is a reference comparison on boxed objects. It is true only when the
                    // value was replaced by one of the bound markers.
                    changed = changed || fixedValues[i] != object_value;
                }
            }

            // The caller's array is returned unchanged when nothing was replaced, so no copy
            // escapes in the common case.
            return changed ? fixedValues : values;
        }

        internal static SbfSqlParametrizedStatement GetSqlPositionPredicate(UbiCache cache, SbfSqlParametrizedStatement pFilter,
                                                                            UbiProperty[] properties, SbfSqlDialect dialect,
                                                                            object[] vals,
                                                                            int[] ops, string tableAlias = null)
        {
            // A null or empty vals produces no predicate, and the result is null. Otherwise ops
            // must give exactly one operator for each value.
            if (vals == null || vals.Length == 0)
                return null;
            UbiCore.Assert(ops.Length == vals.Length);
            return SbfSqlBuilder.GetSqlPositionPredicate(cache, pFilter, properties, dialect, vals, ops, tableAlias);
        }

        internal static SbfSqlParametrizedStatement GetSqlPositionPredicate(UbiCache cache, SbfSqlParametrizedStatement pFilter, UbiProperty[] properties, SbfSqlDialect dialect, object[] vals, int op)
        {
            if (vals == null || vals.Length == 0)
                return null;
            // The single operator is applied to every value.
            var ops = new int[vals.Length];
            for (var i = 0; i < ops.Length; i++)
                ops[i] = op;
            return SbfSqlBuilder.GetSqlPositionPredicate(cache, pFilter, properties, dialect, vals, ops, null);
        }

        /// <summary>
        ///<para>Gets the sql column names for the properties which has been computed.</para>
        ///<para><b>Deprecated</b> Need to support ORDER BY ASC | DESC</para>
        /// </summary>
        public void AppendSqlColumnNames(SbfSqlDialect dialect, string tablePrefix, string orderByStr, StringBuilder sbuf)
        {
            var count = 0;

            for (var i = 0; i < Properties.Length; i++)
            {
                var prop = Properties[i];
                // Properties that load on demand are left out of the column list, and the comma
                // counter counts only the columns actually written.
                if (!prop.ShouldBeLoadedOnDemand)
                {
                    if (count > 0)
                        sbuf.Append(",");

                    prop.AppendSqlColumnName(dialect, tablePrefix, orderByStr != null, sbuf);
                    // The order keyword follows every column written, and the column name is
                    // appended knowing that an order is present.
                    if (orderByStr != null)
                        sbuf.Append(" " + orderByStr);

                    count++;
                }
            }
        }

        /// <summary>
        /// <para>Gets the sql column names for the properties which has been computed.</para>
        /// <para>Deprecated Need to support ORDER BY ASC / DESC</para>
        /// </summary>
        public string GetSqlColumnNames(SbfSqlDialect dialect, string orderByStr)
        {
            var sbuf = new StringBuilder();
            AppendSqlColumnNames(dialect, null, orderByStr, sbuf);
            return sbuf.ToString();
        }
        #endregion
    }
    #endregion UbiIndex
}
