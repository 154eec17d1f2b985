/*
 * Builds instances of a persisted class from SQL result sets, XML, proxy relays or delimited
 * strings, and generates the SQL text and prepared commands that insert, update, delete and create
 * the class's table and its foreign key constraints. The nested Factory holds per-class metadata:
 * the ordered Properties list, registered indices with at most one primary key, table names and a
 * cached commit-weight flag. Except for the XmlDocument overload, each creation path here first
 * calls the abstract NewInstance(UbiMainManager) and then a layer-specific initializer on the new
 * object's context. Statement builders walk Properties in one fixed order and filter each property
 * by SkipColumn, key membership and optional BitArrays indexed by ValueOffset, which keeps column
 * lists, value lists and prepared parameters aligned. Index lookups ignore case and fall back from
 * exact names to unique-suffixed names, then to cache-specific names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Reflection;

namespace Valdera.Kernel.Meta
{
    //#####################################################################
    //#####################################################################

    public abstract partial class UbiBaseObject : UbiKernelObject, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, ISerializable, IComparable
    {
        //#####################################################################
        //#####################################################################

        #region ClassFactory

        [Serializable]
        public abstract partial class Factory : UbiInterface
        {
            //##################################################################

            private const string JOIN_PREFIX = "T";
            private readonly List<UbiSequenceObject.SequenceContext> _sequenceContexts = new List<UbiSequenceObject.SequenceContext>();
            private readonly Dictionary<UbiSequenceObject.SequenceContext, UbiProperty> _sequencePropertyByContext = new Dictionary<UbiSequenceObject.SequenceContext, UbiProperty>();
            internal int _extensionCount;
            private UbiProperty[] _allColumns;
            private bool _allowsDirectUpdate;
            private FactoryContext _context;
            private bool _definesAtLeastOneDomainParameter;
            /// <summary>
            /// Cached result of FatWeigthCommit. It stays null until the getter first runs, and the
            /// getter only computes it while it has no value. After that the weight is fixed, even
            /// if properties change later.
            /// </summary>
            private bool? _fatWeightCommit;
            /// <summary>
            /// Starts as the shared empty index array. AddIndex reassigns it to whatever
            /// UbiArrayReflect.Append returns, and the lookup methods below scan it in registration
            /// order.
            /// </summary>
            private UbiIndex[] _indices = UbiIndex.EmptyArray;
            private bool _isPrecious;
            private bool _isRoot;
            private bool _isSqlView;
            //##################################################################
            //# FIELDS                                       
            //##################################################################
            private UbiHashtable _propertiesByOriginalName;
            private UbiProperty _modificationStampProperty;
            private UbiProperty _creationStampProperty;
            private bool _supportsSystemTimestamps;
            /// <summary>
            /// Primary key index recorded by AddIndex when an added index reports IsPrimaryKey.
            /// AddIndex asserts that it was still unset, so at most one primary key is registered
            /// per factory.
            /// </summary>
            private UbiIndex _primaryKey;
            private UbiIndex _secondaryKey;
            private string _schemaName;
            private string _shortTableName;

            //#################################################################
            //#################################################################
            public abstract UbiBaseObject NewInstance(UbiMainManager mainManager);
            //####################################################################
            //####################################################################
            public const string InstanceIdPropertyName = "InstanceId";
            /// <summary>
            /// Both constructors set this to a one-element array holding the factory name.
            /// </summary>
            private string[] _originalTableNames;
            /// <summary>
            /// Join condition that SqlCombineOriginalTableJoin merges into conditions passed
            /// without a table prefix.
            /// </summary>
            private string _originalTableJoin;
            private string _tableName;

            //####################################################################
            //####################################################################
            //####################################################################
            //####################################################################
            //####################################################################

            protected Factory(UbiBaseWorld world, Type type, string name)
                : base(world, type, name)
            {
                // The table name starts out as the factory name, and the original table list holds
                // that same single name.
                TableName = name;
                _originalTableNames = new string[] { name };
            }

            //####################################################################
            //####################################################################

            protected Factory(string name, Type type)
                : base(null, type, name)
            {
                TableName = name;
                _originalTableNames = new string[] { name };
                // Only this constructor registers the factory in the shared
                // UbiBaseObject._factories map, under its SyncRoot lock. The key is lower-cased,
                // so names that differ only in case map to the same entry.
                lock (UbiBaseObject._factories.SyncRoot)
                {
                    UbiBaseObject._factories[name.ToLower()] = this;
                }
            }

            //####################################################################
            //# 
            //####################################################################
            public FactoryContext Context
            {
                // The getter is public, but only the factory and its subclasses can assign the
                // context, because the setter is protected.
                get { return _context; }
                protected set { _context = value; }
            }

            //##########################################################################
            //##########################################################################
            //##########################################################################
            //##########################################################################

            internal UbiBaseObject NewInstance(UbiCache cache, Valdera.Kernel.Sql.SbfSqlDialect dialect, Valdera.Kernel.Sql.UbiSqlResultSet rs, long transactionTick)
            {
                // Reads the row with the factory's full Properties list and a tick supplied by the
                // caller, delegating to the five-argument overload.
                return NewInstance(cache, dialect, rs, Properties, transactionTick);
            }

            //##########################################################################
            //##########################################################################
            //##########################################################################
            //##########################################################################

            /// <summary>Call this function to build new instances with a SqlCursor</summary>
            /// <param name="cache">optional (may be null)</param>
            /// <param name="dialect"></param>
            /// <param name="rs"></param>
            /// <returns></returns>
            public UbiBaseObject NewInstance(UbiCache cache, Valdera.Kernel.Sql.SbfSqlDialect dialect, Valdera.Kernel.Sql.UbiSqlResultSet rs)
            {
                // Public entry point. It reads all properties and stamps the instance with the
                // cache's LastCommitTick instead of an explicit transaction tick.
                return NewInstance(cache, dialect, rs, Properties, cache.LastCommitTick);
            }

            //##########################################################################
            //##########################################################################
            //##########################################################################
            //##########################################################################

            internal UbiBaseObject NewInstance(UbiCache cache, ref int colPos, Valdera.Kernel.Sql.SbfSqlDialect dialect,
                                               Valdera.Kernel.Sql.UbiSqlResultSet rs, UbiProperty[] properties, long transactionTick)
            {
                // The instance is first bound to the cache's main manager, and only then does its
                // context read the row, so the context already knows its manager while decoding.
                var i = NewInstance(cache.MainManager);

                // colPos is passed by reference, so the caller gets back whatever column position
                // InitFromSql reaches and can keep reading further columns from the same row.
                i.VelnefenContext.InitFromSql(dialect, ref colPos, rs, properties, transactionTick);
                // An instance loaded through a read-only cache is flagged read-only as well, so
                // the flag follows the cache the data came from.
                if (cache != null && cache.IsReadOnly)
                {
                    i.IsReadOnly = true;
                }

                return i;
            }

            //##########################################################################
            //##########################################################################
            //##########################################################################
            //##########################################################################

            internal UbiBaseObject NewInstance(UbiCache cache, Valdera.Kernel.Sql.SbfSqlDialect dialect, Valdera.Kernel.Sql.UbiSqlResultSet rs,
                                               UbiProperty[] properties, long transactionTick)
            {
                // Same build-then-initialize order as the colPos overload, but no running column
                // position is kept across calls.
                var i = NewInstance(cache.MainManager);

                i.VelnefenContext.InitFromSql(dialect, rs, properties, transactionTick);
                if (cache != null && cache.IsReadOnly)
                {
                    i.IsReadOnly = true;
                }

                return i;
            }



            //##################################################################
            //##################################################################
            //##################################################################
            //##################################################################

            internal UbiBaseObject CreateNewFlatInstance(UbiCache cache, Valdera.Kernel.Sql.SbfSqlDialect dialect, Valdera.Kernel.Sql.UbiSqlResultSet rs,
                                                         int flatI)
            {
                var i = NewInstance(cache.MainManager);

                // flatI goes straight to InitFromFlatSql. Unlike the other SQL readers in this
                // class, this path does not copy the cache's read-only flag onto the new instance.
                i.VelnefenContext.InitFromFlatSql(dialect, rs, flatI);

                return i;
            }

            //############################################################################
            //############################################################################
            //############################################################################
            //############################################################################
            //############################################################################

            internal UbiBaseObject CreateVelnefenClone(UbiObjectBuilder builder, UbiBaseObject objToClone,
                                                     bool forEdit)
            {
                // Cloning applies only to instances on the velnefen layer. The assertion runs
                // before the source's cache is touched.
                objToClone.AssertVelnefenLayer();

                var c = objToClone.VelnefenContext.Cache;

                // With a distributed cache, the source is first patched from the shared cache so
                // the clone starts from its latest state. If that patch shows another process
                // deleted the instance, a UbiException is thrown naming the class and primary key,
                // and no clone is built.
                if (c.UseDistributedCache)
                {
                    objToClone.VelnefenContext.PatchFromDistributedCache();
                    if (objToClone.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Deleted)
                    {
                        throw new UbiException("This instance has been deleted by another process and thus can't be updated (" +
                            objToClone.VelnefenContext.Factory.Name + " : " + objToClone.VelnefenContext.PrimaryKey + ")");
                    }
                }

                var ctc = c.GetClassMap(this).TransactionTick;
                var otc = objToClone.VelnefenContext.TransactionTick;

                UbiBaseObject newInstance = null;


                if (c == null)
                {
                    newInstance = (UbiBaseObject)NewInstance();
                    newInstance.VelnefenContext.InitClone(builder, objToClone, forEdit);
                }
                else
                {
                    // The clone is bound to the source cache's main manager, then InitClone fills
                    // it from the source. forEdit and the builder are passed through unchanged.
                    newInstance = NewInstance(c.MainManager);
                    newInstance.VelnefenContext.InitClone(builder, objToClone, forEdit);
                }

                //###########################################################################
                //###########################################################################
                // TRICK 
                // Allow later to compare instances in Windows'like ListView. 
                // In future version, we should perhaps extent the SbfComparer.
                // Now, ListView relies on Equals)() which is DEFINED TO COMPARE primary keys
                // (or record#!), but relying only on a referential equality 
                // for big collection makes it very fast. 
                // Doing that, it allows part of the old implementation to work,
                // but don't use any of that 'old' way.
                //
                newInstance._instanceId = objToClone._instanceId;
                //###########################################################################
                //###########################################################################

                // If the factory supports system timestamps, they must be initialized from the 
                // original instance as the InitClone method is not able to initialize them if they
                // are codeless. 
                if (objToClone.GetFactory().SupportsSystemTimestamps)
                {
                    // The two stamp values are read from the source's context and written into the
                    // clone's after InitClone has already run. Nothing later in this method
                    // touches them, so they keep the source's values.
                    var sourceBc = objToClone.VelnefenContext;
                    var clonedBc = newInstance.VelnefenContext;

                    // The WriteBasicValue() method handles a null value, but when
                    // the timestamp properties are not null, this array's values will be overwritten
                    // by the InitClone method and the original value will be lost.
                    clonedBc.WriteBasicValue(CreationStampProperty,
                                             sourceBc.ReadBasicValue(CreationStampProperty));
                    clonedBc.WriteBasicValue(ModificationStampProperty,
                                             sourceBc.ReadBasicValue(ModificationStampProperty));
                }

                return newInstance;
            }

            //#########################################################################
            //#########################################################################
            //#########################################################################
            //#########################################################################

            public virtual UbiClassInstance NewInstance()
            {
                // Parameterless creation attaches no main manager. It is virtual, so subclasses
                // can change what it returns.
                return NewInstance((UbiMainManager)null);
            }
            //############################################################################
            //############################################################################
            //############################################################################
            //############################################################################
            //############################################################################
            //############################################################################
            //############################################################################
            //#
            public UbiBaseObject NewXmlInstance(XmlElement elt)
            {
                // Built without a main manager. The XML element is the only data source.
                var instance = NewInstance((UbiMainManager)null);

                // Init with a null cache runs before InitFromXML, so the XML values load into an
                // initialized instance that has no cache.
                instance.Init((UbiCache)null);
                instance.VelnefenContext.InitFromXML(elt);

                return instance;
            }
            //###############################################################
            //###############################################################
            //###############################################################
            //###############################################################

            public UbiBaseObject NewInstance(Valdera.Proxy.Main.UbiProxyMappingContext mappingContext, UbiBaseObject proxyInstanceToCopy)
            {
                // The source must be on the proxy layer. Its ProxyContext supplies the relay,
                // remote key and main manager for the copy.
                proxyInstanceToCopy.AssertProxyLayer();
                var pc = proxyInstanceToCopy.ProxyContext;

                // The copy joins the source relay's main manager. Init binds it to the same relay
                // and remote key with the mapping context's builder, and CopyFrom then takes over
                // the proxy state through that mapping context.
                var ni = NewInstance(pc.Relay.UbiMainManager);

                ni.Init(pc.Relay, pc.RemoteKey, mappingContext.Builder);
                ni.ProxyContext.CopyFrom(mappingContext, pc);

                // The proxy copy takes the source's instance id, just as velnefen clones do, so both
                // count as the same instance wherever the id is compared.
                ni._instanceId = proxyInstanceToCopy._instanceId;

                return ni;
            }

            //############################################################################
            //# 
            //############################################################################
            public UbiBaseObject NewInstance(Valdera.Proxy.Main.SbfRelay relay, Valdera.Kernel.Remoting.UbiRemoteKey remoteKey)
            {
                // The builder comes from the transaction scope currently active for the relay's
                // main manager. If no scope exists, Init receives null instead.
                var txScope = UbiTransactionScope.GetScope(relay.UbiMainManager);

                // Created through the virtual parameterless NewInstance, so no main manager is
                // attached before Init binds the relay and remote key.
                var ni = (UbiBaseObject)NewInstance();

                ni.Init(relay, remoteKey, (txScope != null) ? txScope.Builder : null);

                // For a root class the instance is cast through object to SbfBaseMainManager
                // before InitMainManager is called. A root factory's instances must therefore
                // derive from that type, or the cast throws InvalidCastException.
                if (ni.GetFactory().IsRoot)
                {
                    // necessary to create temporary instance on the other side
                    ((SbfBaseMainManager)(object)ni).InitMainManager();
                }

                return ni;
            }
            public UbiBaseObject NewInstance(XmlDocument xmlDoc)
            {
                // Delegates to CreateFromXmlDocument with a null first argument and casts the
                // result to UbiBaseObject.
                return (UbiBaseObject)CreateFromXmlDocument(null, xmlDoc);
            }

            //############################################################################
            //#
            //############################################################################

            public virtual bool FatWeigthCommit
            {
                get
                {
                    // The sum is computed only on first access and then cached in
                    // _fatWeightCommit.
                    if (!_fatWeightCommit.HasValue)
                    {
                        double d = 0;
                        // Only persistent, enabled, non-system properties count. Volatile,
                        // disabled and system properties add nothing to the weight.
                        foreach (var p in Properties)
                        {
                            if (p.IsVolatile == false && p.IsEnabled && !p.IsSystem)
                            {
                                d += p.RawDomain.StorageSize;
                            }
                        }

                        // Convert.ToInt32 rounds to the nearest integer, with ties going to the
                        // even one. Storage sizes summing to 1400 give 1.4, which rounds to 1, so
                        // the result is false. A sum of 1500 gives 1.5, which rounds to 2, so the
                        // result is true. The summed size has to round to at least 2 thousand.
                        int w = Convert.ToInt32(d / 1000);
                        _fatWeightCommit = w > 1 ? true : false; // heavy if instance weigth is > 1 k
                    }

                    return _fatWeightCommit.Value;
                }
            }



            private void SqlCreatePrepareParameters(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache, IDbCommand command,
                                                    bool doPrimary, bool doNonPrimary)
            {
                // Convenience overload with no property filter, so every column that SkipColumn
                // keeps is considered.
                SqlCreatePrepareParameters(dialect, cache, command, doPrimary, doNonPrimary, null);
            }
            //###########################################################################
            //# 
            //###########################################################################

            private void SqlCreatePrepareParameters(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache,
                                                    IDbCommand command,
                                                    bool doPrimary, bool doNonPrimary,
                                                    BitArray props)
            {
                // A null filter becomes an all-true BitArray sized to Properties.Length. Filters
                // are indexed by each property's ValueOffset, so every ValueOffset must be below
                // that length.
                if (props == null)
                {
                    props = new BitArray(Properties.Length, true);
                }

                var ps = Properties;
                foreach (var p in ps) // don't use own property list !
                {
                    // A property gets a parameter only if three things hold: its filter bit is
                    // set, SkipColumn keeps it, and its key membership matches the requested
                    // kinds. For example, doPrimary false with doNonPrimary true creates
                    // parameters only for non-key columns whose bit is set.
                    if (props[p.ValueOffset] && !SkipColumn(cache, p, dialect))
                    {
                        bool isPrimaryKey = p.BelongsToPrimaryKey;
                        if ((doPrimary && isPrimaryKey) || (doNonPrimary && !isPrimaryKey))
                        {
                            p.CreateSqlParameter(dialect, command);
                        }
                    }
                }
            }
            //###########################################################################
            //# 
            //###########################################################################
            internal void SqlPrepareInsert(SbfContext context, Valdera.Kernel.Sql.SbfSqlDialect dialect,
                                           UbiCache cache, IDbCommand command)
            {
                // Builds the insert text through the same builder used for literal inserts, but
                // with a null instance. It then creates parameters for all kept columns in
                // Properties order. Prepare is called last, once the command text and parameters
                // are in place.
                var s = SqlGetPreparedInsertString(context, dialect, cache);

                command.CommandText = s;
                SqlCreatePrepareParameters(dialect, cache, command, true, true);
                command.Prepare();
            }
            //#
            internal void SqlPrepareUpdate(SbfContext context, Valdera.Kernel.Sql.SbfSqlDialect dialect,
                                           UbiCache cache,
                                           IDbCommand command, BitArray props)
            {
                // Parameters are created in two passes: first the filtered non-key columns, then
                // every key column. This follows the update text, where the SET assignments come
                // before the WHERE key conditions, so the parameters are added in the order the
                // text uses them.
                var s = SqlGetPreparedUpdateString(dialect, cache, props);

                command.CommandText = s;
                SqlCreatePrepareParameters(dialect, cache, command, false, true, props);
                SqlCreatePrepareParameters(dialect, cache, command, true, false);

                command.Prepare();
            }

            //#
            internal void SqlPrepareUpdate(SbfContext context, Valdera.Kernel.Sql.SbfSqlDialect dialect,
                                           UbiCache cache, IDbCommand command)
            {
                // Passes a null filter, so every kept non-key column is assigned and gets a
                // parameter.
                SqlPrepareUpdate(context, dialect, cache, command, null);
            }

            //#
            internal void SqlPrepareDelete(SbfContext context, Valdera.Kernel.Sql.SbfSqlDialect dialect,
                                           UbiCache cache, IDbCommand command)
            {
                // The delete command gets key parameters only, matching the WHERE clause built
                // from key columns when the class has a primary key.
                var s = SqlGetPreparedDeleteString(context.QueryContext, dialect, cache);
                command.CommandText = s;
                SqlCreatePrepareParameters(dialect, cache, command, true, false);
                command.Prepare();
            }

            //#########################################################################
            //# 
            //#########################################################################

            internal string SqlGetFirstColumnName(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache)
            {
                // Returns the column name of the first property, in Properties order, that
                // IsTableColumn accepts. A class without any such property raises UbiException
                // naming the factory.
                foreach (var p in Properties)
                {
                    if (IsTableColumn(p))
                    {
                        return p.GetFirstSqlColumnName(dialect);
                    }
                }

                throw new UbiException("no SQL column in: " + this);

            }

            //#########################################################################
            //#########################################################################
            //#########################################################################
            //#########################################################################

            private string SqlGetColumnValues(SbfContext context, Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiBaseObject velnefenInstance)
            {
                // Builds a comma-separated list with one value per property that SkipColumn keeps
                // when called without a cache, in Properties order. The prepared insert builds
                // this same list with a null instance.
                var ctn = new StringBuilder();

                int i = 0;
                foreach (var p in Properties)
                {
                    if (SkipColumn(null, p, dialect))
                        continue;

                    if (i++ > 0) ctn.Append(",");
                    p.AppendSqlColumnValue(context, dialect, velnefenInstance, ctn);
                }

                return ctn.ToString();
            }

            //#########################################################################
            //# 
            //#########################################################################
            internal string SqlCombineOriginalTableJoin(string sqlCondition, bool prefixed)
            {
                // A condition that is already prefixed comes back unchanged. Otherwise it is
                // merged with the original table join through SqlCombineConditions.
                if (prefixed)
                    return sqlCondition;

                return Valdera.Kernel.Sql.SbfSqlBuilder.SqlCombineConditions(_originalTableJoin, sqlCondition);
            }

            //#########################################################################
            internal string GetSqlAlias(Valdera.Kernel.Sql.SbfSqlConnectionInfo cnxInfo)
            {
                // The alias is derived from the unbracketed table name, so bracket characters
                // never reach the dialect's alias function.
                return cnxInfo.Dialect.GetTableAlias(SqlGetTableNameImplementation(cnxInfo, false));
            }

            //#########################################################################
            //# 
            //#########################################################################

            private string SqlGetTableNameImplementation(Valdera.Kernel.Sql.SbfSqlConnectionInfo cnxInfo, bool bracketed)
            {
                // GetTableName resolves the name for the given connection. The dialect adds
                // brackets only when asked.
                string n = GetTableName(cnxInfo);

                if (bracketed)
                    return cnxInfo.Dialect.BracketName(n);
                else
                    return n;
            }

            //#########################################################################
            //#########################################################################

            private string SqlGetColumnNames(Valdera.Kernel.Sql.SbfSqlConnectionInfo cnxInfo, bool forReadAccess)
            {
                // Lists all columns, key and non-key, with no table prefix and no alias.
                // forReadAccess is passed through to the builder.
                return Valdera.Kernel.Sql.SbfSqlBuilder.SqlGetColumnNames(this, cnxInfo, Properties,
                                                                          true, true, false, null, forReadAccess);
            }

            //#########################################################################
            //#########################################################################

            private string SqlGetColumnNames(Valdera.Kernel.Sql.SbfSqlConnectionInfo cnxInfo, bool doPrimary, bool doNonPrimary,
                                             bool prefixByTable, bool forReadAccess)
            {
                // Same builder call over the factory's own Properties, letting the caller choose
                // key or non-key columns and table prefixing.
                return Valdera.Kernel.Sql.SbfSqlBuilder.SqlGetColumnNames(this, cnxInfo, Properties,
                                                                          doPrimary, doNonPrimary, prefixByTable, null, forReadAccess);
            }

            //#########################################################################
            //#########################################################################

            private string SqlGetColumnNames(Valdera.Kernel.Sql.SbfSqlConnectionInfo cnxInfo, UbiProperty[] properties, bool doPrimary, bool doNonPrimary,
                                             bool prefixByTable, bool forReadAccess)
            {
                // Variant that takes an explicit property array instead of the factory's
                // Properties.
                return Valdera.Kernel.Sql.SbfSqlBuilder.SqlGetColumnNames(this, cnxInfo, properties, doPrimary,
                                                                          doNonPrimary, prefixByTable, null, forReadAccess);
            }
            //#########################################################################
            //#########################################################################
            //#########################################################################
            //#########################################################################

            private string SqlGetColumnNames(Valdera.Kernel.Sql.SbfSqlConnectionInfo cnxInfo, UbiProperty[] properties, bool doPrimary, bool doNonPrimary,
                                             bool prefixByTable, string tableAlias, bool forReadAccess)
            {
                // Variant that also passes a table alias to the builder.
                return Valdera.Kernel.Sql.SbfSqlBuilder.SqlGetColumnNames(this, cnxInfo, properties, doPrimary,
                                                                          doNonPrimary, prefixByTable, tableAlias, forReadAccess);
            }

            //#########################################################################
            //#########################################################################

            private string[] SqlGetTableNames(Valdera.Kernel.Sql.SbfSqlConnectionInfo cnxInfo, Factory[] subFactories, bool bracketed)
            {
                // The caller's array is copied. This factory is added at the front only when it is
                // missing. For example, [B, C] yields names for [this, B, C], while [B, this]
                // stays in that order.
                var factories = new List<Factory>(subFactories);

                // Insure that the current factory is in the list
                if (!factories.Contains(this))
                    factories.Insert(0, this);

                var n = new string[factories.Count];
                int i = 0;
                foreach (var f in factories)
                {
                    // Each factory resolves its own table name for the connection, and brackets
                    // are added only when requested.
                    string s = f.GetTableName(cnxInfo);

                    if (bracketed)
                        s = cnxInfo.Dialect.BracketName(s);
                    n[i++] = s;
                }

                return n;
            }

            //#########################################################################
            //#########################################################################
            internal string SqlGetSortedQueryString(Valdera.Kernel.Sql.SbfSqlDialect dialect, SbfQueryContext queryContext)
            {
                var sb = new StringBuilder();
                // The order-by list contains only primary key columns, prefixed by table name and
                // requested for read access, so query results come back sorted by key.
                string s = SqlGetColumnNames(queryContext.ConnectionInfo, true, false, true, true);

                // This factory and the order-by clause are set on queryContext before the builder
                // is asked for the query text, so the builder sees both.
                sb.Append(Valdera.Kernel.Sql.SbfSqlBuilder.SqlGetQueryString(queryContext.SetMainFactory(this).SetSqlOrderByClause(s)));
                return sb.ToString();

            }

            //#########################################################################
            //#########################################################################

            private string SqlGetColumnAssignments(SbfQueryContext queryContext,
                                                   Valdera.Kernel.Sql.SbfSqlDialect dialect,
                                                   UbiCache cache, UbiBaseObject velnefenInstance, string sep, bool forKey,
                                                   BitArray indices)
            {
                // forKey selects key columns, which go in a WHERE clause, or non-key columns,
                // which go in a SET clause. A non-null indices array further limits the result to
                // properties whose ValueOffset bit is set. The separator goes only between
                // entries, so an empty selection returns an empty string.
                var ctn = new StringBuilder();

                int i = 0;
                var ps = Properties;
                foreach (var p in ps) // don't use own property list !
                {
                    if (SkipColumn(cache, p, dialect))
                    {
                        continue;
                    }

                    // For example, the update's SET clause calls this with ", " and forKey false,
                    // giving non-key assignments separated by commas. The WHERE clause calls it
                    // with " AND " and forKey true, giving one condition per key column.
                    if (p.BelongsToPrimaryKey == forKey)
                    {
                        if (indices != null && !indices.Get(p.ValueOffset))
                        {
                            continue;
                        }

                        if (i++ > 0)
                        {
                            ctn.Append(sep);
                        }

                        p.AppendSqlColumnAssignment(queryContext, dialect, velnefenInstance, sep, ctn, forKey);
                    }
                }

                return ctn.ToString();
            }

            //#########################################################################
            //#########################################################################

            private string SqlGetInsertString(SbfContext context, Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache, UbiBaseObject velnefenInstance)
            {
                // Produces INSERT INTO table (columns) VALUES (values). The column list and the
                // value list come from different builders, so both must select the same properties
                // in the same order for each value to land in its column.
                var sb = new StringBuilder();

                // INSERT
                sb.Append("INSERT INTO ");

                // table
                sb.Append(SqlGetTableNameImplementation(cache.ConnectionInfo, true));

                // columns
                sb.Append(" (");
                // forReadAccess is false because these columns are being written, not read.
                sb.Append(SqlGetColumnNames(cache.ConnectionInfo,false));

                // values
                sb.Append(") VALUES (");
                sb.Append(SqlGetColumnValues(context, dialect, velnefenInstance));
                sb.Append(")");

                return sb.ToString();
            }

            //#########################################################################
            //#########################################################################

            private BitArray CreatePropertyIndices(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache, UbiProperty[] props)
            {
                // Sets one bit for each property of props, or of Properties when props is null,
                // that has no ExpressionStr and that SkipColumn keeps. The array is always
                // Properties.Length long, whatever props holds.
                var n = new BitArray(Properties.Length, false);

                if (props == null)
                {
                    props = Properties;
                }

                foreach (var p in props)
                {
                    if (p.ExpressionStr != null || SkipColumn(cache, p, dialect))
                    {
                        continue;
                    }

                    n.Set(p.ValueOffset, true);
                }

                return n;
            }

            //#########################################################################
            //#########################################################################

            private string SqlGetUpdateString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache, UbiBaseObject velnefenInstance,
                                              UbiProperty[] props)
            {
                // Converts an explicit property list into the ValueOffset bit filter that the main
                // builder expects.
                return SqlGetUpdateString(dialect, cache, velnefenInstance, CreatePropertyIndices(dialect, cache, props));
            }

            //#########################################################################
            //#########################################################################

            private string SqlGetUpdateString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache, UbiBaseObject velnefenInstance)
            {
                // The filter comes from the instance's modified properties in its scope. A null
                // instance gives a null filter, which means every kept non-key column is assigned.
                return SqlGetUpdateString(dialect, cache, velnefenInstance,
                                          velnefenInstance?.VelnefenContext.GetModifiedPropertiesIndices(velnefenInstance.Context.ScopeToUse, dialect));
            }

            //#########################################################################
            //#########################################################################

            private string SqlGetUpdateString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache, UbiBaseObject velnefenInstance,
                                              BitArray modifiedIndices)
            {
                // A context is taken from the cache's main manager for the query context, and it
                // is disposed as soon as the text is built.
                using (var context = SbfContext.FromMainManager(cache.MainManager))
                {

                    // if read guard, or no modified property => no statement
                    string cs = SqlGetColumnAssignments(context.QueryContext, dialect, cache, velnefenInstance, ", ", false,
                                                        modifiedIndices);
                    // When no non-key column is selected there is nothing to update, so callers
                    // get null instead of a statement with an empty SET.
                    if (cs.Length == 0)
                    {
                        return null;
                    }

                    var sb = new StringBuilder();

                    // UPDATE
                    sb.Append("UPDATE ");
                    sb.Append(SqlGetTableNameImplementation(cache.ConnectionInfo, true));
                    sb.Append(" SET ");

                    sb.Append(cs);
                    sb.Append(" WHERE ");

                    // The WHERE clause lists every kept key column, with no filter, joined by AND.
                    string ks = SqlGetColumnAssignments(context.QueryContext, dialect, cache, velnefenInstance,
                                                        " AND ", true, null);

                    sb.Append(ks);
                    return sb.ToString();
                }
            }

            //#########################################################################
            //#########################################################################

            private string SqlGetDeleteString(SbfQueryContext queryContext, Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache, UbiBaseObject velnefenInstance)
            {
                var sb = new StringBuilder();

                // DELETE
                sb.Append("DELETE FROM ");
                // Unlike update, delete takes its query context from the caller, and the table
                // name is bracketed.
                sb.Append(SqlGetTableNameImplementation(cache.ConnectionInfo, true));

                // WHERE
                sb.Append(" WHERE ");

                // When the class has a primary key only the key columns go into the WHERE clause.
                // Without one, all columns are used.
                string vs = SqlGetColumnAssignments(queryContext, dialect, cache, velnefenInstance, " AND ",
                                                    GetPrimaryKey() != null, null);
                // This check runs only in debug builds. Release builds append whatever string came
                // back.
                System.Diagnostics.Debug.Assert(vs != null && vs.Length > 0);

                sb.Append(vs);
                return sb.ToString();
            }

            //#########################################################################
            //# 
            //#########################################################################

            internal string SqlGetInsertString(SbfContext context, Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiBaseObject velnefenInstance)
            {
                // The cache is taken from the instance's own velnefen context.
                return SqlGetInsertString(context, dialect, velnefenInstance.VelnefenContext.Cache, velnefenInstance);
            }

            //#########################################################################
            //# 
            //#########################################################################

            internal string SqlGetUpdateString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiBaseObject velnefenInstance)
            {
                // Uses the instance's cache, and the update filter comes from its modified
                // properties.
                return SqlGetUpdateString(dialect, velnefenInstance.VelnefenContext.Cache, velnefenInstance);
            }

            //#########################################################################
            //# 
            //#########################################################################

            internal string SqlGetDeleteString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiBaseObject velnefenInstance)
            {
                // A fresh SbfContext for the instance's main manager supplies the query context
                // and is disposed once the delete text is built.
                using (SbfContext context = SbfContext.FromMainManager(velnefenInstance.MainManager))
                {
                    return SqlGetDeleteString(context.QueryContext, dialect, velnefenInstance.VelnefenContext.Cache, velnefenInstance);
                }
            }

            //#########################################################################
            //#
            //#########################################################################

            private string SqlGetPreparedInsertString(SbfContext context, Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache)
            {
                // A null instance selects the prepared form of the insert text.
                return SqlGetInsertString(context, dialect, cache, null);
            }

            //#########################################################################
            //#
            //#########################################################################

            internal string SqlGetUpdateString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiBaseObject velnefenInstance, BitArray props)
            {
                // Uses the instance's cache with a caller-supplied filter in place of the
                // modified-property set.
                return SqlGetUpdateString(dialect, velnefenInstance.VelnefenContext.Cache, velnefenInstance, props);
            }

            //#########################################################################
            //#
            //#########################################################################

            private string SqlGetPreparedUpdateString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache, BitArray props)
            {
                // Prepared update text with no instance and the caller's filter.
                return SqlGetUpdateString(dialect, cache, null, props);
            }

            //#########################################################################
            //#
            //#########################################################################

            private string SqlGetPreparedUpdateString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache)
            {
                // With a null instance the filter is also null, so the text assigns all kept
                // non-key columns.
                return SqlGetUpdateString(dialect, cache, null);
            }

            //#########################################################################
            //#
            //#########################################################################

            private string SqlGetPreparedDeleteString(SbfQueryContext queryContext, Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache)
            {
                // Prepared delete text built with a null instance.
                return SqlGetDeleteString(queryContext, dialect, cache, null);
            }

            //#########################################################################
            //#
            //#########################################################################

            internal string SqlGetTableName(Valdera.Kernel.Sql.SbfSqlConnectionInfo cnxInfo, bool bracketed)
            {
                // Public access to the table-name resolver for a given connection.
                return SqlGetTableNameImplementation(cnxInfo, bracketed);
            }

            //#########################################################################
            //#
            //#########################################################################

            internal string SqlGetTableName(UbiCache cache, Valdera.Kernel.Sql.SbfSqlDialect dialect, bool bracketed)
            {
                // Only the cache's connection info matters here. The dialect argument does not
                // affect the result.
                return SqlGetTableNameImplementation(cache.ConnectionInfo, bracketed);
            }

            //#########################################################################
            //#
            //#########################################################################

            internal string SqlGetCreateString(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache)
            {
                // The table name is bracketed first and then passed to dialect.FullTableName.
                string t = SqlGetTableNameImplementation(cache.ConnectionInfo, true);

                var sb = new StringBuilder();

                // CREATE
                sb.Append("CREATE TABLE ");
                sb.Append(dialect.FullTableName(t));
                sb.Append(" (");

                int i = 0;
                // Column definitions are filtered with SkipColumn for this cache and emitted in
                // Properties order, with ", " between them.
                foreach (var p in Properties)
                {
                    if (SkipColumn(cache, p, dialect))
                    {
                        continue;
                    }

                    if (i++ > 0)
                    {
                        sb.Append(", ");
                    }
                    p.AppendSqlCreateString(dialect, cache, sb);
                }

                var key = GetPrimaryKey();
                // The constraint is appended only when a primary key exists, because
                // SqlGetPrimaryKeyConstraint reads PrimaryKey, which throws if there is none.
                if (key != null)
                {
                    sb.Append(", " + SqlGetPrimaryKeyConstraint(dialect, cache));
                }

                sb.Append(")");
                return sb.ToString();
            }

            //#########################################################################
            //#
            //#########################################################################

            internal string SqlGetPrimaryKeyConstraint(Valdera.Kernel.Sql.SbfSqlDialect dialect, UbiCache cache)
            {
                // The constraint name is built from the unbracketed table name: dots become
                // underscores and bracket characters are dropped. For example, "sales.[Order]"
                // becomes "sales_Order", producing CONSTRAINT with the dialect-bracketed name
                // PK_sales_Order.
                string t = SqlGetTableNameImplementation(cache.ConnectionInfo, false);
                var sb = new StringBuilder();

                for (int i = 0; i < t.Length; ++i)
                {
                    if (t[i] == '.')
                    {
                        sb.Append('_');
                        continue;
                    }
                    if (t[i] == ']' || t[i] == '[')
                        continue;

                    sb.Append(t[i]);
                }

                t = sb.ToString();
                // Reading PrimaryKey throws an internal error when the class has no primary key.
                UbiIndex pk = PrimaryKey;
                return "CONSTRAINT " + dialect.BracketName("PK_" + t) +
                        " PRIMARY KEY (" + pk.GetPropertiesString(dialect) + ")";
            }
            //#################################################################
            //#################################################################
            //#################################################################
            //#################################################################

            internal void SqlCreateCascadeDeleteConstraints(UbiCache cache, Valdera.Kernel.Sql.UbiSqlConnection connection,
                                                            Valdera.Kernel.Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher)
            {
                // Must be called only when the cache is set up for SQL-side cascade delete.
                UbiCore.Assert(cache.UsesSqlCascadeDelete);

                foreach (var p in Properties)
                {
                    // Only vital relationships get a constraint. Each one is either executed on
                    // the connection or, when an offline launcher is given, handed to that
                    // launcher as a one-element array.
                    if (p.IsVitalRelationship)
                    {
                        try
                        {
                            string cs = SqlGetCascadeDeleteConstraintString(cache, p);
                            if (offLineCommandsLauncher == null)
                            {
                                connection.ExecuteNonQuery(cs);
                            }
                            else
                            {
                                offLineCommandsLauncher(new string[] { cs });
                            }
                        }
                        catch (System.Exception e)
                        {
                            // A failure is logged and the loop moves on, so one relationship that
                            // cannot get a constraint does not stop the others.
                            UbiLog.Exception(e);
                        }
                    }
                }
            }

            //#########################################################################
            //#
            //#########################################################################

            private string SqlGetCascadeDeleteConstraintString(UbiCache cache, UbiProperty property)
            {
                // Parse expression in order to be able to extract foreign key properties
                var expr = (Valdera.Kernel.Expressions.UbiIndexExpression)property.Expression.SubExpression;
                // The relationship's sub-expression is cast to UbiIndexExpression. Any other
                // expression type throws InvalidCastException before any SQL is built.
                var args = expr.Args;

                // Index for the referenced table !!!
                UbiIndex index = expr.Index;

                // The foreign key columns are the referenced index's properties. The constraint is
                // added to the table of that index's declaring class and points back at this
                // factory's table.
                UbiProperty[] fkData = index.Properties;
                UbiBaseObject.Factory fkClass = index.DeclaringClass;

                string s;

                // create cascade delete clause
                s = "ALTER TABLE " + cache.GetTableName(fkClass, true) + " ADD CONSTRAINT FK_" + Name + "_" + property.Name + " FOREIGN KEY (";

                // i outlives the loop as the number of arguments used. The loop stops at the first
                // null argument, and any argument that is not a property expression raises
                // UbiException. For example, args [A, B, null] with index properties [X, Y]
                // produce FOREIGN KEY (X,Y) REFERENCES thisTable(A's column, B's column) ON DELETE
                // CASCADE.
                int i = 0;
                for (; i < args.Length; i++)
                {
                    if (args[i] == null)
                        break;

                    if (!(args[i] is Valdera.Kernel.Expressions.UbiPropertyExpression))
                        throw new UbiException("cannot create foreign key constraint for property " + property.FullName + ", bad arg " + i + ": "
                            + args[i].GetType().FullName);

                    var p = (Valdera.Kernel.Expressions.UbiPropertyExpression)args[i];

                    if (p == null)
                        break;

                    if (i > 0)
                        s += ",";

                    s += fkData[i].ColumnName;
                }

                // The referenced column list reuses the first i arguments, so both lists always
                // have the same length.
                s += ") REFERENCES " + cache.GetTableName(this, true) + "(";

                // fkData must hold at least as many properties as there are arguments; fewer
                // would throw IndexOutOfRangeException in the loop above.
                for (int j = 0; j < i; j++)
                {
                    if (j > 0)
                        s += ",";

                    s += ((Valdera.Kernel.Expressions.UbiPropertyExpression)args[j]).Property.ColumnName;
                }

                s += ") ON DELETE CASCADE";

                return s;
            }

            //#########################################################################
            //#
            //#########################################################################

            public void SerializeValues(UbiKernelObject obj, TextWriter wr)
            {
                // Writes each enabled property's serialized value between '<' and '>', with no
                // other separator, in Properties order. DeserializeValues reads back in that same
                // order. For example, two values that serialize as 12 and abc give "<12><abc>".
                foreach (var p in Properties)
                {
                    if (p.IsEnabled)
                    {
                        object v = obj.GetPropertyValue(p);
                        wr.Write("<");
                        wr.Write(p.RawDomain.Serialize(v));
                        wr.Write(">");
                    }
                }
            }
            //#
            public UbiBaseObject DeserializeValues(UbiCache cache, UbiMainManager mainMng, string s)
            {
                // With a main manager the instance is initialized through Init(cache, null).
                // Without one, Init(cache) is used.
                var obj = NewInstance(mainMng);

                if (mainMng != null)
                    obj.Init(cache, null);
                else
                    obj.Init(cache);

                // j is the read position in s and i indexes Properties. Disabled properties are
                // skipped without consuming any input, mirroring SerializeValues.
                int j = 0;

                var ps = Properties;
                for (int i = 0; i < ps.Length; i++)
                {
                    var ps_i = ps[i];

                    if (!ps_i.IsEnabled)
                        continue;

                    // Once the input runs out after the first property, each remaining enabled
                    // property gets its DefaultValue if that is non-null. Otherwise it keeps
                    // whatever Init set.
                    if (i > 0 && j == s.Length)
                    {
                        if (ps_i.DefaultValue != null)
                        {
                            obj.SetPropertyValue(ps_i, ps_i.DefaultValue);
                        }
                        continue;
                    }

                    if (s[j] != '<')
                        throw new UbiException("bad format: '<' expected: " + s.Substring(j));

                    // IndexOf returns -1 when no '>' follows, and -1 is never greater than j, so a
                    // missing '>' also raises the format error.
                    int k = s.IndexOf('>', j + 1);
                    if (k <= j)
                        throw new UbiException("bad format: '>' expected: " + s.Substring(j));

                    // For example, with s = "<12><abc>": first k = 3, subs = "12", j = 4; then k =
                    // 8, subs = "abc", j = 9, which equals s.Length.
                    string subs = s.Substring(j + 1, k - (j + 1));
                    object v = ps_i.RawDomain.Deserialize(subs);

                    obj.SetPropertyValue(ps_i, v);

                    j = k + 1;
                }

                return obj;
            }
            //#################################################################
            //#################################################################
            //#################################################################
            //#################################################################

            #region indexes
            //################################
            public UbiIndex[] Indices => _indices;

            /// <summary>
            /// Registers an index. Only an index that reports IsPrimaryKey also becomes the
            /// factory's primary key.
            /// </summary>
            internal void AddIndex(UbiIndex index)
            {
                // The result of UbiArrayReflect.Append replaces the field, and the new index goes
                // after all earlier ones.
                _indices = (UbiIndex[])(object)UbiArrayReflect.Append(_indices, index);
                if (index.IsPrimaryKey)
                {
                    // A second primary key fails this assertion.
                    UbiCore.Assert(_primaryKey == null);
                    _primaryKey = index;
                }
            }

            //#
            private UbiIndex GetIndexByExactName(string indexName)
            {
                // Matching ignores case using invariant culture rules, and the first match in
                // registration order wins.
                for (int i = 0; i < _indices.Length; ++i)
                {
                    var ix = _indices[i];
                    if (ix.Name.Equals(indexName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return ix;
                    }
                }

                return null;
            }

            //#
            public UbiIndex GetIndexByName(string indexName)
            {
                // An exact name match is tried first, then the unique-suffix fallback.
                UbiIndex ix = GetIndexByExactName(indexName);
                if (ix != null)
                {
                    return ix;
                }

                // some old archives are saying SbfSomething_UK (mainly on FIELDS/UNIQUE)
                if (indexName.EndsWith(UbiIndex.SuffixForUniqueIndex))
                {
                    // Strips the unique-index suffix, retries the exact lookup, and returns the
                    // result of MakeUnique on the index found. If the stripped name also fails,
                    // null is returned.
                    string s = indexName.Substring(0, indexName.Length - UbiIndex.SuffixForUniqueIndex.Length);
                    ix = GetIndexByExactName(s);
                    if (ix != null)
                    {
                        return ix.MakeUnique();
                    }
                }

                return null;
            }

            //#
            internal UbiIndex GetIndexByPrefixedName(UbiCache cache, string name)
            {
                UbiIndex ix = GetIndexByName(name);
                if (ix != null)
                    return ix;

                // The prefixed fallback is tried only when the dialect reports extra columns. It
                // compares each index's cache-specific name from GetIndexName(ix, true), ignoring
                // case.
                if (!cache.ConnectionInfo.Dialect.HasExtraColumns())
                    return null;

                for (int i = 0; i < _indices.Length; ++i)
                {
                    ix = _indices[i];
                    string s = cache.GetIndexName(ix, true);
                    if (s.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                        return ix;
                }
                return null;
            }

            //#
            public UbiIndex FindIndexByName(string name)
            {
                // Same lookup as GetIndexByName, but a missing index raises UbiException naming
                // the index and class instead of returning null.
                UbiIndex ix = GetIndexByName(name);
                if (ix == null)
                    throw new UbiException("index " + name + " not found in class " + Name);

                return ix;
            }

            //#
            public UbiIndex LookupIndexByNativeId(string id)
            {
                // NativeId comparison ignores case. The first match wins, and null is returned
                // when nothing matches.
                for (int i = 0; i < _indices.Length; ++i)
                {
                    var ix = _indices[i];
                    if (ix.NativeId.Equals(id, StringComparison.InvariantCultureIgnoreCase))
                        return ix;
                }

                return null;
            }

            //#
            internal UbiIndex GetPrimaryKey()
            {
                // The stored key is returned only while it still reports IsPrimaryKey. Otherwise
                // the class is treated as having no primary key.
                if (_primaryKey != null && _primaryKey.IsPrimaryKey)
                {
                    return _primaryKey;
                }

                return null;
            }

            //#
            public UbiIndex PrimaryKey
            {
                get
                {
                    // Unlike GetPrimaryKey, this property throws an internal error instead of
                    // returning null.
                    var pk = GetPrimaryKey();
                    if (pk == null)
                        throw UbiCore.InternalError("class " + Name + " does not have a primary key!");

                    return pk;
                }
            }

            //#
            protected internal bool UseGuidAsPK { internal get; set; }
            #endregion

            //#
            [Obsolete("Use MakePrimaryKey(properties) instead", true)]
            protected void SetIdentityProperties(UbiProperty[] properties)
            {
                // Marked obsolete as an error, so direct calls do not compile. Any call that still
                // reaches the body throws UbiException pointing to MakePrimaryKey.
                throw new UbiException("Use MakePrimaryKey instead");
            }

            //#########################################################################
            //#
            //#########################################################################
        }
        #endregion
    }
    //#####################################################################
    //#####################################################################
}
