/*
 * Translates a LINQ method-call chain rooted in an ISbfQueryable constant into an SbfQueryContext,
 * runs it, and finishes any untranslated outer calls in memory with LINQ to objects.
 * InitProcessContext walks from the outermost call inward and pushes each call on a stack, so the
 * innermost operator is popped first. Process then hands the calls one by one to ProcessNode and
 * its Convert methods, stopping at the first one that cannot be absorbed. All of them share one
 * PContext holding the query context, the sort keys with a bit mask of descending positions, the
 * select projection and the result. In execution mode ExecuteQueryCache runs the query, then the
 * leftover expression tree is rebuilt around the fetched list and executed. ConvertToQueryContext
 * stops after conversion and returns the context only when no more than a trailing Select is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Meta.Linq {

    #region SbfQueryableProcessor

    /// <summary>
    /// This class process the Linq expression of type ISbfQueryable.
    /// <para>It convert the Linq expression to an SbfQueryContext.
    /// Then the Eval method evaluate the querycontext to return the final result.
    /// This class could be extended to redefine or add new capacities
    /// (example : to add new conversion methods for method calls)
    /// </para>
    /// <para>
    /// You can obtain the property values from the lambda expression with this query request :
    /// nc.Eval(ModelClass.CreateCollectionQuery("n").Where(n => n.Name.Contains("2")).Select(n => new { Name = n.Name, Valeur = n.Valeur }));
    /// nc.Eval(ModelClass.CreateCollectionQuery("n").Where(n => n.Name.Contains("2")).Select(n => n.Name));
    /// </para>
    /// </summary>
    public class SbfQueryableProcessor {
        /// <summary>
        /// Lazily created shared instance, built with the default filter converter the first time
        /// Instance is read.
        /// </summary>
        private static SbfQueryableProcessor _instance;

        /// <summary>
        /// Get the filter converter
        /// </summary>
        public ISbfQueryableFilterConverter FilterConverter { get; }

        /// <summary>
        /// Get the instance of the class
        /// </summary>
        public static SbfQueryableProcessor Instance {
            get {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // building an instance.
                if (_instance == null) {
                    lock (typeof(SbfQueryableProcessor)) {
                        if (_instance == null) {
                            _instance = new SbfQueryableProcessor();
                        }
                    }
                }
                return _instance;
            }
        }

        #region Public methods

        /// <summary>
        /// Initialize a new instance of the SbfQueryableProcessor class.
        /// </summary>
        public SbfQueryableProcessor() : this(SbfQueryableConverter.Instance) {}

        /// <summary>
        /// Initialize a new instance of the SbfQueryableProcessor class.
        /// </summary>
        /// <param name="filterConverter">The filter converter</param>
        public SbfQueryableProcessor(ISbfQueryableFilterConverter filterConverter) {
            // Every translation of lambdas, member paths and Skip/Take counts goes through this
            // converter, so swapping it changes what can be pushed into the query.
            FilterConverter = filterConverter;
        }

        /// <summary>
        /// Evaluate the Linq expression to the final result of the request
        /// </summary>
        /// <param name="expression">An expression of type ISbfQueryable</param>
        /// <returns>A value computed fromthe SbfQueryContext</returns>
        public virtual object Eval(Expression expression) {
            // Execution mode: Process runs the query and any leftover operators, so Result can be
            // a list, a queryable, a single element or a count.
            PContext ctx = InitProcessContext(expression, false);
            Process(ctx);
            return ctx.Result;
        }

        /// <summary>
        /// Convert the Linq expression to an SbfQueryContext if possible.
        /// </summary>
        /// <param name="expression">An expression of type ISbfQueryable</param>
        /// <returns>The converted SbfQueryContext or null</returns>
        public virtual SbfQueryContext ConvertToQueryContext(Expression expression) {
            // Build-only mode: Process converts as much as it can but never executes, and leaves
            // the query context open for the caller.
            PContext ctx = InitProcessContext(expression, true);
            Process(ctx);
            // Process has already popped and checked one leftover call; if another one remains it
            // is checked the same way, and null is returned unless it is a Select with nothing
            // left after it.
            if (ctx.ListExpressions.Count > 0) {
                MethodCallExpression exp = ctx.ListExpressions.Pop();
                if (ctx.ListExpressions.Count > 1 || exp.Method.Name != "Select") {
                    return null;
                }
            }
            return ctx.QueryContext;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Gives the T of the first IEnumerable&lt;T&gt; found for the type, or the type itself
        /// when it is not a sequence; for example List&lt;int&gt; gives int, and int or string give
        /// themselves.
        /// </summary>
        internal static Type GetElementType(Type seqType) {
            Type ienum = FindIEnumerable(seqType);
            if (ienum == null) {
                return seqType;
            }
            return ienum.GetGenericArguments()[0];
        }
        internal static Type FindIEnumerable(Type seqType) {
            // string is excluded so that it counts as a scalar value, not as a sequence of char.
            if (seqType == null || seqType == typeof(string)) {
                return null;
            }
            if (seqType.IsArray) {
                return typeof(IEnumerable<>).MakeGenericType(seqType.GetElementType());
            }
            // Each generic argument is tried as the element type; for Dictionary<K,V> neither
            // IEnumerable<K> nor IEnumerable<V> is assignable, so the search goes on through the
            // interfaces and finds IEnumerable<KeyValuePair<K,V>>.
            if (seqType.IsGenericType) {
                foreach (Type arg in seqType.GetGenericArguments()) {
                    Type ienum = typeof(IEnumerable<>).MakeGenericType(arg);
                    if (ienum.IsAssignableFrom(seqType)) {
                        return ienum;
                    }
                }
            }
            // Interfaces are searched recursively before the base class, and the first match wins.
            Type[] ifaces = seqType.GetInterfaces();
            if (ifaces != null && ifaces.Length > 0) {
                foreach (Type iface in ifaces) {
                    Type ienum = FindIEnumerable(iface);
                    if (ienum != null) {
                        return ienum;
                    }
                }
            }
            if (seqType.BaseType != null && seqType.BaseType != typeof(object)) {
                return FindIEnumerable(seqType.BaseType);
            }
            return null;
        }

        /// <summary>
        /// Logs at Info level in the LinQ domain, naming the failing step and the main factory; it
        /// does not rethrow, so each caller decides whether to fail or fall back.
        /// </summary>
        private void LogException(PContext ctx, string method, string msg, Exception exp) {
            if (msg == null) {
                msg = string.Empty;
            }
            msg += exp.Message;
            string text = "Error when process '" + method + "' on factory " + ctx.Provider.MainFactory.Name + ". " + msg;
            UbiLog.Info(UbiLog.LogDomains.LinQ, text);
        }

        /// <summary>
        /// Finds the first entry that reads the same UbiProperty, comparing underlying properties
        /// rather than expression instances. A composition expression is matched through its
        /// Expression2, which must be a property expression or the cast throws. Returns -1 when
        /// nothing matches.
        /// </summary>
        private int IndexOfPropertyExpression(List<UbiExpression> list, UbiExpression exp) {
            UbiPropertyExpression pexp = exp as UbiPropertyExpression;
            UbiProperty propToSearch = pexp != null ? pexp.Property : ((UbiPropertyExpression)((UbiCompositionExpression)exp).Expression2).Property;
            if (propToSearch != null) {
                for (int i = 0; i < list.Count; i++) {
                    UbiPropertyExpression pe = list[i] as UbiPropertyExpression;
                    if (pe != null) {
                        if (pe.Property == propToSearch) {
                            return i;
                        }
                    } else {
                        UbiCompositionExpression cExp = list[i] as UbiCompositionExpression;
                        if (cExp != null && ((UbiPropertyExpression)cExp.Expression2).Property == propToSearch) {
                            return i;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds one result item from a row of column values in one of three shapes, picked by the
        /// Select that ConvertSelect translated.
        /// </summary>
        private object CreateResultObject(PContext ctx, object[] values, int nb) {
            object ret = null;
            // No constructor means a single-member Select such as n => n.Name, so the first column
            // is the item itself.
            if (ctx.SelectConstructor == null) {
                ret = values[0];
            } else if (ctx.SelectBindings == null) {
                // Constructor with arguments, as for an anonymous type: only the first nb values
                // are passed, dropping sort columns appended later. For example, two selected
                // members plus one appended key column give three values, and nb = 2 keeps the
                // constructor call at two arguments.
                if (nb != -1) {
                    object[] vals = new object[nb];
                    Array.Copy(values, vals, nb);
                    values = vals;
                }
                ret = ctx.SelectConstructor.Invoke(values);
            } else {
                // Member initializer: the parameterless constructor is called, then each bound
                // member i gets values[i], since bindings and columns were recorded in the same
                // order.
                ret = ctx.SelectConstructor.Invoke(null);
                for (int i = 0; i < ctx.SelectBindings.Count; i++) {
                    PropertyInfo info = ctx.SelectBindings[i] as PropertyInfo;
                    if (info != null) {
                        info.SetValue(ret, values[i], null);
                    } else {
                        ((FieldInfo)ctx.SelectBindings[i]).SetValue(ret, values[i]);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Public and static so that ConvertToType can find it by reflection and close it over an
        /// element type known only at run time.
        /// </summary>
        public static IList<T> Cast<T>(UbiCollection coln) {
            return new UbiList<T>(UbiDomain.ForType(typeof(T)), coln);
        }
        private IList ConvertToType(UbiCollection coln, Type type) {
            // The element type is only known at run time, so the generic Cast is located and
            // closed over it by reflection instead of being called directly.
            MethodInfo castMethodInfo = typeof(SbfQueryableProcessor).GetMethod("Cast", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod);
            MethodInfo castGenericMethodInfo = castMethodInfo.MakeGenericMethod(new Type[] { type });
            return (IList)castGenericMethodInfo.Invoke(this, new object[] { coln });
        }

        /// <summary>
        /// Process the node of the Linq expression.
        /// </summary>
        /// <param name="ctx">The process context</param>
        /// <returns>True to read the next node</returns>
        public virtual bool ProcessNode(PContext ctx) {
            // Returns true only when the call was fully absorbed into the query context; false
            // stops Process, and this call and every outer one then run in memory. First, Last and
            // Single always return false after limiting the row count, and Count ends the loop by
            // setting Result.
            bool processed = false;
            switch (ctx.CurrentExpression.Method.Name) {
                case "Where":
                    if (ConvertWhere(ctx)) {
                        processed = true;
                    }
                    break;
                case "OrderBy":
                case "ThenBy":
                    if (ConvertAscendingSort(ctx)) {
                        processed = true;
                    }
                    break;
                case "OrderByDescending":
                case "ThenByDescending":
                    if (ConvertDescendingSort(ctx)) {
                        processed = true;
                    }
                    break;
                case "Skip":
                    if (ConvertSkip(ctx)) {
                        processed = true;
                    }
                    break;
                case "Take":
                    if (ConvertTake(ctx)) {
                        processed = true;
                    }
                    break;
                case "First":
                case "FirstOrDefault":
                    if (ConvertFirst(ctx)) {
                        processed = true;
                    }
                    break;
                case "Last":
                case "LastOrDefault":
                    if (ConvertLast(ctx)) {
                        processed = true;
                    }
                    break;
                case "Single":
                case "SingleOrDefault":
                    //In fact, use the Max capacity to control that there is only one element
                    //Should use this method to build a more powerfull SbfQueryContext.
                    if (ConvertSingle(ctx)) {
                        processed = true;
                    }
                    break;
                case "Select":
                    if (ConvertSelect(ctx)) {
                        processed = true;
                    }
                    break;
                case "Count":
                case "LongCount":
                    if (ConvertCount(ctx)) {
                        processed = true;
                    }
                    break;
            }
            return processed;
        }

        /// <summary>
        /// Execute the Select clause of the query context.
        /// </summary>
        /// <param name="ctx">The process context</param>
        /// <returns>The list result</returns>
        protected IList ExecuteQueryCache(PContext ctx) {
            // Order by and index choice are applied first so that every execution path below sees
            // them.
            SetQueryOrderBy(ctx);
            // A limit of zero, for example after Take(0) or Take(2).Skip(5), gives a new
            // collection from the main factory without touching the database.
            if (ctx.QueryContext.MaxResultCount == 0) {
                return ctx.QueryContext.MainFactory.NewCollection();
            }
            if (ctx.Provider.Tracking != null) {
                ctx.Provider.Tracking.TraceBeforeExecute(ctx.QueryContext, ctx.TopExpression, ctx.RemainingExpression);
            }
            // Without a column projection the query context runs on its own, paging included.
            if (ctx.SelectProperties == null) {
                return ctx.QueryContext.Query();
            }
            // Projections apply paging here while reading rows, so the context is left unpaged for
            // the SQL and the values are put back in the finally block.
            int maxres = ctx.QueryContext.MaxResultCount;
            int startpos = ctx.QueryContext.StartResultPos;
            if (startpos != -1 || maxres != -1) {
                ctx.QueryContext.SetMaxResultCount(-1);
                ctx.QueryContext.SetStartResultPos(-1);
            }
            IList lres = null;
            try {
                if (ctx.SelectConstructor == null) {
                    // The list holds either the scalar type of the single selected property or the
                    // type that declares the projection constructor.
                    lres = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(ctx.SelectProperties[0].Domain.Type));
                } else {
                    lres = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(ctx.SelectConstructor.DeclaringType));
                }
                UbiCache cache = ctx.Provider.MainManager.Cache;
                SbfSqlDialect dialect = ctx.Provider.MainManager.Cache.ConnectionInfo.Dialect;
                // Captured before sort columns may be appended to SelectProperties, so result
                // objects still get only the projected values.
                int constructorPropCount = ctx.SelectProperties.Count;
                int[] sortUsedPropPos = null;
                UbiArrayList dataList = null;
                try {
                    //First attempt to build the db sql string from the SelectProperties list
                    SbfSqlParametrizedStatement[] sqlStrings = null;
                    // Abstract factories skip the direct attempt and always go through the
                    // fallback below.
                    if (!ctx.QueryContext.MainFactory.IsAbstract) {
                        sqlStrings = SbfSqlBuilder.GetSqlQueryStrings(ctx.QueryContext, ctx.SelectProperties.ToArray());
                    }
                    // When the projection cannot be turned into exactly one statement, rows are
                    // gathered in dataList and sorted and paged on the client, so every sort key
                    // must also be read as a column.
                    if (sqlStrings == null || sqlStrings.Length != 1) {
                        //Could not do it => build the query string with data
                        dataList = new UbiArrayList();
                        UbiIndex index = ctx.Provider.MainFactory.PrimaryKey;
                        // With no requested order the primary key columns serve as sort keys, and
                        // sortUsedPropPos records the column index of each one, appending any
                        // column that is missing.
                        if (ctx.SortExpressions.Count == 0) {
                            //No order by clause then build sql query according to the primary key index
                            //A liste des properties nécessaire à la requête à partir de la liste des sorts Expressions
                            //Pour cela il faut ajouter les propriétés présente dans les properties de l'index
                            //dans les select properties si elle n'y sont pas déjà.
                            sortUsedPropPos = new int[index.Properties.Length];
                            for (int i = 0; i < index.Properties.Length; i++) {
                                int pos = IndexOfPropertyExpression(ctx.SelectProperties, index.Properties[i].Expression);
                                if (pos == -1) {
                                    sortUsedPropPos[i] = ctx.SelectProperties.Count;
                                    ctx.SelectProperties.Add(index.Properties[i].Expression);
                                } else {
                                    sortUsedPropPos[i] = pos;
                                }
                            }
                        } else {
                            //Add all the sort expressions members (from index property for example)
                            for (int i = 0; i < index.Properties.Length; i++) {
                                UbiExpression exp = index.Properties[i].Expression;
                                int pos = IndexOfPropertyExpression(ctx.SortExpressions, exp);
                                if (pos == -1) {
                                    //Add index property to the sort list
                                    int count = ctx.SortExpressions.Count;
                                    // Each missing primary key property becomes a tie-breaker with
                                    // the direction of the first key: with SortBits = 1 (first key
                                    // descending) and one key, adding the key sets bit 1, giving
                                    // SortBits = 3.
                                    ctx.SortExpressions.Add(exp);
                                    //Use the same order as the first sort expression
                                    ctx.SortBits |= (ctx.SortBits & 1) << count;
                                }
                            }
                            //Get the array pos all sort expressions properties in the SelectProperties list.
                            sortUsedPropPos = new int[ctx.SortExpressions.Count];
                            for (int i = 0; i < ctx.SortExpressions.Count; i++) {
                                int pos = IndexOfPropertyExpression(ctx.SelectProperties, ctx.SortExpressions[i]);
                                if (pos == -1) {
                                    sortUsedPropPos[i] = ctx.SelectProperties.Count;
                                    ctx.SelectProperties.Add(ctx.SortExpressions[i]);
                                } else {
                                    sortUsedPropPos[i] = pos;
                                }
                            }

                        }
                        // Statements are built again because SelectProperties may have grown with
                        // the sort columns.
                        sqlStrings = SbfSqlBuilder.GetSqlQueryStrings(ctx.QueryContext, ctx.SelectProperties.ToArray());
                    }

                    // usedProps[i] is the property read for column i, used both to decode SQL
                    // values and to compare them when sorting.
                    UbiProperty[] usedProps = new UbiProperty[ctx.SelectProperties.Count];
                    //Get the used properties
                    for (int i = 0; i < ctx.SelectProperties.Count; i++) {
                        UbiPropertyExpression pe = ctx.SelectProperties[i] as UbiPropertyExpression;
                        if (pe != null) {
                            usedProps[i] = pe.Property;
                        } else {
                            usedProps[i] = ((UbiPropertyExpression)((UbiCompositionExpression)ctx.SelectProperties[i]).Expression2).Property;
                        }
                    }
                    //Read the data
                    using (UbiSqlConnection conn = ctx.Provider.MainManager.Cache.AllocDbConnection()) {
                        // Every statement of the fallback path fills dataList; the
                        // single-statement path streams rows straight into the result, applying
                        // paging on the way.
                        for (int sqlNb = 0, sqlLength = sqlStrings.Length; sqlNb < sqlLength; sqlNb++) {
                            using (IDbCommand command = sqlStrings[sqlNb].CreateCommand(conn)) {
                                using (UbiSqlResultSet result = conn.ExecuteQuery(command)) {
                                    int ires = 0;
                                    while (result.MoveNext()) {
                                        if (dataList != null) {
                                            object[] tab = new object[usedProps.Length];
                                            for (int i = 0; i < usedProps.Length; i++) {
                                                tab[i] = usedProps[i].GetSqlValue(cache, dialect, result, i);
                                            }
                                            dataList.Add(tab);
                                        } else {
                                            // ires counts rows from 1, so rows up to startpos are
                                            // skipped; with startpos 10 and maxres 5, rows 11 to
                                            // 15 are kept and the 16th row ends the read. A
                                            // startpos of -1 keeps every row.
                                            ires++;
                                            if (ires > startpos) {
                                                if (maxres != -1 && lres.Count == maxres) {
                                                    break;
                                                }
                                                object[] tab = new object[usedProps.Length];
                                                for (int i = 0; i < usedProps.Length; i++) {
                                                    tab[i] = usedProps[i].GetSqlValue(cache, dialect, result, i);
                                                }
                                                lres.Add(CreateResultObject(ctx, tab, constructorPropCount));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //Do we have to do client computation
                    if (dataList != null) {
                        //Sort the data
                        dataList.Sort(new DataComparer(sortUsedPropPos, usedProps, ctx.ReverseSort ? ~ctx.SortBits : ctx.SortBits));
                        //Build result list according to data
                        int maxcount;
                        // Paging on sorted rows: with 12 rows, startpos 10 and maxres 5, maxcount
                        // is 2. A start past the end gives a negative count and an empty result.
                        int startcount = startpos == -1 ? 0 : startpos;
                        maxcount = dataList.Count - startcount;
                        if (maxres != -1 && maxres < maxcount) {
                            maxcount = maxres;
                        }
                        for (int i = 0; i < maxcount; i++) {
                            lres.Add(CreateResultObject(ctx, (object[])dataList[startcount + i], constructorPropCount));
                        }
                        return lres;
                    }
                } catch (Exception ex) {
                    // Logged, then wrapped; Process catches this and falls back to loading the
                    // whole collection.
                    LogException(ctx, "ExecuteQueryCache", "Error when loading data from database", ex);
                    throw new UbiException(ex, "Error when loading data from database");
                }
            } finally {
                // Puts back the paging values that were cleared above, on success and on failure
                // alike.
                ctx.QueryContext.SetMaxResultCount(maxres);
                ctx.QueryContext.SetStartResultPos(startpos);
            }
            return lres;
        }

        /// <summary>
        /// Create a SbfQueryContext
        /// </summary>
        /// <param name="provider">The linq provider to use</param>
        /// <param name="bFromContext">Initialize the query from current added operations determine in the UbiContext</param>
        /// <returns>The new SbfQueryContext</returns>
        protected SbfQueryContext CreateQueryContext(SbfQueryProvider provider, bool bFromContext) {
            // With bFromContext the query context of the current SbfContext for the manager is
            // reused; otherwise a fresh one is made. Factory, target and accent setting come from
            // the provider either way.
            SbfQueryContext qctx = bFromContext ? SbfContext.FromMainManager(provider.MainManager).QueryContext : new SbfQueryContext(provider.MainManager);
            qctx.SetMainFactory(provider.MainFactory);
            qctx.SetQueryTarget(provider.QueryTarget);
            qctx.SetUseAccentInsensitiveInFilter(provider.UseAccentInsensitiveInFilter);
            //Check if the cache is activate. If not, the data will be read from the database
            if (provider.MainManager.Cache.DisableMemoryCache) {
                qctx.SetQueryTarget(SbfQueryContext.QueryTargetEnum.Database);
            }
            return qctx;
        }

        /// <summary>
        /// Only plain property paths are allowed in a projection; any other expression gives null,
        /// and the caller then rejects the Select.
        /// </summary>
        protected UbiExpression GetPropertyExpression(UbiExpression exp) {
            if (exp is UbiPropertyExpression || exp is UbiCompositionExpression) {
                return exp;
            }
            return null;
        }

        /// <summary>
        /// Process the full Linq expression.
        /// </summary>
        /// <param name="ctx">The process context</param>
        protected void Process(PContext ctx) {
            // Execution mode takes its query context from the current SbfContext, while build-only
            // mode gets a fresh one for the caller.
            ctx.QueryContext = CreateQueryContext(ctx.Provider, !ctx.BuildOnlyQueryContext);
            try {
                // Stops at the first call that is not translated, which stays on the stack, or as
                // soon as a converter such as Count has set Result.
                while (ctx.ListExpressions.Count > 0 && ctx.Result == null) {
                    ctx.CurrentExpression = ctx.ListExpressions.Peek();
                    if (!ProcessNode(ctx)) {
                        break;
                    }
                    ctx.ListExpressions.Pop();
                }
                //Manage Single and FirstOrDefault
                if (ctx.BuildOnlyQueryContext) {
                    // A leftover call other than a lone Select means the query context no longer
                    // matches the expression, so it is dropped.
                    if (ctx.ListExpressions.Count > 0) {
                        MethodCallExpression exp = ctx.ListExpressions.Pop();
                        if (ctx.ListExpressions.Count > 1 || exp.Method.Name != "Select") {
                            ctx.QueryContext = null;
                        }
                    }
                    if (ctx.QueryContext != null) {
                        SetQueryOrderBy(ctx);
                    }
                } else {
                    //Get the remaining Method call expression besause the Result must have been already initialized
                    //It is the base query expression
                    if (ctx.ListExpressions.Count > 0) {
                        // The source of the first untranslated call is the subtree the query
                        // context stands for; the fetched results are put in its place below.
                        ctx.RemainingExpression = ctx.ListExpressions.Pop().Arguments[0];
                    }
                    if (ctx.Result == null) {
                        try {
                            ctx.Result = ExecuteQueryCache(ctx);
                        } catch (Exception exp) {
                            UbiLog.Exception(exp);
                            UbiLog.Info(UbiLog.LogDomains.LinQ, "Process", "Execution de la requête de base : GetAll" + ctx.Provider.MainFactory.Name);
                            UbiLog.Info(UbiLog.LogDomains.LinQ, "Process", "   WhereExpression : " + ctx.QueryContext.WhereExpression);
                            UbiLog.Info(UbiLog.LogDomains.LinQ, "Process", "   OrderByExpression : " + ctx.QueryContext.OrderByExpression);
                            UbiLog.Info(UbiLog.LogDomains.LinQ, "Process", "   Exception : " + UbiException.GetFullMessage(exp));
                            if (ctx.Provider.Tracking != null) {
                                ctx.Provider.Tracking.TraceException(exp);
                            }
                            //here the request contains an error => get the full collection
                            ctx.QueryContext.Context.Dispose();
                            ctx.QueryContext = CreateQueryContext(ctx.Provider, true);
                            ctx.Result = ctx.QueryContext.Query();
                            ctx.RemainingExpression = ctx.BaseQueryExpression;
                        }
                    }
                    if (ctx.Provider.Tracking != null && ctx.Result is UbiCollection) {
                        UbiCollection cctx = (UbiCollection)ctx.Result;
                        ctx.Provider.Tracking.TraceAfterExecute(ctx.QueryContext, cctx, ctx.RemainingExpression);
                    }
                    //Convert to the correct IList type according the remaining expression
                    Type elementType = GetElementType(ctx.RemainingExpression == null ? ctx.TopExpression.Type : ctx.RemainingExpression.Type);
                    Type restType = GetElementType(ctx.Result.GetType());
                    // A result whose element type differs from what the expression expects is
                    // converted into an UbiList of the expected type.
                    if (elementType != restType) {
                        //The result is not of the same type that the expected type
                        ctx.Result = ConvertToType((UbiCollection)ctx.Result, elementType);
                    }
                    if (ctx.RemainingExpression != null) {
                        //Special case
                        IEnumerable res = (IEnumerable)ctx.Result;
                        IQueryable resultToQuery = res.AsQueryable();
                        //Create a new LinqExpress with the remainingExpression replaced by the solved expression
                        LinqReplaceExpression lre = new LinqReplaceExpression();
                        // The original tree is rebuilt with the replaced subtree swapped for a
                        // constant queryable over the results, so the remaining operators run with
                        // LINQ to objects.
                        Expression completedexp = lre.ReplaceIn(ctx.TopExpression, ctx.RemainingExpression, Expression.Constant(resultToQuery));
                        Type completedType = completedexp.Type;
                        if (completedType.IsGenericType) {
                            completedType = completedType.GetGenericTypeDefinition();
                        }
                        // Sequence-typed trees go through CreateQuery and stay queryables; scalar
                        // ones such as First or Single go through Execute and give the value.
                        if (typeof(IQueryable<>).IsAssignableFrom(completedType) || typeof(IEnumerable<>).IsAssignableFrom(completedType)) {
                            ctx.Result = resultToQuery.Provider.CreateQuery(completedexp);
                        } else {
                            ctx.Result = resultToQuery.Provider.Execute(completedexp);
                        }
                    }
                }
            } finally {
                // In execution mode the SbfContext is always disposed here, while build-only mode
                // leaves it open because the context is returned to the caller.
                if (ctx.QueryContext != null && !ctx.BuildOnlyQueryContext) {
                    ctx.QueryContext.Context.Dispose();
                }
            }
        }

        /// <summary>
        /// Initialise the context variables and reverse the Linq expression sequences
        /// </summary>
        /// <param name="expression">The Linq expression</param>
        /// <param name="buildOnlyQueryContext">True to ignore Result</param>
        /// <returns>A new PContext</returns>
        protected PContext InitProcessContext(Expression expression, bool buildOnlyQueryContext) {
            // Walks from the outermost call inward through Arguments[0]. For
            // query.Where(a).OrderBy(b).Take(5) it pushes Take, OrderBy and Where, leaving Where
            // on top to be processed first.
            PContext ctx = new PContext(expression, buildOnlyQueryContext);
            while (expression != null) {
                MethodCallExpression call = expression as MethodCallExpression;
                if (call != null) {
                    MethodCallExpression currentCall = call;
                    // A call with no arguments has no source to descend into, so the walk ends
                    // here.
                    if (currentCall.Arguments.Count == 0) {
                        //Error
                        break;
                    }
                    expression = currentCall.Arguments[0];
                    ctx.ListExpressions.Push(currentCall);
                } else {
                    ConstantExpression ce = expression as ConstantExpression;
                    if (ce != null) {
                        // The root must be a constant of a generic type whose generic definition
                        // implements an interface named like ISbfQueryable; its provider drives
                        // the whole process.
                        if (expression.Type.IsGenericType && expression.Type.GetGenericTypeDefinition().GetInterface(typeof(ISbfQueryable).Name) != null) {
                            ctx.BaseQuery = (ISbfQueryable)ce.Value;
                            ctx.Provider = (SbfQueryProvider)ctx.BaseQuery.Provider;
                            ctx.BaseQueryExpression = ce;
                            break;
                        }
                    }
                    //Error
                    break;
                }
            }
            // A chain that never reaches such a constant leaves Provider null and is rejected.
            if (ctx.Provider == null) {
                throw new UbiException("SbfQueryableProcessor : Bad query request");
            }
            if (ctx.Provider.Tracking != null) {
                // expression is now the node where the walk stopped, normally the base query
                // constant.
                ctx.Provider.Tracking.TraceExpression(expression);
            }
            return ctx;
        }

        /// <summary>
        /// Read the predicate value in the expression
        /// </summary>
        /// <param name="exp">The predicate expression</param>
        /// <param name="propValues">A dictionary to receive the value</param>
        /// <returns>True if the values have been read</returns>
        protected bool ReadPropertyValues(UbiExpression exp, Dictionary<string, object> propValues) {
            // Reads only AND-combinations of property == constant tests, each property once: A ==
            // 1 && B == 2 gives {A: 1, B: 2}, while A == 1 && A == 2, an OR or any other operator
            // returns false. Entries added before a failure stay in the dictionary.
            UbiBinaryExpression bexp = exp as UbiBinaryExpression;
            if (bexp != null) {
                if (bexp.Operator == UbiOperator.EqualOperator) {
                    //Get the property member of the UbiPath
                    UbiPropertyExpression propexp = bexp.Arg1 as UbiPropertyExpression;
                    if (propexp == null) {
                        return false;
                    }
                    if (propValues.ContainsKey(propexp.Property.Name)) {
                        return false;
                    }
                    if (!(bexp.Arg2 is UbiConstantExpression)) {
                        return false;
                    }
                    propValues.Add(propexp.Property.Name, ((UbiConstantExpression)bexp.Arg2).ConstantValue);
                    return true;
                }
                if (bexp.Operator == UbiOperator.AndOperator) {
                    if (!ReadPropertyValues(bexp.Arg1, propValues)) {
                        return false;
                    }
                    if (!ReadPropertyValues(bexp.Arg2, propValues)) {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the order-by string for the sort keys, then, if an index of the main factory fits
        /// them, swaps the string for that index. If the where clause is an exact equality on every
        /// index property, the where tree is also replaced by a direct index lookup.
        /// </summary>
        protected void SetQueryOrderBy(PContext ctx) {
            string orderby = null;
            int sortBits = ctx.SortBits;
            // ReverseSort comes from Last. With no sort keys the primary key order is used, and a
            // descending key sets every bit, so the inversion below gives the opposite of the
            // key's natural order.
            if (ctx.ReverseSort) {
                //Add the primary key members
                //Call the linq query builder to construct the where clause
                if (ctx.SortExpressions.Count == 0) {
                    UbiIndex index = ctx.Provider.MainFactory.PrimaryKey;
                    for (int i = 0; i < index.Properties.Length; i++) {
                        ctx.SortExpressions.Add(index.Properties[i].Expression);
                    }
                    if (!index.UseAscendingSortOrder) {
                        ctx.SortBits = sortBits = -1;
                    }
                }
                //Reverse the order
                sortBits = ~sortBits;
            }
            //Call the FilterBuilder to construct the order by (ptet à refaire par qqch de plus simple)
            for (int i = 0; i < ctx.SortExpressions.Count; i++) {
                if (i > 0) {
                    orderby += ", ";
                }
                orderby += (sortBits & (1 << i)) == 0 ? "+" : "-";
                orderby += ctx.SortExpressions[i].Format(true);
            }
            ctx.QueryContext.SetOrderByExpression(orderby);
            //Eventually sets the sorting Index to use
            UbiIndex queryIndex = null;
            // No sort keys: the primary key is the index, and the order-by string stays null
            // because the loop above wrote nothing.
            if (ctx.SortExpressions.Count == 0) {
                queryIndex = ctx.Provider.MainFactory.PrimaryKey;
            } else {
                //Verify if it exists a sql server index
                UbiProperty[] usedProps = new UbiProperty[ctx.SortExpressions.Count];
                for (int i = 0; i < ctx.SortExpressions.Count; i++) {
                    UbiPropertyExpression pe = ctx.SortExpressions[i] as UbiPropertyExpression;
                    // Sort keys that are not plain properties cannot match an index, so the
                    // order-by string alone is kept.
                    if (pe == null) {
                        //Can happen when the member is an index
                        return;
                    }
                    usedProps[i] = pe.Property;
                }
                foreach (UbiIndex index in ctx.Provider.MainFactory.Indices) {
                    if (index.Properties.Length == usedProps.Length) {
                        // Compares the index properties position by position from last to first; j
                        // reaches 0 only when all of them match in the same order.
                        int j = index.Properties.Length;
                        for (; j > 0; j--) {
                            if (index.Properties[j - 1] != usedProps[j - 1]) {
                                break;
                            }
                        }
                        if (j == 0) {
                            //Index found
                            queryIndex = index;
                            break;
                        }
                    }
                }
                if (queryIndex == null) {
                    return;
                }
                // Every key must run in the index's single direction; any mismatch keeps the
                // order-by string.
                for (int i = 0; i < usedProps.Length; i++) {
                    //There could have index defined with same properties but the order could be different.
                    bool bOrderAscending = ((sortBits & (1 << i)) == 0);
                    if (bOrderAscending != queryIndex.UseAscendingSortOrder) {
                        return;
                    }
                }
                //An index has been found => set the queryindex and the where tree expression member
                ctx.QueryContext.SetOrderByExpression(null);
                ctx.QueryContext.SetIndexToQuery(queryIndex);
            }
            //Search if the request does not ask only for a specific index
            //If so, clear the Where Tree Expression
            if (ctx.QueryContext.WhereTreeExpression == null) {
                return;
            }
            //Read the predicate values
            Dictionary<string, object> values = new Dictionary<string, object>();
            if (!ReadPropertyValues(ctx.QueryContext.WhereTreeExpression, values)) {
                return;
            }
            //Need to have the same count values that the properties count of the index
            if (values.Count != queryIndex.Properties.Length) {
                return;
            }
            //Need to have an exact matching from the values properties and the properties of the index
            for (int i = 0; i < queryIndex.PropertyNames.Length; i++) {
                if (!values.ContainsKey(queryIndex.PropertyNames[i])) {
                    return;
                }
            }
            // Each value is placed at the position of its property in the index, so the array
            // follows the index order and not the dictionary order.
            object[] valuesForIndex = new object[values.Count];
            foreach(KeyValuePair<string, object> kv in values) {
                int pos = UbiArray.Lookup(queryIndex.PropertyNames, kv.Key);
                valuesForIndex[pos] = kv.Value;
            }
            ctx.QueryContext.SetIndexToQuery(queryIndex);
            ctx.QueryContext.SetValuesForIndex(valuesForIndex);
            // The index lookup now does all of the filtering, so the where tree is cleared.
            ctx.QueryContext.SetWhereTreeExpression(null);
        }
        /// <summary>
        /// A value that cannot be evaluated or converted to int gives null, which leaves the Skip
        /// or Take untranslated.
        /// </summary>
        protected int? ReadIntValue(SbfQueryProvider provider, Expression expression) {
            object value = null;
            if (FilterConverter.Eval(expression, provider.MainFactory, out value)) {
                try {
                    return Convert.ToInt32(value);
                } catch {
                }
            }
            return null;
        }
        /// <summary>
        /// Queryable operators pass their lambda as the second argument wrapped in a Quote node,
        /// which is unwrapped here.
        /// </summary>
        protected LambdaExpression GetLambda(MethodCallExpression call) {
            if (call.Arguments.Count > 1) {
                Expression lambdaExpression = call.Arguments[1];
                if (lambdaExpression is UnaryExpression) {
                    lambdaExpression = ((UnaryExpression)lambdaExpression).Operand;
                }
                if (lambdaExpression is LambdaExpression) {
                    return (LambdaExpression)lambdaExpression;
                }
            }
            return null;
        }
        /// <summary>
        /// Once Skip or Take is in the context, a later Where, sort, First, Last or Single cannot
        /// be pushed down, since the query would apply it before paging rather than to the paged
        /// rows. Values of 0 or -1 do not count as set.
        /// </summary>
        protected bool IsPagingSet(PContext ctx) {
            return ctx.QueryContext.StartResultPos > 0 || ctx.QueryContext.MaxResultCount > 0;
        }

        #region Linq filter conversion

        /// <summary>
        /// Follows a chain of initializers linked through Next, resolving each Name binding to a
        /// property of the main factory and collecting the property names.
        /// </summary>
        private void CollectExpands(PContext ctx, MemberInitExpression exp, List<string> expands) {
            for (int i = 0; i < exp.Bindings.Count; i++) {
                MemberAssignment binding = (MemberAssignment)exp.Bindings[i];
                if (binding.Member.Name == "Name") {
                    string relName = ((ConstantExpression)binding.Expression).Value.ToString();
                    UbiProperty relProp = FilterConverter.GetProperty(relName, ctx.Provider.MainFactory);
                    expands.Add(relProp.Name);
                } else if (binding.Member.Name == "Next") {
                    CollectExpands(ctx, (MemberInitExpression)binding.Expression, expands);
                }
            }
        }
        /// <summary>
        /// Reads the relation names from the Container binding and marks them expandable on the
        /// query context. Errors are only logged, and false is always returned so that the Select
        /// still runs in memory.
        /// </summary>
        private bool ProcessODataExpand(PContext ctx, Expression exp) {
            try {
                MemberInitExpression minitexp = (MemberInitExpression)exp;
                List<string> expands = new List<string>();
                for (int i = 0; i < minitexp.Bindings.Count; i++) {
                    MemberAssignment binding = minitexp.Bindings[i] as MemberAssignment;
                    if (binding != null && binding.Member.Name == "Container") {
                        MemberInitExpression containerexp = (MemberInitExpression)binding.Expression;
                        CollectExpands(ctx, containerexp, expands);
                        break;
                    }
                }
                ctx.QueryContext.SetExpandableRelations(expands.ToArray());
            } catch (Exception ex) {
                LogException(ctx, "ODataExpand", null, ex);
            }
            return false;
        }
        private bool IsODataExpandExpression(Expression exp) {
            // Recognises the projection built by the Web API OData SelectExpandBinder by the full
            // name of its declaring type.
            return exp.Type.DeclaringType != null && exp.Type.DeclaringType.FullName == "System.Web.Http.OData.Query.Expressions.SelectExpandBinder";
        }

        protected bool ConvertSelect(PContext ctx) {
            // Object-targeted queries never take a projection; any other target is switched to the
            // database, because projected columns are read with SQL.
            if (ctx.QueryContext.QueryTarget == SbfQueryContext.QueryTargetEnum.Object) {
                return false;
            }
            if (ctx.QueryContext.QueryTarget != SbfQueryContext.QueryTargetEnum.Database) {
                ctx.QueryContext.SetQueryTarget(SbfQueryContext.QueryTargetEnum.Database);
            }
            LambdaExpression lambda = GetLambda(ctx.CurrentExpression);
            if (lambda == null) {
                return false;
            }
            if (IsODataExpandExpression(lambda.Body)) {
                return ProcessODataExpand(ctx, lambda.Body);
            }
            // new { A = n.A, ... }: each constructor argument must be a plain member path, and
            // arguments and columns are kept in the same order for CreateResultObject.
            if (lambda.Body is NewExpression) {
                NewExpression ge = (NewExpression)lambda.Body;
                List<UbiExpression> lexp = new List<UbiExpression>();
                for (int i = 0; i < ge.Arguments.Count; i++) {
                    MemberExpression mexp = ge.Arguments[i] as MemberExpression;
                    if (mexp == null) {
                        return false;
                    }
                    UbiExpression exp = GetPropertyExpression(FilterConverter.CreateMemberExpression(mexp, ctx.Provider.MainFactory));
                    if (exp == null) {
                        return false;
                    }
                    lexp.Add(exp);
                }
                ctx.SelectProperties = lexp;
                ctx.SelectConstructor = ge.Constructor;
                return true;
            }
            // n => n.Name: a single column, with no constructor, so each row gives the value
            // itself.
            if (lambda.Body is MemberExpression) {
                UbiExpression exp = GetPropertyExpression(FilterConverter.CreateMemberExpression((MemberExpression)lambda.Body, ctx.Provider.MainFactory));
                if (exp == null) {
                    return false;
                }
                ctx.SelectProperties = new List<UbiExpression>();
                ctx.SelectProperties.Add(exp);
                return true;
            }
            // new T { A = n.A, ... }: only a parameterless constructor with simple member
            // assignments is taken, and bindings and columns are stored in step.
            if (lambda.Body is MemberInitExpression) {
                MemberInitExpression ge = (MemberInitExpression)lambda.Body;
                List<UbiExpression> lexp = new List<UbiExpression>();
                List<MemberInfo> lbind = new List<MemberInfo>();
                if (ge.NewExpression.Arguments.Count > 0) {
                    return false;
                }
                for (int i = 0; i < ge.Bindings.Count; i++) {
                    if (!(ge.Bindings[i] is MemberAssignment)) {
                        return false;
                    }
                    MemberExpression mexp = ((MemberAssignment)ge.Bindings[i]).Expression as MemberExpression;
                    lbind.Add(ge.Bindings[i].Member);
                    if (mexp == null) {
                        return false;
                    }
                    UbiExpression exp = GetPropertyExpression(FilterConverter.CreateMemberExpression(mexp, ctx.Provider.MainFactory));
                    if (exp == null) {
                        return false;
                    }
                    lexp.Add(exp);
                }
                ctx.SelectProperties = lexp;
                ctx.SelectConstructor = ge.NewExpression.Constructor;
                ctx.SelectBindings = lbind;
                return true;
            }
            // An identity Select is absorbed without a projection, so whole objects are returned.
            if (lambda.Body.NodeType == ExpressionType.Parameter && lambda.Body.Type == ctx.BaseQuery.ElementType) {
                //Equivalent to Select(it => it)
                return true;
            }
            return false;
        }
        /// <summary>
        /// Without a predicate, only one row is fetched, but false keeps First on the stack so that
        /// it still picks the element, or the default, in memory.
        /// </summary>
        protected bool ConvertFirst(PContext ctx) {
            if (IsPagingSet(ctx)) {
                return false;
            }
            if (ctx.CurrentExpression.Arguments.Count > 1) {
                return false;
            }
            ctx.QueryContext.SetMaxResultCount(1);
            return false;
        }
        /// <summary>
        /// Flips the sort and fetches one row, so the in-memory Last over that single row gives the
        /// last element of the original order. Two Last calls flip it back.
        /// </summary>
        protected bool ConvertLast(PContext ctx) {
            if (IsPagingSet(ctx)) {
                return false;
            }
            if (ctx.CurrentExpression.Arguments.Count > 1) {
                return false;
            }
            ctx.QueryContext.SetMaxResultCount(1);
            ctx.ReverseSort = !ctx.ReverseSort;
            return false;
        }
        protected bool ConvertDescendingSort(PContext ctx) {
            return ConvertSort(ctx, false);
        }
        protected bool ConvertAscendingSort(PContext ctx) {
            return ConvertSort(ctx, true);
        }
        /// <summary>
        /// Only a plain Count without predicate, and only when executing: Result is set, which ends
        /// the loop, and nothing else is run.
        /// </summary>
        protected bool ConvertCount(PContext ctx) {
            if (ctx.CurrentExpression.Arguments.Count == 1 && !ctx.BuildOnlyQueryContext) {
                //Count all elements from it source
                try {
                    if (ctx.CurrentExpression.Method.Name == "LongCount") {
                        //Cast to long is necessary
                        ctx.Result = Convert.ToInt64(ctx.QueryContext.Count());
                    } else {
                        ctx.Result = ctx.QueryContext.Count();
                    }
                } catch (Exception exp) {
                    LogException(ctx, "ConvertCount", null, exp);
                    throw exp;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Two rows are fetched so that the in-memory Single still sees a second match and behaves
        /// as it would on the full set.
        /// </summary>
        protected bool ConvertSingle(PContext ctx) {
            if (IsPagingSet(ctx)) {
                return false;
            }
            if (ctx.CurrentExpression.Arguments.Count > 1) {
                return false;
            }
            //In fact, use the Max capacity to control that there is only one element
            //Should use this method to build a more powerfull SbfQueryContext.
            ctx.QueryContext.SetMaxResultCount(2);
            return false;
        }
        /// <summary>
        /// Appends the key to SortExpressions and sets bit i for a descending key at position i;
        /// OrderBy(a).ThenByDescending(b) gives SortBits = 2. Only plain member paths are taken.
        /// </summary>
        protected bool ConvertSort(PContext ctx, bool asc) {
            if (IsPagingSet(ctx)) {
                return false;
            }
            //Read the proeprty name
            LambdaExpression lambda = GetLambda(ctx.CurrentExpression);
            if (lambda != null && lambda.Body is MemberExpression) {
                try {
                    UbiExpression exp = FilterConverter.CreateMemberExpression((MemberExpression)lambda.Body, ctx.Provider.MainFactory);
                    if (exp != null) {
                        if (!asc) {
                            ctx.SortBits = (ctx.SortBits | (1 << ctx.SortExpressions.Count));
                        }
                        ctx.SortExpressions.Add(exp);
                        return true;
                    }
                } catch (Exception exp) {
                    LogException(ctx, "ConvertSort", null, exp);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// A Skip after an earlier Skip adds to the start position, and a Skip after a Take reduces the limit.
        /// </summary>
        protected bool ConvertSkip(PContext ctx) {
            if (ctx.CurrentExpression.Arguments.Count != 2) {
                return false;
            }
            // -1 means no limit, as ExecuteQueryCache reads it. Skip(5) alone sets start 5;
            // Take(10).Skip(3) sets start 3 and limit 7; Skip(2).Skip(3) sets start 5;
            // Take(2).Skip(5) sets limit 0. A start of 0 counts as unset.
            int? res = ReadIntValue(ctx.Provider, ctx.CurrentExpression.Arguments[1]);
            if (res != null) {
                int start = ctx.QueryContext.StartResultPos;
                ctx.QueryContext.SetStartResultPos(start > 0 ? start + res.Value : res.Value);
                if (ctx.QueryContext.MaxResultCount >= 0) {
                    ctx.QueryContext.SetMaxResultCount(Math.Max(0, ctx.QueryContext.MaxResultCount - res.Value));
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Keeps the smaller limit: Take(10).Take(5) and Take(5).Take(10) both end at 5, and
        /// Skip(3).Take(4) gives start 3 and limit 4.
        /// </summary>
        protected bool ConvertTake(PContext ctx) {
            if (ctx.CurrentExpression.Arguments.Count != 2) {
                return false;
            }
            int? res = ReadIntValue(ctx.Provider, ctx.CurrentExpression.Arguments[1]);
            if (res != null) {
                int count = res.Value;
                if (ctx.QueryContext.MaxResultCount < 0 || ctx.QueryContext.MaxResultCount > count) {
                    ctx.QueryContext.SetMaxResultCount(count);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Each translated predicate is ANDed into the where tree. A partial translation still
        /// narrows the query, but false keeps the Where on the stack so the full lambda is applied
        /// again in memory.
        /// </summary>
        protected bool ConvertWhere(PContext ctx) {
            if (IsPagingSet(ctx)) {
                return false;
            }
            LambdaExpression lambda = GetLambda(ctx.CurrentExpression);
            if (lambda != null) {
                try {
                    bool bCompleteTranslation;
                    UbiExpression exp = FilterConverter.CreatePredicateExpression(lambda.Body, ctx.Provider.MainFactory, out bCompleteTranslation);
                    if (exp == null) {
                        UbiLog.Info(UbiLog.LogDomains.LinQ, "processor", "Where Expression non traduite : " + (lambda.Body == null ? null : lambda.Body.ToString()));
                        return false;
                    }
                    if (ctx.QueryContext.WhereTreeExpression == null) {
                        ctx.QueryContext.SetWhereTreeExpression(exp);
                    } else {
                        ctx.QueryContext.SetWhereTreeExpression(new UbiBinaryExpression(UbiOperator.AndOperator, ctx.QueryContext.WhereTreeExpression, exp));
                    }
                    if (!bCompleteTranslation) {
                        string texte = exp.Format(true);
                        UbiLog.Info(UbiLog.LogDomains.LinQ, "processor", "Where Expression traduite partiellement : " + texte + "\n ->" + (lambda.Body == null ? null : lambda.Body.ToString()));
                    }
                    return bCompleteTranslation;
                } catch (Exception exp) {
                    LogException(ctx, "ConvertWhere", null, exp);
                    return false;
                }
            }
            return false;
        }
        #endregion

        #endregion

        /// <summary>
        /// State shared by every step of one translation: the call stack, the query context, the
        /// sort keys with their direction mask, the projection, and the result whose setting ends
        /// the loop.
        /// </summary>
        public class PContext {
            public bool BuildOnlyQueryContext { get; }
            public SbfQueryContext QueryContext { get; set; }
            /// <summary>
            /// Non-null ends the conversion loop; in build-only mode it is never filled.
            /// </summary>
            public object Result { get; set; }
            public Expression TopExpression { get; }
            public MethodCallExpression CurrentExpression { get; internal set; }
            /// <summary>
            /// The innermost call is on top, so operators are popped in the order they apply.
            /// </summary>
            public Stack<MethodCallExpression> ListExpressions { get; }
            /// <summary>
            /// The subtree replaced by the fetched results; null when every call was translated.
            /// </summary>
            public Expression RemainingExpression { get; internal set; }
            public ConstantExpression BaseQueryExpression { get; internal set; }
            public ISbfQueryable BaseQuery { get; internal set; }
            public SbfQueryProvider Provider { get; internal set; }
            public List<UbiExpression> SortExpressions { get; }
            /// <summary>
            /// Bit i set means SortExpressions[i] is descending.
            /// </summary>
            public int SortBits { get; set; }
            /// <summary>
            /// Toggled by Last; applied by inverting SortBits when the order is built or the rows
            /// are sorted.
            /// </summary>
            public bool ReverseSort { get; set; }
            // List of properties to get in the select statement
            internal List<UbiExpression> SelectProperties { get; set; }
            // The selection constructor
            internal ConstructorInfo SelectConstructor { get; set; }
            // A selection bindings : used only if the SelectConstructor.Parameters.Count==0
            internal List<MemberInfo> SelectBindings { get; set; }

            internal PContext(Expression exp, bool buildOnlyQueryContext) {
                BuildOnlyQueryContext = buildOnlyQueryContext;
                TopExpression = exp;
                ListExpressions = new Stack<MethodCallExpression>();
                SortExpressions = new List<UbiExpression>();
            }
        }

        /// <summary>
        /// Compares two rows of column values key by key: perm[i] gives the column of key i and bit
        /// i its direction. With perm [2, 0] and bits 1, column 2 sorts descending, then column 0
        /// ascending. The first difference decides.
        /// </summary>
        class DataComparer : IComparer {
            private readonly UbiProperty[] _props;
            private readonly int[] _perm;
            private readonly int _sortBits;
            public DataComparer(int[] perm, UbiProperty[] props, int sortBits) {
                _perm = perm;
                _props = props;
                _sortBits = sortBits;
            }
            public int Compare(object x, object y) {
                object[] objx = (object[])x;
                object[] objy = (object[])y;
                for (int i = 0; i < _perm.Length; i++) {
                    int pos = _perm[i];
                    // props is indexed by column, not by key, so each value is compared through
                    // the domain of the column it came from.
                    int c = _props[pos].Domain.CompareValues(objx[pos], objy[pos]);
                    if (c != 0) {
                        bool bAsc = ((_sortBits & (1 << i)) == 0);
                        if (bAsc) {
                            return c;
                        }
                        return -c;
                    }
                }
                return 0;
            }
        }
        /// <summary>
        /// Replaces one node, matched by reference, with another; the replaced subtree is not
        /// visited, and the rest of the tree is rebuilt around it.
        /// </summary>
        class LinqReplaceExpression : ExpressionVisitor {
            Expression _source;
            Expression _dest;
            public Expression ReplaceIn(Expression tree, Expression source, Expression dest) {
                _source = source;
                _dest = dest;
                return Visit(tree);
            }
            public override Expression Visit(Expression node) {
                if (node == _source) {
                    return _dest;
                }
                return base.Visit(node);
            }
        }
    }

    #endregion

}
