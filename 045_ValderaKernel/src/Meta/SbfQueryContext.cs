/*
 * Holds the settings of one query against a main manager, such as its main and extra factories,
 * paging, SQL and expression filters, index lookup, cache switches, target and mode, and runs it
 * through Query, Count or Delete. Setters return the same instance so calls can be chained, and
 * most of them call CheckReadOnly, which throws when the linked SbfContext is read-only. A query
 * context can be tied to a parent SbfContext: Context creates one on first use, Clone goes through
 * it, and manager changes are passed to it. The nested Serializable class stores factories, the
 * index and properties by name, and ToQueryContext rebuilds a context from them against a given
 * main manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Meta
{
    public sealed class SbfQueryContext
    {
        /// <summary>
        /// The SbfContext this query belongs to; null for a standalone context until Context
        /// creates one. Its IsReadOnly flag decides whether CheckReadOnly lets setters through.
        /// </summary>
        private SbfContext _parentContext = null;

        private SbfBaseMainManager _mainManager = null;
        private UbiBaseObject.Factory _mainFactory = null;
        private UbiBaseObject.Factory[] _extraFactories = null;
        /// <summary>
        /// -1 means no limit; the setters map every negative value to -1.
        /// </summary>
        private int _maxResultCount = -1;
        /// <summary>
        /// -1 means no start offset, with negatives mapped to -1 as for _maxResultCount.
        /// </summary>
        private int _startResultPos = -1;

        private string _sqlOrderByClause = null;
        private SbfSqlParametrizedStatement _sqlWhereClause = null;
        private string _whereExpressionAsString = null;
        private string _distinctOnExpressionAsString = null;
        private string _orderByExpressionAsString = null;
        private UbiExpression _whereTreeExpression = null;

        private UbiProperty[] _propertiesToQuery = null;

        private bool _useQueryCache = true;
        private bool _useInstanceCache = true;
        private bool _patchCollection = true;
        private bool _relationsAreAllowed = true;
        private bool _useAccentInsensitiveInFilter = false;

        private QueryTargetEnum _queryTarget = QueryTargetEnum.Auto;
        private QueryModeEnum _queryMode = QueryModeEnum.Select;

        private UbiIndex _indexToQuery = null;
        private object[] _valuesForIndex = null;

        private UbiBaseObject _rootInstance = null;

        /// <summary>
        /// The caller's own flag; CanResultsBeCached combines it with checks on the other settings.
        /// </summary>
        private bool _canResultsBeCached = true;

        /// <summary>
        /// Set only by SetPaging or CopyFrom, and cleared by ResetPaging.
        /// </summary>
        private bool _computePagingTotalCount = false;

        private SbfSqlConnectionInfo _connectionInfo = null;
        private bool _factoryPatcherDisabled;

        private bool _dontUseMarkers;

        internal SbfQueryContext()
        {
        }

        /// <summary>
        /// Ties the new context to parentContext and takes its main manager; no other setting is
        /// copied. A null parent leaves both the link and the manager null.
        /// </summary>
        internal static SbfQueryContext FromContext(SbfContext parentContext)
        {
            SbfQueryContext ret = new SbfQueryContext();
            ret._parentContext = parentContext;
            if (parentContext != null)
            {
                ret._mainManager = (SbfBaseMainManager)parentContext.MainManager;
            }
            return ret;
        }


        public SbfQueryContext(UbiMainManager mainManager)
            : this(mainManager, (UbiBaseObject.Factory)null)
        {
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if mainManager is not an
        /// SbfBaseMainManager; a null manager passes through as null.
        /// </summary>
        public SbfQueryContext(UbiMainManager mainManager, UbiBaseObject.Factory mainFactory)
        {
            _parentContext = null;
            _mainManager = (SbfBaseMainManager)mainManager;
            _mainFactory = mainFactory;
        }

        /// <summary>
        /// The factory lookup runs before the chained constructor, so mainManager must not be null
        /// here.
        /// </summary>
        public SbfQueryContext(UbiMainManager mainManager, string mainFactoryName) : this(mainManager, ((SbfBaseMainManager) mainManager).World.FindFactory(mainFactoryName))
        {
        }

        /// <summary>
        /// Returns every field listed below to its initial value and passes null to the parent's
        /// SetMainManager. The parent link itself is kept, and so are the total-count, marker and
        /// distributed-cache flags.
        /// </summary>
        internal SbfQueryContext Clear()
        {
            CheckReadOnly();

            if (_parentContext != null)
            {
                _parentContext.SetMainManager(null);
            }
            _mainManager = null;
            _mainFactory = null;
            _extraFactories = null;
            _maxResultCount = -1;
            _startResultPos = -1;
            _sqlOrderByClause = null;
            _sqlWhereClause = null;
            _whereExpressionAsString = null;
            _whereTreeExpression = null;
            _distinctOnExpressionAsString = null;
            _orderByExpressionAsString = null;
            _useQueryCache = true;
            _useInstanceCache = true;
            _patchCollection = true;
            _propertiesToQuery = null;
            _expandableRelations = null;
            _factoryPatcherDisabled = false;
            _relationsAreAllowed = true;
            _queryTarget = QueryTargetEnum.Auto;
            _queryMode = QueryModeEnum.Select;
            _filterValuesForIndex = null;
            _indexToQuery = null;
            _valuesForIndex = null;
            _rootInstance = null;
            _connectionInfo = null;
            _canResultsBeCached = true;
            _useAccentInsensitiveInFilter = false;
            return this;
        }

        /// <summary>
        /// Copies every setting except the parent link, without a read-only check. Arrays, the
        /// where tree and the index are shared with src by reference.
        /// </summary>
        internal SbfQueryContext CopyFrom(SbfQueryContext src)
        {
            _mainManager = src._mainManager;
            _mainFactory = src._mainFactory;
            _extraFactories = src._extraFactories;
            _maxResultCount = src._maxResultCount;
            _startResultPos = src._startResultPos;
            _sqlOrderByClause = src._sqlOrderByClause;

            // The parameterized where statement is the one field given its own Clone() instead of
            // being shared.
            _sqlWhereClause = src._sqlWhereClause == null? null: src._sqlWhereClause.Clone();

            _whereExpressionAsString = src._whereExpressionAsString;
            _whereTreeExpression = src._whereTreeExpression;
            _distinctOnExpressionAsString = src._distinctOnExpressionAsString;
            _orderByExpressionAsString = src._orderByExpressionAsString;
            _useQueryCache = src._useQueryCache;
            _useInstanceCache = src._useInstanceCache;
            _patchCollection = src._patchCollection;
            _propertiesToQuery = src._propertiesToQuery;
            _relationsAreAllowed = src._relationsAreAllowed;
            _queryTarget = src._queryTarget;
            _expandableRelations = src._expandableRelations;
            _factoryPatcherDisabled = src._factoryPatcherDisabled;
            _queryMode = src._queryMode;
            _filterValuesForIndex = src._filterValuesForIndex;
            _indexToQuery = src._indexToQuery;
            _valuesForIndex = src._valuesForIndex;
            _rootInstance = src._rootInstance;
            _computePagingTotalCount = src._computePagingTotalCount;
            _connectionInfo = src._connectionInfo;
            _dontUseMarkers = src._dontUseMarkers;
            _useDistributedCache = src._useDistributedCache;
            _canResultsBeCached = src._canResultsBeCached;
            _useAccentInsensitiveInFilter = src._useAccentInsensitiveInFilter;

            return this;
        }

        /// <summary>
        /// Si a true, permet de signaler au querycontext de ne pas construire ses clauses en utilisant des placeholders '?', '?1', '?2' pour les valeurs fournies dans un IndexVal ou ReferenceVal par exemple
        /// </summary>
        /// <param name="bUse"></param>
        /// <returns></returns>
        public SbfQueryContext SetDontUseMarkers(bool bUse)
        {
            CheckReadOnly();

            _dontUseMarkers = bUse;
            return this;
        }

        public bool DontUseMarkers
        {
            get { return _dontUseMarkers; }
        }


        /// <summary>
        /// Builds a new context linked to ctx from ctx.QueryContext's settings; nothing is read
        /// from this instance.
        /// </summary>
        internal SbfQueryContext CloneFromParent(SbfContext ctx)
        {
            SbfQueryContext ret = new SbfQueryContext();
            ret._parentContext = ctx;
            ret.CopyFrom(ctx.QueryContext);
            return ret;
        }

        /// <summary>
        /// With a parent, the whole SbfContext is cloned and its query context returned, so the
        /// copy stays attached to a parent; without one, a standalone copy is made through
        /// CopyFrom.
        /// </summary>
        internal SbfQueryContext Clone()
        {
            if (_parentContext != null)
            {
                return _parentContext.Clone().QueryContext;
            }
            else
            {
                SbfQueryContext ret = new SbfQueryContext();
                return ret.CopyFrom(this);
            }
        }

        /// <summary>
        /// Only fills an empty manager: once one is set, later calls, null included, change
        /// nothing. For example, a context holding manager A keeps A after SetMainManager(B). The
        /// parent is updated only on that first assignment.
        /// </summary>
        internal SbfQueryContext SetMainManager(UbiMainManager mainManager)
        {
            if (_mainManager == null && mainManager != null)
            {
                _mainManager = (SbfBaseMainManager)mainManager;
                if (_parentContext != null)
                {
                    _parentContext.SetMainManager(mainManager);
                }
            }
            return this;
        }

        public SbfQueryContext SetMainFactory(UbiBaseObject.Factory mainFactory)
        {
            CheckReadOnly();

            _mainFactory = mainFactory;
            return this;
        }

        /// <summary>
        /// Looks the factory up by the type's simple Name, without namespace, through the string
        /// overload.
        /// </summary>
        public SbfQueryContext SetMainFactory<InstanceType>() where InstanceType : UbiTransactable
        {
            CheckReadOnly();

            return SetMainFactory(typeof(InstanceType).Name);
        }

        /// <summary>
        /// Needs a main manager, since GetCache(true) throws when none is set.
        /// </summary>
        public SbfQueryContext SetMainFactory(string mainFactoryName)
        {
            CheckReadOnly();

            return SetMainFactory(GetCache(true).World.FindFactory(mainFactoryName));
        }

        public SbfQueryContext SetExtraFactories(params UbiBaseObject.Factory[] extraFactories)
        {
            CheckReadOnly();

            _extraFactories = extraFactories;
            return this;
        }

        public SbfQueryContext SetUseAccentInsensitiveInFilter(bool accentInsensitive)
        {
            CheckReadOnly();

            _useAccentInsensitiveInFilter = accentInsensitive;
            return this;
        }

        /// <summary>
        /// Resolves each name in order through the manager's World, so position i of the result
        /// matches name i.
        /// </summary>
        public SbfQueryContext SetExtraFactories(params string[] extraFactories)
        {
            CheckReadOnly();

            UbiBaseObject.Factory[] factories = new UbiBaseObject.Factory[extraFactories.Length];
            UbiCache cache = GetCache(true);
            for (int i = 0; i < extraFactories.Length; ++i)
            {
                factories[i] = cache.World.FindFactory(extraFactories[i]);
            }
            return SetExtraFactories(factories);
        }

        public SbfQueryContext SetMaxResultCount(int maxResultCount)
        {
            CheckReadOnly();

            // For example, -5 is stored as -1, meaning no limit, while 0 is kept as 0.
            _maxResultCount = maxResultCount < 0 ? -1 : maxResultCount;
            return this;
        }

        public SbfQueryContext SetStartResultPos(int startResultPos)
        {
            CheckReadOnly();

            _startResultPos = startResultPos < 0 ? -1 : startResultPos;
            return this;
        }

        /// <summary>
        /// Besides setting the window, asks for the total row count through
        /// ComputePagingTotalCount.
        /// </summary>
        internal SbfQueryContext SetPaging(int startResultPos, int maxResultCount)
        {
            CheckReadOnly();

            _computePagingTotalCount = true;
            _maxResultCount = maxResultCount < 0 ? -1 : maxResultCount;
            _startResultPos = startResultPos < 0 ? -1 : startResultPos;
            return this;
        }

        /// <summary>
        /// Undoes SetPaging without a read-only check.
        /// </summary>
        internal SbfQueryContext ResetPaging()
        {
            _maxResultCount = -1;
            _startResultPos = -1;
            _computePagingTotalCount = false;
            return this;
        }

        internal SbfQueryContext SetSqlOrderByClause(string sqlOrderByClause)
        {
            CheckReadOnly();

            _sqlOrderByClause = sqlOrderByClause;
            return this;
        }

        [Obsolete("Ne plus utiliser cette méthode car elle ne permet pas de spécifier de paramètres")]
        public SbfQueryContext SetSqlWhereClause(string sqlWhereClause)
        {
            CheckReadOnly();

            // Wraps the raw text in a parameterized statement with no parameters, built from
            // MainManager.
            _sqlWhereClause = SbfSqlParametrizedStatement.Create(MainManager);
            _sqlWhereClause.Text = sqlWhereClause;
            return this;
        }

        public SbfQueryContext SetSqlWhereClause(SbfSqlParametrizedStatement sqlWhereClause)
        {
            CheckReadOnly();

            _sqlWhereClause = sqlWhereClause;
            return this;
        }

        public SbfQueryContext SetWhereExpression(string whereExpression)
        {
            CheckReadOnly();

            _whereExpressionAsString = whereExpression;
            // Drops the parsed tree so that WhereTreeExpression parses the new text the next time
            // it is read.
            _whereTreeExpression = null;
            return this;
        }

        internal SbfQueryContext SetWhereTreeExpression(UbiExpression expression)
        {
            CheckReadOnly();

            _whereTreeExpression = expression;
            // Keeps the string form in step with the tree; a null tree clears both.
            _whereExpressionAsString = _whereTreeExpression == null? null: _whereTreeExpression.Format(true);
            return this;
        }

        public SbfQueryContext SetDistinctOnExpression(string distinctOnExpression)
        {
            CheckReadOnly();

            _distinctOnExpressionAsString = distinctOnExpression;
            return this;
        }

        public SbfQueryContext SetOrderByExpression(string orderByExpression)
        {
            CheckReadOnly();

            _orderByExpressionAsString = orderByExpression;
            return this;
        }

        public SbfQueryContext SetUseQueryCache(bool useQueryCache)
        {
            CheckReadOnly();
            
            _useQueryCache = useQueryCache;
            return this;
        }

        public SbfQueryContext SetUseInstanceCache(bool useInstanceCache)
        {
            CheckReadOnly();
            
            _useInstanceCache = useInstanceCache;
            return this;
        }

        internal SbfQueryContext SetPatchCollection(bool patchCollection)
        {
            CheckReadOnly();
            
            _patchCollection = patchCollection;
            return this;
        }

        public SbfQueryContext SetConnectionInfo(SbfSqlConnectionInfo cnxInfo)
        {
            CheckReadOnly();

            _connectionInfo = cnxInfo;
            return this;
        }

        public bool UseAccentInsensitiveInFilter
        {
            get { return _useAccentInsensitiveInFilter; }
        }

        /// <summary>
        /// An explicit value wins, then the manager cache's; without either, null is returned.
        /// </summary>
        public SbfSqlConnectionInfo ConnectionInfo
        {
            get
            {
                if (_connectionInfo == null)
                {
                    UbiCache cache = GetCache(false);
                    if (cache != null)
                    {
                        return cache.ConnectionInfo;
                    }
                }
                return _connectionInfo;
            }
        }

        internal SbfQueryContext SetPropertiesToQuery(UbiProperty[] propertiesToQuery)
        {
            CheckReadOnly();
            
            _propertiesToQuery = propertiesToQuery;
            return this;
        }

        public SbfQueryContext SetRelationsAreAllowed(bool relationsAreAllowed)
        {
            CheckReadOnly();
            
            _relationsAreAllowed = relationsAreAllowed;
            return this;
        }

        /// <summary>
        /// Only used by UseDistributedCache when there is no manager cache to ask.
        /// </summary>
        bool _useDistributedCache;

        internal SbfQueryContext SetUseDistributedCache(bool useDistributedCache)
        {
            _useDistributedCache = useDistributedCache;
            return this;
        }

        public SbfQueryContext SetQueryTarget(QueryTargetEnum target)
        {
            CheckReadOnly();

            _queryTarget = target;
            return this;
        }

        public SbfQueryContext SetIndexToQuery(UbiIndex indexToQuery)
        {
            CheckReadOnly();

            _indexToQuery = indexToQuery;
            return this;
        }

        public SbfQueryContext SetValuesForIndex(params object[] valuesForIndex)
        {
            CheckReadOnly();

            _valuesForIndex = valuesForIndex;
            return this;
        }

        internal SbfQueryContext SetRootInstance(UbiBaseObject rootInstance)
        {
            CheckReadOnly();

            _rootInstance = rootInstance;
            return this;
        }

        internal bool ComputePagingTotalCount
        {
            get{ return _computePagingTotalCount; }
        }

        /// <summary>
        /// Reading this creates a parent SbfContext from this context when none exists; from then
        /// on its read-only flag applies to the setters.
        /// </summary>
        internal SbfContext Context
        {
            get
            {
                if (_parentContext == null)
                {
                    _parentContext = SbfContext.FromQueryContext(this);
                }
                return _parentContext;
            }
        }

        public SbfBaseMainManager MainManager
        {
            get { return _mainManager; }
        }

        public UbiBaseObject.Factory MainFactory
        {
            get { return _mainFactory; }
        }

        public UbiBaseObject.Factory[] ExtraFactories
        {
            get { return _extraFactories; }
        }

		public int MaxResultCount
		{
			get { return _maxResultCount; }
		}

        public int StartResultPos
        {
            get { return _startResultPos; }
        }

        internal string SqlOrderByClause
        {
            get { return _sqlOrderByClause; }
        }

        public string SqlWhereClause
        {
            get { return _sqlWhereClause == null ? null : _sqlWhereClause.Text; }
        }

        public SbfSqlParametrizedStatement SqlWhereClauseWithParam
        {
            get { return _sqlWhereClause; }
        }

        public string WhereExpression
        {
            get { return _whereExpressionAsString; }
        }

        internal UbiExpression WhereTreeExpression
        {
            get
            {
                // Parses the text once with the main factory and keeps the tree; empty text gives
                // null unless a tree was set directly.
                if (_whereTreeExpression == null && !string.IsNullOrEmpty(_whereExpressionAsString))
                {
                    if (_mainFactory == null)
                    {
                        throw new UbiException("MainFactory must bet set to parse WhereExpression");
                    }
                    _whereTreeExpression = _mainFactory.ParseExpression(_whereExpressionAsString);
                }
                return _whereTreeExpression;
            }
        }

        public string DistinctOnExpression
        {
            get { return _distinctOnExpressionAsString; }
        }

        public string OrderByExpression
        {
            get { return _orderByExpressionAsString; }
        }

        public bool UseQueryCache
        {
            get { return _useQueryCache; }
        }

        public bool UseInstanceCache
        {
            get { return _useInstanceCache; }
        }

        internal bool PatchCollection
        {
            get { return _patchCollection; }
        }

        internal UbiProperty[] PropertiesToQuery
        {
            get { return _propertiesToQuery; }
        }

        public bool RelationsAreAllowed
        {
            get { return _relationsAreAllowed; }
        }

        public QueryTargetEnum QueryTarget
        {
            get { return _queryTarget; }
        }

        public QueryModeEnum QueryMode
        {
            get { return _queryMode; }
        }

        public UbiIndex IndexToQuery
        {
            get { return _indexToQuery; }
        }

        public object[] ValuesForIndex
        {
            get { return _valuesForIndex; }
        }

        internal UbiBaseObject RootInstance
        {
            get { return _rootInstance; }
        }

        internal bool CanResultsBeCached
        {
            get
            {
                // Any where expression, result limit or order-by expression rules caching out. For
                // example, MaxResultCount 10 gives false even when the flag is true. Start
                // position, SQL where clause and distinct expression are not checked here.
                if (!string.IsNullOrEmpty(WhereExpression))
                {
                    return false;
                }
                if (MaxResultCount != -1)
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(OrderByExpression))
                {
                    return false;
                }
                return _canResultsBeCached;
            }
        }

        internal bool UseDistributedCache
        {
            get
            {
                // Whenever the manager has a cache, its setting overrides the local flag.
                if (MainManager != null && MainManager.Cache != null)
                {
                    return MainManager.Cache.UseDistributedCache;
                }
                return _useDistributedCache;
            }
        }

        #region ExpandableRelations

        private string[] _expandableRelations;
        public string[] ExpandableRelations => _expandableRelations;


        /// <summary>
        /// Stores the array by reference, without a read-only check.
        /// </summary>
        public SbfQueryContext SetExpandableRelations(string[] propName)
        {
            _expandableRelations = propName;
            return this;
        }

        #endregion

        #region

        public SbfQueryContext SetFactoryPatcherDisabled(bool disabled)
        {
            _factoryPatcherDisabled = disabled;
            return this;
        }

        public bool FactoryPatcherDisabled => _factoryPatcherDisabled;

        #endregion


        internal SbfQueryContext SetCanResultsBeCached(bool b)
        {
            _canResultsBeCached = b;
            return this;
        }

        /// <summary>
        /// The Velnefen layer goes through the manager's cache, which may answer from the query
        /// cache. Otherwise only an index query can run, and anything else throws.
        /// </summary>
        public UbiCollection Query()
        {
            // Reading Context here creates a parent SbfContext if none exists. A manager of
            // another layer falls through to the index, if any.
            if (_mainManager != null && _mainManager.Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                // run query using QueryCache if enabled
                return _mainManager.Cache.Query(Context);
            }
            else if (_indexToQuery != null)
            {
                return _indexToQuery.EvalCollection(Context);
            }
            else
            {
                // Reached with no manager, or a manager of another layer, and no index to query.
                throw new UbiException("Not enough informations to perform the query");
            }
        }

        #region Count

        public int Count()
        {
            // With no where text, SQL clause, distinct expression, index values or filter values,
            // the count is the class map's RowCount. Paging and extra factories play no part in
            // this test.
            if (
                string.IsNullOrEmpty(_whereExpressionAsString)                      // si pas de Where Text
                && _sqlWhereClause == null                                          // si pas de WhereClause SQL
                && string.IsNullOrEmpty(_distinctOnExpressionAsString)              // si pas de distinct
                && (_valuesForIndex == null || _valuesForIndex.Length == 0)         // si pas de filtre sur l'index
                && (_filterValuesForIndex == null || _filterValuesForIndex.Length == 0) // si pas de filtre sur les valeurs d'index
                )
            {
                // On peut donc obtenir le nombre à partir de la ClassMap (en memoire ou lu depuis la bdd^).
                UbiClassMap classMap = GetCache(true).GetClassMap(_mainFactory);
                return classMap.RowCount;
            }

            // A Database target first tries a SQL count; any exception is logged at debug level
            // and the count falls back to a cache query.
            if (QueryTarget == QueryTargetEnum.Database)
            {
                try
                {
                    return SbfSqlBuilder.SelectCount(this);
                }
                catch (Exception ex)
                {
                    UbiLog.Debug(new UbiException(ex, "SbfQueryContext.SelectCount() throw an Exception in Database mode. Execute the SelectCount in Cache mode"));
                }
            }

            // par defaut faire un query et compter la collection resultat. 
            UbiCollection col = _mainManager.Cache.Query(Context);
            return col.Count;
        }

        #endregion Count

        public void Delete()
        {
            // The mode stays Delete on this context after the call, even if it throws, so a later
            // Query on the same instance carries Delete mode.
            _queryMode = QueryModeEnum.Delete;

            if (_mainManager != null && _mainManager.Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                // Still don't use any DeleteCache currently...
                 _mainManager.Cache.Query(Context);
            }
            else if (_indexToQuery != null)
            {
                throw new UbiException("IndexToQuery is not supported for now on Delete request");
            }
            else
            {
                throw new UbiException("Not enough informations to perform the query");
            }
        }

        private object[] _filterValuesForIndex;

        /// <summary>
        /// Snapshots the sequence into a new array, so later changes to the source do not show: a
        /// list holding 1 and 2 becomes an array of 1 and 2. Null clears the filter. No read-only
        /// check is made.
        /// </summary>
        internal SbfQueryContext SetFilterValuesForIndex(IEnumerable indexValues)
        {
            if (indexValues == null)
            {
                _filterValuesForIndex = null;
            }
            else
            {
                ArrayList lst = new ArrayList();
                foreach (object o in indexValues)
                {
                    lst.Add(o);
                }
                _filterValuesForIndex = lst.ToArray();
            }
            return this;
        }

        internal object[] FilterValuesForIndex
        {
            get { return _filterValuesForIndex; }
        }

        public UbiList<InstanceType> Query<InstanceType>() where InstanceType : UbiTransactable
        {
            // A missing main factory is looked up by the type's simple name, first in the
            // manager's World, else in the world of the index's declaring class. An existing
            // factory is kept even if it belongs to another type.
            if (_mainFactory == null)
            {
                if (_mainManager != null)
                {
                    SetMainFactory(_mainManager.Cache.World.FindFactory(typeof(InstanceType).Name));
                }
                else if (_indexToQuery != null)
                {
                    SetMainFactory(_indexToQuery.DeclaringClass.WorldObject.FindFactory(typeof(InstanceType).Name));
                }
                else
                {
                    throw new UbiException("Not enough informations to perform the query");
                }
            }

            // The cast throws InvalidCastException if the collection returned is not an UbiList of
            // this type.
            return (UbiList<InstanceType>)Query();
        }

        private UbiCache GetCache(bool bThrowException)
        {
            if (_mainManager == null)
            {
                if (bThrowException)
                {
                    throw new UbiException("Main manager is not set");
                }
                else
                {
                    return null;
                }
            }

            return _mainManager.Cache;
        }

        private void CheckReadOnly()
        {
            // A standalone context is always writable; only a read-only parent makes setters
            // throw.
            if (_parentContext != null && _parentContext.IsReadOnly)
            {
                throw new Exception("SbfContext readonly");
            }
        }

        #region Serializable

        /// <summary>
        /// Replaces factories, the index and properties by their names so the payload holds none of
        /// those live objects. Index values, filter values, the SQL statement and expandable
        /// relations are kept as objects. Root instance, connection info, marker, paging
        /// total-count and distributed-cache settings are not stored, so a rebuilt context has
        /// their defaults.
        /// </summary>
        [Serializable]
        public class Serializable
        {
            private string _factoryName;
            private string _indexName;
            private object[] _valuesForIndex;
            private string[] _extraFactories;
            private int _maxResultCount;
            private int _startResultPos;
            private string _sqlOrderByClause;
            private SbfSqlParametrizedStatement _sqlWhereClause;
            private string _whereExpressionAsString;
            private string _distinctOnExpressionAsString;
            private string _orderByExpressionAsString;
            private string[] _propertiesToQuery;
            private string[] _expandableRelations;
            private bool _useQueryCache;
            private bool _useInstanceCache;
            private bool _patchCollection;
            private bool _relationsAreAllowed;
            private QueryTargetEnum _queryTarget;
            private QueryModeEnum _queryMode;
            private object[] _filterValuesForIndex;
            private bool _useAccentInsensitiveInFilter;
            private bool _canResultsBeCached;
            private bool _factoryPatcherDisabled;

            private Serializable()
            {
            }

            public static Serializable FromQueryContext(SbfQueryContext sourceContext)
            {
                Serializable ser = new Serializable();
                // The factory name comes from the main factory, or else from the index's declaring
                // class. The index name is stored separately.
                if (sourceContext.MainFactory != null)
                {
                    ser._factoryName = sourceContext.MainFactory.Name;
                }
                else if (sourceContext.IndexToQuery != null)
                {
                    ser._factoryName = sourceContext.IndexToQuery.DeclaringClass.Name;
                }
                if (sourceContext.IndexToQuery != null)
                {
                    ser._indexName = sourceContext.IndexToQuery.Name;
                }
                ser._valuesForIndex = sourceContext.ValuesForIndex;
                if (sourceContext.ExtraFactories != null)
                {
                    ser._extraFactories = new string[sourceContext.ExtraFactories.Length];
                    for (int i = 0; i < sourceContext.ExtraFactories.Length; ++i)
                    {
                        ser._extraFactories[i] = sourceContext.ExtraFactories[i].Name;
                    }
                }
                ser._maxResultCount = sourceContext._maxResultCount;
                ser._startResultPos = sourceContext._startResultPos;
                ser._sqlOrderByClause = sourceContext._sqlOrderByClause;
                // The statement object is shared with the source context, not cloned.
                ser._sqlWhereClause = sourceContext._sqlWhereClause;
                ser._whereExpressionAsString = sourceContext._whereExpressionAsString;
                ser._distinctOnExpressionAsString = sourceContext._distinctOnExpressionAsString;
                ser._orderByExpressionAsString = sourceContext._orderByExpressionAsString;
                if (sourceContext._propertiesToQuery != null)
                {
                    ser._propertiesToQuery = new string[sourceContext._propertiesToQuery.Length];
                    for (int i = 0; i < sourceContext._propertiesToQuery.Length; ++i)
                    {
                        ser._propertiesToQuery[i] = sourceContext._propertiesToQuery[i].Name;
                    }
                }

                ser._expandableRelations = sourceContext._expandableRelations;

                ser._useQueryCache = sourceContext._useQueryCache;
                ser._useInstanceCache = sourceContext._useInstanceCache;
                ser._patchCollection = sourceContext._patchCollection;
                ser._relationsAreAllowed = sourceContext._relationsAreAllowed;
                ser._queryTarget = sourceContext._queryTarget;
                ser._queryMode = sourceContext._queryMode;
                ser._useAccentInsensitiveInFilter = sourceContext._useAccentInsensitiveInFilter;
                ser._canResultsBeCached = sourceContext._canResultsBeCached;
                ser._filterValuesForIndex = sourceContext._filterValuesForIndex;
                ser._factoryPatcherDisabled = sourceContext._factoryPatcherDisabled;
                return ser;
            }

            /// <summary>
            /// Builds a standalone context, with no parent and so no read-only checks. The index
            /// and index values are restored only when a factory name was saved, because the index
            /// is looked up on the main factory. Stored paging values are already -1 or
            /// non-negative, so the setters keep them as they are.
            /// </summary>
            public SbfQueryContext ToQueryContext(SbfBaseMainManager mainManager)
            {
                SbfQueryContext queryContext = new SbfQueryContext(mainManager);
                if (_factoryName != null)
                {
                    queryContext.SetMainFactory(mainManager.LookupFactory(_factoryName));

                    if (!string.IsNullOrEmpty(_indexName))
                    {
                        queryContext.SetIndexToQuery(queryContext.MainFactory.GetIndexByName(_indexName));
                    }
                    queryContext.SetValuesForIndex(_valuesForIndex);
                }
                if (_extraFactories != null)
                {
                    queryContext.SetExtraFactories(_extraFactories);
                }
                queryContext.SetMaxResultCount(_maxResultCount);
                queryContext.SetStartResultPos(_startResultPos);
                queryContext.SetSqlOrderByClause(_sqlOrderByClause);
                
                if (_sqlWhereClause != null)
                {
                    // Points the stored statement itself at the target manager before attaching
                    // it.
                    _sqlWhereClause.DefaultMainManager = mainManager;
                    queryContext.SetSqlWhereClause(_sqlWhereClause);
                }
                queryContext.SetWhereExpression(_whereExpressionAsString);
                queryContext.SetDistinctOnExpression(_distinctOnExpressionAsString);
                queryContext.SetOrderByExpression(_orderByExpressionAsString);

                queryContext.SetExpandableRelations(_expandableRelations);

                queryContext.SetFactoryPatcherDisabled(_factoryPatcherDisabled);

                queryContext.SetUseQueryCache(_useQueryCache);

                if (_propertiesToQuery != null)
                {
                    UbiProperty[] ppts = new UbiProperty[_propertiesToQuery.Length];
                    for (int i = 0; i < _propertiesToQuery.Length; ++i)
                    {
                        // Names are resolved against the main factory, so property names need a
                        // saved factory name as well.
                        ppts[i] = queryContext.MainFactory.GetPropertyByName(_propertiesToQuery[i]);
                    }
                    queryContext.SetPropertiesToQuery(ppts);
                }
                queryContext.SetUseInstanceCache(_useInstanceCache);
                queryContext.SetPatchCollection(_patchCollection);
                queryContext.SetRelationsAreAllowed(_relationsAreAllowed);
                queryContext.SetQueryTarget(_queryTarget);
                // Assigned to the field directly, since this class has no public setter for the
                // mode.
                queryContext._queryMode = _queryMode;
                queryContext.SetUseAccentInsensitiveInFilter(_useAccentInsensitiveInFilter);
                queryContext.SetCanResultsBeCached(_canResultsBeCached);
                queryContext.SetFilterValuesForIndex(_filterValuesForIndex);
                return queryContext;
            }
        }

        #endregion

        /// <summary>
        /// Alias members share values with the first three, so at run time Object cannot be told
        /// apart from Cache, nor AllNodes or MainAndInhTables from Database.
        /// </summary>
        public enum QueryTargetEnum
        {
            Cache,
            Database,
            Auto,
            Object = Cache, // older name: the objects in memory
            AllNodes = Database, // the stored data, whatever node cached it
            Current = Auto, // the target the context picks by itself
            MainAndInhTables = Database // the stored rows of the class and of the classes inheriting it
        }

        /// <summary>
        /// Query equals Select and Purge equals Delete. In this class only Select, as the default,
        /// and Delete, by Delete(), are assigned directly; other modes arrive only through copying
        /// or deserialization.
        /// </summary>
        public enum QueryModeEnum
        {
            Select,
            Delete,
            Insert,
            Update,
            Query = Select, // older names
            Purge = Delete
        }
    }
}
