/*
 * Builds SQL SELECT statements from a query context and either returns them as text, runs them to
 * fill entity collections, or hands them to the marker resolver. CreateQueryInfos turns the
 * caller's query into a QueryInfos by running a fixed sequence of steps, and each later step reads
 * what the earlier ones set. Those steps split the where tree into SQL and in-memory parts,
 * compute the sort, the expandable relations, the paging mode and the marker mode.
 * ProcessQueryInfos then takes one of three paths (basic, joins, extra factories). Each path loops
 * over concrete factories, abstract-join combinations and batches of index values, and each step
 * of that loop builds one statement. QueryDatabase then applies the in-memory filter, distinct,
 * sort and paging, and freezes the result. Throughout, the shared query context is changed in
 * place (main factory, where and order-by clauses), so the order of calls matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta.Marker;
using SbfBaseFactory = Valdera.Kernel.Meta.UbiBaseObject.Factory;

namespace Valdera.Kernel.Sql
{
	/// <summary>
	/// Static helper class; all state for one call lives in a QueryInfos, so separate calls share
	/// nothing except the caches reached through the query's manager.
	/// </summary>
	sealed class SbfSqlBuilder
	{
		/// <summary>
		/// Always-false predicate, used when a bound makes a range test impossible.
		/// </summary>
		private const string FalsePredicate = "1 = 0";
		/// <summary>
		/// Always-true predicate, used when a bound makes a range test impossible to fail.
		/// </summary>
		private const string TruePredicate = "1 = 1";

		/// <summary>
		/// Operator codes compared with the ops array in the position predicate builders;
		/// OperatorEqual also stops BuildSqlPositionPredicate from adding more OR branches.
		/// </summary>
		private const int OperatorEqual = 1;
		private const int OperatorLower = 3;
		private const int OperatorLowerEqual = 4;
		private const int OperatorGreater = 5;
		private const int OperatorGreaterEqual = 6;

		/// <summary>
		/// Read on every use, so a change to the cache configuration affects the next statement
		/// built; when true, values go through AddParameter instead of being formatted into the SQL
		/// text.
		/// </summary>
		internal static bool UseParametrizedQueries => SbfCacheConfigContainer.SqlUseParametrizedQueries;

		/// <summary>
		/// Values of the database engine settings.
		/// </summary>
		internal static class EngineDatabaseValues
		{
			/// <summary>
			/// A login that, like an empty one, asks for Windows authentication (setting
			/// "Sql.PocketAccessingLogin"; none by default).
			/// </summary>
			internal static readonly string PocketAccessingLogin =
				Sage.Common.Tools.Configuration.SctConfiguration.GetStringValue("Sql.PocketAccessingLogin", null);
		}

		/// <summary>
		/// Working state for one query build. Dispose disposes the context of Query, which Init
		/// obtained through FromSourceContext, so every read of infos.Query must happen inside the
		/// using block that owns this object.
		/// </summary>
		private sealed class QueryInfos : IDisposable
		{
			/// <summary>
			/// Composition expressions that need LEFT JOINs. They are collected from properties to
			/// query, the where tree and sort expressions, in the order CreateQueryInfos runs those
			/// steps.
			/// </summary>
			internal readonly List<UbiCompositionExpression> JoinExprs = new List<UbiCompositionExpression>();
			internal Filters Filters;
			/// <summary>
			/// Set when the ORDER BY cannot be done in SQL; SQL then sorts by the index and
			/// QueryDatabase re-sorts the final collection in memory.
			/// </summary>
			internal bool SortAfter;
			/// <summary>
			/// Set by SetPagingAfter; QueryDatabase then pages the full result itself instead of
			/// letting the database do it.
			/// </summary>
			internal bool PagingAfter;
			internal UbiExpression[] SortExpressions;
			/// <summary>
			/// Bit i set means sort expression i is descending; -1 sets every bit, so every
			/// expression is descending.
			/// </summary>
			internal int SortBits;
			internal SbfQueryContext Query;
			/// <summary>
			/// When set, statements are collected as SqlRequestInfos and resolved by
			/// SbfSqlMarkerResolver instead of being read row by row.
			/// </summary>
			internal bool ReturnMarkers;
			internal UbiProperty[] PropertiesForMarkers;
			internal UbiCollection Collection;
			/// <summary>
			/// Non-null only when the caller wants SQL text; its presence is what ReturnSqlQuery
			/// tests.
			/// </summary>
			internal readonly List<SbfSqlParametrizedStatement> SqlQueryFilters;
			internal UbiCache Cache;
			internal bool HasFactoryPatcher;
			internal bool ContainsSubQuery;
			internal bool ContainsExtraFactories;
			internal bool ContainsPaging;
			internal bool QueryPartialProperties;
			/// <summary>
			/// True for join expressions, extra factories or expandable relations; any of these
			/// sends the build down a join path and forces in-memory paging when a start position
			/// is given.
			/// </summary>
			internal bool ContainsJoin => JoinExprs.Count > 0 || ContainsExtraFactories || ExpandableRelations != null;
			internal bool ReturnSqlQuery => SqlQueryFilters != null;
			/// <summary>
			/// The remaining ER fields work together: ER_Start and ER_Length select the slice of
			/// ExpandableRelations read by the current statement, and ER_Entities maps hash keys to
			/// instances across all statements of the query so that each entity is materialized
			/// once.
			/// </summary>
			internal UbiProperty[] ExpandableRelations;
			internal int ER_Start;
			internal int ER_Length;
			internal Dictionary<object, UbiBaseObject> ER_Entities;
			internal UbiIndex[] ER_Indexes;
			/// <summary>
			/// Column list made of ExtraProperty entries; when set, SqlGetQueryString uses it
			/// instead of PropertiesToQuery or the factory's properties.
			/// </summary>
			internal ExtraProperty[] ExtraPropertiesToQuery;
			/// <summary>
			/// When returnSqlQuery is true the statement list is created, which switches the build
			/// into text-only mode before Init runs.
			/// </summary>
			internal QueryInfos(SbfQueryContext query, bool returnSqlQuery)
			{
				if (returnSqlQuery)
				{
					SqlQueryFilters = new List<SbfSqlParametrizedStatement>();
				}

				Init(query);
			}

			private void Init(SbfQueryContext query)
			{
				// All later changes go to this database-targeted context; Init still reads
				// MainManager, StartResultPos and QueryTarget from the caller's query.
				Query = SbfContext.FromSourceContext(query.Context).QueryContext.SetQueryTarget(SbfQueryContext.QueryTargetEnum.Database);
				if (query.MainManager != null)
				{
					Cache = query.MainManager.Cache;
					HasFactoryPatcher = Cache.HasFactoryPatcher(Query.MainFactory);
				}
				// Only a positive start position counts as paging here; a max result count alone
				// is handled by InitPaging.
				ContainsPaging = (query.StartResultPos > 0);
				if (!String.IsNullOrEmpty(Query.SqlWhereClause))
				{
					// Any "SELECT " in the raw where text, in any case, counts as a subquery. This
					// turns off markers, and in the basic path it makes SqlGetQueryString prefix
					// columns with the table name.
					ContainsSubQuery = Query.SqlWhereClause.ToUpper().IndexOf("SELECT ") >= 0;
				}
				this.Filters = new Filters(Query);
				if (query.QueryTarget == SbfQueryContext.QueryTargetEnum.Database)
				{
					Query.SetPatchCollection(false);
				}
				if (Query.IndexToQuery == null)
				{
					// Without an explicit index the primary key is used, which also gives
					// GetQueryKey and ComputeSortExpressions a non-null index.
					Query.SetIndexToQuery(Query.MainFactory.PrimaryKey);
				}
				if (Query.ValuesForIndex == null)
				{
					// An empty array rather than null lets later code test ValuesForIndex.Length
					// without a null check.
					Query.SetValuesForIndex(new object[0]);
				}
				if (Query.RootInstance == null)
				{
					Query.SetRootInstance(Query.MainManager);
				}
				if (!Query.IndexToQuery.IsUnique)
				{
					// A non-unique index is made unique so that sorting by it gives a total order
					// and the merged or paged results come out in a stable order.
					Query.SetIndexToQuery(Query.IndexToQuery.MakeUnique());
				}
			}

			#region IDisposable Membres

			public void Dispose()
			{
				if (Query != null)
				{
					Query.Context.Dispose();
					Query = null;
				}
			}

			#endregion

			/// <summary>
			/// Clones the parametrized where clause so that each stored statement keeps its own
			/// text and parameters; Query's where clause is replaced again for the next batch or
			/// factory.
			/// </summary>
			internal void AddSqlQuery(string sqlStr)
			{
				SbfSqlParametrizedStatement f;
				if (Query.SqlWhereClauseWithParam != null)
				{
					f = Query.SqlWhereClauseWithParam.Clone();
				}
				else
				{
					f = SbfSqlParametrizedStatement.Create(Query.MainManager);
				}
				f.Text = sqlStr;
				SqlQueryFilters.Add(f);
			}
		}

		/// <summary>
		/// Snapshot of one statement for marker resolution. It is copied at creation because the
		/// query context is changed again before the markers are loaded.
		/// </summary>
		internal sealed class SqlRequestInfos
		{
			internal readonly SbfBaseFactory Factory;
			internal readonly string SqlTableAlias;
			internal readonly string SqlFromClause;
			internal readonly SbfSqlParametrizedStatement SqlWhereClause;
			internal readonly string SqlOrderByClause;
			internal readonly UbiProperty[] Properties;
			internal readonly int QueryLimit;

			internal SqlRequestInfos(SbfBaseFactory f, string from, SbfSqlParametrizedStatement where, string orderby, string alias)
			{
				Factory = f;
				SqlFromClause = from;
				// Cloned because SetSqlWhereClause replaces the query's statement on the next loop
				// pass; a null where stays null.
				SqlWhereClause = where?.Clone();
				SqlOrderByClause = orderby;
				SqlTableAlias = alias;
			}
		}

		/// <summary>
		/// Filters split the where condition: SqlWhere is the part translated to SQL, SuchThat is
		/// the part evaluated in memory after loading, and OrignalExpression is the full tree with
		/// any ValuesForIndex equality ANDed in.
		/// </summary>
		private sealed class Filters
		{
			internal UbiExpression SqlWhere;
			internal UbiExpression SuchThat;
			internal UbiExpression OrignalExpression;
			internal bool ContainsWhereExpression;

			internal Filters(SbfQueryContext query)
			{
				OrignalExpression = query.WhereTreeExpression;
			}
		}

		/// <summary>
		/// Ordered list of join steps. Insertion order fixes the aliases T1, T2... in
		/// BuildSqlQueriesWithJoinInfos and the digit order used by ResolveJoinAbstract.
		/// </summary>
		private sealed class SqlJoinInfosCollection : IEnumerable<SqlJoinInfos>
		{
			private readonly List<SqlJoinInfos> _infos;

			internal SqlJoinInfosCollection()
			{
				_infos = new List<SqlJoinInfos>();
			}

			internal SqlJoinInfos this[int i] => _infos[i];

			internal int Count => _infos.Count;

			internal void Clear()
			{
				_infos.Clear();
			}

			/// <summary>
			/// Linear scan on Key, so a relation path shared by several expressions is joined only
			/// once; returns false when a step with the same key is already present.
			/// </summary>
			internal bool AddIfNoExist(SqlJoinInfos info)
			{
				for (int i = 0; i < _infos.Count; ++i)
				{
					if (_infos[i].Key == info.Key)
						return false;
				}
				_infos.Add(info);
				return true;
			}

			public IEnumerator<SqlJoinInfos> GetEnumerator()
			{
				return _infos.GetEnumerator();
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return _infos.GetEnumerator();
			}
		}

		/// <summary>
		/// One join step, or one table in the extra-factory FROM list. For an abstract target it
		/// walks the concrete subclasses one at a time and acts as one digit of the counter driven
		/// by ResolveJoinAbstract.
		/// </summary>
		private sealed class SqlJoinInfos
		{
			internal readonly UbiProperty LinkProperty;
			internal readonly SbfBaseFactory FactorySource;
			internal readonly SbfBaseFactory FactoryTarget;
			internal readonly string Key;
			private int _pos;
			private readonly UbiClass[] _fcArray;

			internal SbfBaseFactory Current => (SbfBaseFactory)_fcArray[_pos];

			internal SqlJoinInfos(SbfBaseFactory src)
			 : this(null, null, src)
			{
			}
			internal SqlJoinInfos(UbiProperty prop, SbfBaseFactory src, SbfBaseFactory dest)
			{
				LinkProperty = prop;
				FactorySource = src;
				FactoryTarget = dest;
				// Source name, target name and link property name joined by slashes: source A,
				// target B and property p give "A/B/p", and the one-argument constructor gives
				// "/B/".
				Key = (src == null ? "" : src.Name) + "/" + dest.Name + "/" + (prop == null ? "" : prop.Name);
				// A concrete target gives a single choice; an abstract one keeps only its
				// non-abstract subclasses, in the order returned by GetAllSubclasses.
				if (!FactoryTarget.IsAbstract)
				{
					_fcArray = new UbiClass[] { FactoryTarget };
				}
				else
				{
					UbiArrayList l = new UbiArrayList();
					UbiClass[] arr = FactoryTarget.GetAllSubclasses();
					for (int i = 0; i < arr.Length; ++i)
					{
						if (!arr[i].IsAbstract)
							l.Add(arr[i]);
					}
					_fcArray = (UbiClass[])l.ToArray(typeof(UbiClass));
				}
			}

			/// <summary>
			/// Goes back to the first concrete class; ResolveJoinAbstract calls this on every later
			/// digit after an earlier one advances.
			/// </summary>
			internal void Reset()
			{
				_pos = 0;
			}

			/// <summary>
			/// Advances while a next class exists and otherwise stays on the last one. With three
			/// classes, positions go 0 to 1 to 2, and the third call returns false.
			/// </summary>
			internal bool MoveNext()
			{
				if (unchecked(_pos + 1) < _fcArray.Length)
				{
					_pos++;
					return true;
				}
				return false;
			}
		}

		#region Configuration Items
		/// <summary>
		/// Database sorting is used only when the dialect supports it and, if memory string sort is
		/// configured, no sort key is a string. When this returns false, CombineCollections sorts
		/// the rows again in memory.
		/// </summary>
		internal static bool UseDbSort(SbfSqlDialect dialect, UbiExpression[] sortExpressions)
		{
			if (!dialect.SupportDbSort)
				return false;

			if (SbfSqlConfigContainer.SqlUseMemorySortString)
			{
				for (int i = 0; i < sortExpressions.Length; i++)
				{
					if (sortExpressions[i].Domain is UbiString.Domain)
						return false;
				}
			}
			return true;
		}
		#endregion

		#region API
		/// <summary>
		/// Returns the statements that would run for the query, built in text-only mode and without
		/// touching the database.
		/// </summary>
		public static SbfSqlParametrizedStatement[] GetSqlQueryStrings(SbfQueryContext query)
		{
			return GetSqlQueryStrings(query, null);
		}

		/// <summary>
		/// propertiesToQuery may be UbiProperty[], property names, UbiExpression[] or
		/// ExtraProperty[]; SetPropertiesToQuery handles each kind.
		/// </summary>
		public static SbfSqlParametrizedStatement[] GetSqlQueryStrings(SbfQueryContext query, object[] propertiesToQuery)
		{
			using (QueryInfos infos = CreateQueryInfos(query, propertiesToQuery, true))
			{
				return infos.SqlQueryFilters.ToArray();
			}
		}

		/// <summary>
		/// Plain text is used when no statement is given or it holds no parameters; otherwise the
		/// statement binds its parameters into a command.
		/// </summary>
		private static UbiSqlResultSet ExecuteQuery(UbiSqlConnection cnx, string sqlQuery, SbfSqlParametrizedStatement pFilter)
		{
			if (pFilter == null || !pFilter.ContainsParameters)
				return cnx.ExecuteQuery(sqlQuery);

			IDbCommand command = pFilter.CreateCommand(cnx, sqlQuery);
			return cnx.ExecuteQuery(command);
		}

		/// <summary>
		/// Counts matching rows by summing over every statement the builder produces (one per
		/// concrete factory and index-value batch). It builds them in text mode with only
		/// primary-key columns, then runs each one.
		/// </summary>
		internal static int SelectCount(SbfQueryContext query)
		{
			SbfSqlConnectionInfo ci = query.ConnectionInfo;
			SbfSqlDialect dialect = ci.Dialect;
			string countStr = dialect.CountString;
			int count = 0;

			using (UbiSqlConnection cnx = ci.AllocDbConnection())
			{
				using (QueryInfos infos = CreateQueryInfos(query, query.MainFactory.PrimaryKey.Properties, true))
				{
					for (int i = 0; i < infos.SqlQueryFilters.Count; ++i)
					{
						// Without a dialect COUNT expression, each statement runs without its
						// ORDER BY and the rows are counted while iterating.
						if (countStr == null)
						{
							string sqlStr = infos.SqlQueryFilters[i].Text;
							// Cuts at the first " ORDER BY" in any case; everything after it,
							// including a paging clause placed there by the dialect, is dropped
							// too.
							int index = sqlStr.IndexOf(" ORDER BY", StringComparison.CurrentCultureIgnoreCase);

							if (index != -1)
							{
								sqlStr = sqlStr.Substring(0, index);
							}

							using (UbiSqlResultSet rs = ExecuteQuery(cnx, sqlStr, infos.SqlQueryFilters[i]))
							{
								while (rs.MoveNext())
								{
									count++;
								}
							}
						}
						else
						{
							// The select list is replaced: for "SELECT a,b FROM T WHERE x ORDER BY
							// a" and a count string "COUNT(*)" the text becomes "SELECT COUNT(*)
							// FROM T WHERE x". The statement's parameters still apply because the
							// where text is kept.
							int index = infos.SqlQueryFilters[i].Text.IndexOf(" FROM ", StringComparison.CurrentCultureIgnoreCase);
							string sqlStr = infos.SqlQueryFilters[i].Text.Substring(index);
							index = sqlStr.IndexOf(" ORDER BY", StringComparison.CurrentCultureIgnoreCase);
							if (index != -1)
							{
								sqlStr = sqlStr.Substring(0, index);
							}
							sqlStr = "SELECT " + countStr + sqlStr;
							using (UbiSqlResultSet rs = ExecuteQuery(cnx, sqlStr, infos.SqlQueryFilters[i]))
							{
								rs.MoveNext();
								// The single aggregate row's first column is added to the total
								// for this statement.
								count += rs.GetInt(0);
							}
						}
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Loads rows of an index: an Equal position is an exact match on the given values, while
		/// other positions become a range predicate. Both go through
		/// QueryDatabase(SbfQueryContext).
		/// </summary>
		internal static UbiCollection QueryDatabase(UbiCache cache, bool patchCollection, UbiIndex index, UbiBaseObject.PositionEnum position, object[] values, int maxCount)
		{
			using (SbfContext c = SbfContext.FromMainManager(cache.MainManager))
			{
				SbfQueryContext ctx = c.QueryContext.SetMainFactory(index.DeclaringClass)
											   .SetQueryTarget(SbfQueryContext.QueryTargetEnum.Database)
											   .SetPatchCollection(patchCollection);
				ctx.SetIndexToQuery(index);
				if (position == UbiBaseObject.PositionEnum.Equal)
				{
					ctx.SetValuesForIndex(values);
				}
				else
				{
					// Short value arrays are padded with nulls to the index width before the range
					// predicate is built: index (A,B) with values [5] gives [5, null].
					if (values.Length < index.Properties.Length)
					{
						object[] szValues = new object[index.Properties.Length];
						Array.Copy(values, 0, szValues, 0, values.Length);
						values = szValues;
					}
					ctx.SetSqlWhereClause(UbiIndex.GetSqlPositionPredicate(cache, null, index.Properties, cache.ConnectionInfo.Dialect, values, position.Operator));
				}
				// Zero or a negative count leaves the context's own limit unchanged.
				if (maxCount > 0)
				{
					ctx.SetMaxResultCount(maxCount);
				}
				return QueryDatabase(ctx);
			}
		}

		/// <summary>
		/// Builds and runs the query, then post-processes in this order: transaction patching,
		/// in-memory filter, distinct, in-memory sort, paging, then the copy and freeze of the
		/// result.
		/// </summary>
		internal static UbiCollection QueryDatabase(SbfQueryContext query)
		{
			using (QueryInfos infos = CreateQueryInfos(query, null, false))
			{
				UbiCollection res = infos.Collection;
				UbiTransactionScope tr = infos.Query.Context.Scope;

				// Inside a transaction scope the loaded collection may be patched with pending
				// changes. A patched collection is filtered again with the whole where tree, and
				// SuchThat is cleared so the in-memory part is not applied twice.
				if (tr != null && infos.Query.PatchCollection)
				{
					UbiCollection coll = ((UbiCacheMappingContext)tr.Builder.MappingContext).PatchCollectionIfNeeded(infos.Query.Context, res);
					if (coll != res)
					{
						if (infos.Query.WhereTreeExpression != null)
						{
							coll = coll.SuchThat(query.Context, infos.Query.WhereTreeExpression, infos.Query.MaxResultCount);
							infos.Filters.SuchThat = null;
						}
						res = coll;
					}
				}
				if (infos.Filters.SuchThat != null)
				{
					res = res.SuchThat(query.Context, infos.Filters.SuchThat, infos.Query.MaxResultCount);
				}
				// Runs after filtering, so distinct applies only to rows that passed both SQL and
				// in-memory conditions.
				if (!String.IsNullOrEmpty(infos.Query.DistinctOnExpression))
				{
					res = res.DistinctOn(query.DistinctOnExpression);
				}
				if (infos.SortAfter)
				{
					res = (UbiCollection)res.SortedBy(infos.Query.OrderByExpression);
				}
				// Paging values come from the query passed in. Example: start 10, max 20 and 25
				// rows gives max 15, and rows 10 to 24 are extracted. Start 30 with 25 rows gives
				// start 25 and max 0, so the range is empty.
				if (infos.PagingAfter)
				{
					int maxResultCount = query.MaxResultCount;
					int startResultPos = query.StartResultPos;
					int startPos = startResultPos < 0 ? 0 : startResultPos;
					if (maxResultCount != -1 && res.Count < startPos + maxResultCount)
					{
						startPos = Math.Min(startPos, res.Count);
						maxResultCount = res.Count - startPos;
					}
					if (maxResultCount >= 0)
					{
						if (res.Count >= startPos + maxResultCount)
						{
							int totalCount = res.Count;
							res = res.ExtractRange(startPos, maxResultCount);
							if (query.ComputePagingTotalCount)
							{
								// The total is the row count before the range is cut out, so
								// callers can compute the number of pages.
								res.PagingTotalCount = totalCount;
							}
						}
					}
					else
					{
						// With no maximum, only a start inside the collection cuts it: start 10 of
						// 25 rows keeps rows 10 to 24.
						if (startResultPos > 0 && startResultPos < res.Count)
						{
							int count = res.Count;
							res = res.ExtractRange(startResultPos, res.Count - startResultPos);
							if (query.ComputePagingTotalCount)
							{
								res.PagingTotalCount = count;
							}
						}
					}
				}
				else if (query.MaxResultCount != -1 && res.Count > query.MaxResultCount)
				{
					// No in-memory paging was needed, but rows beyond MaxResultCount are still cut
					// away here.
					res = res.ExtractRange(0, query.MaxResultCount);
				}
				if (infos.Collection == res)
				{
					// infos.Collection may be the instance stored in the query cache, so the
					// caller gets a shallow copy instead of that object.
					res = res.ShallowCopy();
				}
				if (!res.IsReadOnly)
					res = res.Freeze();

				return res;
			}
		}

		/// <summary>
		/// Maps the caller's column selection onto the query: property arrays and resolved names
		/// set PropertiesToQuery, and expressions and ExtraProperty arrays set
		/// ExtraPropertiesToQuery. A property name not found in the main factory throws.
		/// </summary>
		private static void SetPropertiesToQuery(QueryInfos infos, object[] propertiesToQuery)
		{
			if (propertiesToQuery == null)
				return;

			if (propertiesToQuery is UbiProperty[])
			{
				infos.Query.SetPropertiesToQuery((UbiProperty[])propertiesToQuery);
			}
			else if (propertiesToQuery is string[])
			{
				string[] propNames = (string[])propertiesToQuery;
				UbiProperty[] props = new UbiProperty[propNames.Length];
				for (int i = 0; i < propNames.Length; i++)
				{
					UbiProperty p = infos.Query.MainFactory.GetPropertyByName(propNames[i]);
					if (p == null)
					{
						throw new UbiException("Property name '" + propNames[i] +
											   "' unknown in factory '" +
											   infos.Query.MainFactory.Name + "'");
					}
					props[i] = p;
				}
				infos.Query.SetPropertiesToQuery(props);
			}
			else if (propertiesToQuery is UbiExpression[])
			{
				UbiExpression[] exps = (UbiExpression[])propertiesToQuery;
				ExtraProperty[] xprops = new ExtraProperty[exps.Length];
				for (int i = 0; i < xprops.Length; i++)
				{
					// A plain property needs no join; a composition is also added to JoinExprs so
					// its target table is joined.
					if (exps[i] is UbiPropertyExpression)
					{
						UbiProperty p = ((UbiPropertyExpression)exps[i]).Property;
						xprops[i] = new ExtraProperty(p);
					}
					else if (exps[i] is UbiCompositionExpression)
					{
						infos.JoinExprs.Add((UbiCompositionExpression)exps[i]);
						xprops[i] = ExtraProperty.Create((UbiCompositionExpression)exps[i]);
					}
				}
				infos.ExtraPropertiesToQuery = xprops;
			}
			else if (propertiesToQuery is ExtraProperty[])
			{
				infos.ExtraPropertiesToQuery = (ExtraProperty[])propertiesToQuery;
			}
			// Any partial column set stops GetCollection from interning the loaded rows into the
			// instance cache.
			infos.QueryPartialProperties = infos.Query.PropertiesToQuery != null || infos.ExtraPropertiesToQuery != null;
		}

		/// <summary>
		/// Checks the expandable relations and reorders them so that the first statement reads
		/// every unique (to-one) relation plus at most one non-unique one. Each remaining
		/// non-unique relation then gets a statement of its own.
		/// </summary>
		private static void ProcessExpandableRelations(QueryInfos infos)
		{
			if (infos.Query.ExpandableRelations != null)
			{
				infos.ExpandableRelations = new UbiProperty[infos.Query.ExpandableRelations.Length];
				infos.ER_Indexes = new UbiIndex[infos.Query.ExpandableRelations.Length];
				infos.ER_Entities = new Dictionary<object, UbiBaseObject>();

				// Reads SortExpressions, so ComputeSortExpressions must run first. Rows are
				// grouped by the main entity's sort, and a composed sort key would need a join of
				// its own.
				for (int i = 0; i < infos.SortExpressions.Length; i++)
				{
					if (infos.SortExpressions[i] is UbiCompositionExpression)
					{
						throw new UbiException("ExpandableRelation error : the sort expression can't contains subproperty '" + infos.SortExpressions[i].Format(true) + "'");
					}
				}

				for (int i = 0; i < infos.Query.ExpandableRelations.Length; i++)
				{
					string expandProperty = infos.Query.ExpandableRelations[i];
					UbiProperty p = infos.Query.MainFactory.GetPropertyByName(expandProperty);
					// A relation property is recognised by having an expression; its
					// sub-expression is cast to an index expression whose index gives the target
					// factory.
					if (p.ExpressionStr == null)
					{
						throw new UbiException("ExpandableRelation error : the property " + infos.Query.MainFactory.Name + "." + p.Name + " is not an relation");
					}
					UbiIndexExpression ie = (UbiIndexExpression)p.Expression.SubExpression;

					infos.ExpandableRelations[i] = p;
					infos.ER_Indexes[i] = ie.Index;
					SbfBaseFactory f = ie.Index.DeclaringClass;

					if (!f.UseGuidAsPK)
					{
						throw new UbiException("ExpandableRelation error : the factory " + f.Name + " must use Guid as primary key");
					}
				}
				// Partition example: [C1, U1, C2, U2] with U unique becomes [U1, U2, C2, C1] and
				// ER_Length becomes 2. The check after the loop raises it to 3, so the first
				// statement reads U1, U2 and C2, and C1 follows on its own.
				infos.ER_Length = 0;
				for (int i = 0; i < infos.ExpandableRelations.Length; i++)
				{
					if (infos.ER_Indexes[i].IsUnique)
					{
						if (infos.ER_Length != i)
						{
							UbiProperty p = infos.ExpandableRelations[infos.ER_Length];
							infos.ExpandableRelations[infos.ER_Length] = infos.ExpandableRelations[i];
							infos.ExpandableRelations[i] = p;
							UbiIndex ip = infos.ER_Indexes[infos.ER_Length];
							infos.ER_Indexes[infos.ER_Length] = infos.ER_Indexes[i];
							infos.ER_Indexes[i] = ip;
						}
						infos.ER_Length++;
					}
				}
				if (infos.ER_Indexes.Length > infos.ER_Length)
					infos.ER_Length++;
			}
		}

		/// <summary>
		/// Decides whether paging runs in SQL or in memory. Asking for a total count always pages
		/// in memory, because the total needs every row.
		/// </summary>
		private static void InitPaging(QueryInfos infos)
		{
			if (infos.Query.ComputePagingTotalCount)
			{
				SetPagingAfter(infos);
			}
			else
			{
				if (infos.ContainsPaging)
				{
					// With a start position, any memory filter, join, memory sort, abstract main
					// factory (several tables), non-paging dialect or distinct makes database
					// paging give wrong pages.
					if (infos.Filters.SuchThat != null || infos.ContainsJoin || infos.SortAfter ||
						infos.Query.MainFactory.IsAbstract || !infos.Query.ConnectionInfo.Dialect.AllowPaging ||
						!String.IsNullOrEmpty(infos.Query.DistinctOnExpression))
					{
						SetPagingAfter(infos);
					}
				}
				else if (infos.Query.MaxResultCount > 0)
				{
					// With only a maximum count, joins and abstract factories are harmless because
					// extra rows are trimmed later. Memory filtering, memory sorting or distinct
					// would change which rows remain.
					if (infos.Filters.SuchThat != null || infos.SortAfter || !String.IsNullOrEmpty(infos.Query.DistinctOnExpression))
						SetPagingAfter(infos);
				}
			}
		}

		/// <summary>
		/// Order of steps: properties and filters add join expressions, sort adds more and must
		/// come before expandable relations, paging needs SuchThat and SortAfter, and validity and
		/// markers check the final state. Only then are statements built. On any exception the
		/// half-built infos is disposed before rethrowing.
		/// </summary>
		private static QueryInfos CreateQueryInfos(SbfQueryContext query, object[] propertiesToQuery, bool returnSqlQuery)
		{

			// A main manager is needed to run queries; text-only requests may omit it.
			if (query.MainManager == null && !returnSqlQuery)
			{
				throw new UbiException("The MainManager property must be set in SbfQueryContext");
			}
			if (query.ConnectionInfo == null)
			{
				throw new UbiException("SbfQueryContext must specify a ConnectionInfo");
			}

			QueryInfos infos = new QueryInfos(query, returnSqlQuery);
			// With no cache there is nowhere to store query results; a cache with memory caching
			// disabled also skips instance interning.
			if (infos.Cache == null)
			{
				infos.Query.SetUseQueryCache(false);
			}
			else
			{
				if (infos.Cache.DisableMemoryCache)
				{
					infos.Query.SetUseQueryCache(false);
					infos.Query.SetUseInstanceCache(false);
				}
			}

			try
			{
				SetPropertiesToQuery(infos, propertiesToQuery);
				CreateFiltersObject(infos);
				ComputeSortExpressions(infos);
				ProcessExpandableRelations(infos);
				InitPaging(infos);
				CheckValidity(infos);
				InitMarkers(infos);

				ProcessQueryInfos(infos);
			}
			catch
			{
				infos.Dispose();
				throw;
			}
			return infos;
		}

		/// <summary>
		/// Clears database paging so SQL returns every matching row, and makes QueryDatabase page
		/// the combined result.
		/// </summary>
		private static void SetPagingAfter(QueryInfos infos)
		{
			infos.PagingAfter = true;
			infos.ContainsPaging = false;
			infos.Query.SetMaxResultCount(-1);
			infos.Query.SetStartResultPos(-1);
		}

		/// <summary>
		/// Simple path with no joins: for each concrete factory and each index-value batch, the
		/// where clause is rebuilt. Then one request info, one SQL text or one collection (cached
		/// or read) is appended.
		/// </summary>
		private static void ProcessQueryBasic(QueryInfos infos, List<SbfBaseFactory> factories, List<SqlRequestInfos> requestInfos, UbiList<UbiCollection> collections)
		{
			SbfSqlConnectionInfo ci = infos.Query.ConnectionInfo;
			SbfSqlEvaluator sqlEvaluator = SbfSqlEvaluator.Create(infos.Query);

			SbfSqlParametrizedStatement oldSqlFilter = infos.Query.SqlWhereClauseWithParam;

			foreach (SbfBaseFactory factory in factories)
			{
				// The order by is computed before SetMainFactory, with an evaluator created from
				// the query's state at method entry.
				string orderbyStr = GetSqlOrderBy(infos.SortExpressions, infos.SortBits, sqlEvaluator);
				string fromClause = factory.SqlGetTableName(ci, true);
				infos.Query.SetMainFactory(factory);
				infos.Query.SetSqlOrderByClause(orderbyStr);

				int next = 0;
				// next starts at 0. AddIndexValuesSqlCondition takes up to ten filter values per
				// pass and sets -1 when they run out or when there are none, so this runs once
				// without filter values and three times for 25 values.
				while (next != -1)
				{
					SetSqlWhereClause(infos.Query, factory, infos.Filters, oldSqlFilter, ref next, sqlEvaluator);
					if (infos.ReturnMarkers)
					{
						requestInfos.Add(new SqlRequestInfos(factory, fromClause, infos.Query.SqlWhereClauseWithParam, orderbyStr, null));
						// continue goes back to the while test, so the statement is only recorded
						// and nothing is read.
						continue;
					}
					else if (infos.ReturnSqlQuery)
					{
						string sqlStr = SqlGetQueryString(infos.Query, fromClause, infos.ContainsSubQuery, null,
														  sqlEvaluator, infos.ExtraPropertiesToQuery);
						infos.AddSqlQuery(sqlStr);
						continue;
					}
					UbiCollection coll = null;
					string key = null;

					if (infos.Query.UseQueryCache)
					{
						// The key includes the table name of this factory, so each concrete
						// subclass is cached separately.
						key = GetQueryKey(infos, fromClause, false);
						coll = GetCachedCollection(infos.Cache, key);
					}

					if (coll == null)
					{
						string sqlStr = SqlGetQueryString(infos.Query, fromClause, infos.ContainsSubQuery, null, sqlEvaluator, infos.ExtraPropertiesToQuery);
						coll = GetCollection(infos, factory, key, sqlStr, null);
					}
					collections.Add(coll);
				}
			}
		}
		/// <summary>
		/// A null key, which GetQueryKey returns for uncacheable queries, means a cache miss.
		/// </summary>
		private static UbiCollection GetCachedCollection(UbiCache cache, string key)
		{
			UbiCollection coll = null;

			if (key != null)
			{
				coll = cache.QueryCache.Get(key);
			}
			return coll;
		}

		/// <summary>
		/// Builds the select list and joins for the current relation window. The first window reads
		/// all main columns, later windows only the primary key, since those entities already exist
		/// in ER_Entities. Each relation in the window adds a join and all of its target's columns.
		/// </summary>
		private static void PrepareExpandableRelations(QueryInfos infos, SqlJoinInfosCollection joinInfos)
		{
			List<ExtraProperty> props = new List<ExtraProperty>();
			props.AddRange(infos.ER_Start == 0 ? ExtraProperty.Create(infos.Query.MainFactory, null, infos.Query.MainFactory.Properties)
											   : ExtraProperty.Create(infos.Query.MainFactory, null, infos.Query.MainFactory.PrimaryKey.Properties));
			for (int i = infos.ER_Start; i < infos.ER_Start + infos.ER_Length; i++)
			{
				SbfBaseFactory fs = infos.ER_Indexes[i].DeclaringClass;
				UbiProperty prop = infos.ExpandableRelations[i];

				joinInfos.AddIfNoExist(new SqlJoinInfos(prop, infos.Query.MainFactory, fs));

				props.AddRange(ExtraProperty.Create(infos.Query.MainFactory, prop.Name, fs.Properties));
			}
			infos.ExtraPropertiesToQuery = props.ToArray();

			// By the ordering from ProcessExpandableRelations, only the last relation in a window
			// can be non-unique. Its index properties are appended to the sort through the
			// relation, so the child rows of one main entity come back in index order.
			UbiIndex nui = infos.ER_Indexes[infos.ER_Start + infos.ER_Length - 1];
			if (!nui.IsUnique)
			{
				UbiProperty nup = infos.ExpandableRelations[infos.ER_Start + infos.ER_Length - 1];
				List<UbiExpression> sort = new List<UbiExpression>();
				sort.AddRange(infos.SortExpressions);
				for (int i = 0; i < nui.Properties.Length; i++)
					sort.Add(new UbiCompositionExpression(nup.Expression, nui.Properties[i].Expression));
				infos.SortExpressions = sort.ToArray();
			}
		}

		/// <summary>
		/// Join path: for each concrete factory the join steps are rebuilt. With expandable
		/// relations, statements follow one another window by window. With four relations in the
		/// partition example the windows are [0,3) and then [3,4), after which ER_Start reaches 4
		/// and the loop ends.
		/// </summary>
		private static void ProcessQueryWithJoins(QueryInfos infos, List<SbfBaseFactory> factories, List<SqlRequestInfos> requestInfos, UbiList<UbiCollection> collections)
		{
			SqlJoinInfosCollection joinInfos = new SqlJoinInfosCollection();
			// Join paths cannot handle multi-table factories or cache-parameter factories, so
			// these are rejected before any SQL is built.
			CheckFactories(factories);

			int backupER_Length = infos.ER_Length;

			foreach (SbfBaseFactory factory in factories)
			{
				infos.Query.SetMainFactory(factory);
				bool continueER = false;

				do
				{
					joinInfos.Clear();
					// Cleared and refilled on every pass, so each window and factory starts with
					// all digits of the abstract-join counter at zero.
					FillJoinInfos(factory, infos.JoinExprs, joinInfos);

					if (infos.ExpandableRelations == null)
					{
						BuildSqlQueriesWithJoinInfos(infos, joinInfos, requestInfos, collections);
					}
					else
					{
						UbiExpression[] oldSortExpressions = infos.SortExpressions;

						PrepareExpandableRelations(infos, joinInfos);
						BuildSqlQueriesWithJoinInfos(infos, joinInfos, requestInfos, collections);

						// PrepareExpandableRelations appended sort keys for this window; restoring
						// them keeps the next window from inheriting them.
						infos.SortExpressions = oldSortExpressions;
						infos.ER_Start += infos.ER_Length;
						infos.ER_Length = 1;
						continueER = infos.ER_Start < infos.ExpandableRelations.Length;
					}
				}
				while (continueER);
				// Restores the window state so the next concrete factory starts again from the
				// first window with the original length.
				if (infos.ExpandableRelations != null)
				{
					infos.ER_Start = 0;
					infos.ER_Length = backupER_Length;
				}
			}
		}

		/// <summary>
		/// Extra-factory path: the FROM clause is a comma list of the main factory and each extra
		/// factory, each with an alias. For every combination of concrete subclasses one statement
		/// per index batch is built, and the raw where text links the tables.
		/// </summary>
		private static void ProcessQueryWithExtraFactories(QueryInfos infos, List<SbfBaseFactory> factories, List<SqlRequestInfos> requestInfos, UbiList<UbiCollection> collections)
		{
			SbfSqlConnectionInfo ci = infos.Query.ConnectionInfo;
			CheckFactories(infos.Query.ExtraFactories);

			SqlJoinInfosCollection joinInfos = new SqlJoinInfosCollection();
			joinInfos.AddIfNoExist(new SqlJoinInfos(infos.Query.MainFactory));
			for (int i = 0; i < infos.Query.ExtraFactories.Length; i++)
				joinInfos.AddIfNoExist(new SqlJoinInfos(infos.Query.ExtraFactories[i]));

			SbfSqlParametrizedStatement oldSqlFilter = infos.Query.SqlWhereClauseWithParam;
			SbfSqlEvaluator sqlEvaluator = SbfSqlEvaluator.Create(infos.Query, true);

			SbfBaseFactory oldMainFactory = infos.Query.MainFactory;
			do
			{
				// Digit 0 is the main factory, so its current class is the concrete class whose
				// rows this combination returns.
				SbfBaseFactory lastFc = joinInfos[0].Current;

				sqlEvaluator.Clear();
				for (int i = 0; i < joinInfos.Count; i++)
				{
					// Aliases are rebuilt per combination because GetSqlAlias is asked of the
					// current concrete class.
					sqlEvaluator.AddAlias(joinInfos[i].FactoryTarget, joinInfos[i].Current.GetSqlAlias(ci));
				}

				string orderbyStr = GetSqlOrderBy(infos.SortExpressions, infos.SortBits, sqlEvaluator);
				string fromClause = null;
				for (int i = 0; i < joinInfos.Count; i++)
				{
					if (i > 0)
						fromClause += ", ";
					// Example combination count: an abstract main with two concrete classes and
					// one extra factory with three gives six FROM clauses.
					fromClause += joinInfos[i].Current.SqlGetTableName(ci, true);
					fromClause += " " + sqlEvaluator.GetAlias(joinInfos[i].FactoryTarget);
				}

				infos.Query.SetSqlOrderByClause(orderbyStr);
				infos.Query.SetMainFactory(lastFc);

				int next = 0;
				while (next != -1)
				{
					// oldMainFactory is passed so the "[Name]" placeholder of the declared main
					// factory is replaced, not the concrete subclass name.
					SetSqlWhereClause(infos.Query, oldMainFactory, infos.Filters, oldSqlFilter, ref next, sqlEvaluator);
					if (infos.ReturnMarkers)
					{
						requestInfos.Add(new SqlRequestInfos(lastFc, fromClause, infos.Query.SqlWhereClauseWithParam, orderbyStr, sqlEvaluator.GetAlias(oldMainFactory)));
						continue;
					}
					else if (infos.ReturnSqlQuery)
					{
						string sqlStr = SqlGetQueryString(infos.Query, fromClause, false, sqlEvaluator.GetAlias(oldMainFactory),
														  sqlEvaluator, infos.ExtraPropertiesToQuery);
						infos.AddSqlQuery(sqlStr);
						continue;
					}
					UbiCollection coll = null;
					string key = null;

					if (infos.Query.UseQueryCache)
					{
						key = GetQueryKey(infos, joinInfos, false);
						coll = GetCachedCollection(infos.Cache, key);
					}

					if (coll == null)
					{
						string sqlStr = SqlGetQueryString(infos.Query, fromClause, false, sqlEvaluator.GetAlias(oldMainFactory), sqlEvaluator, infos.ExtraPropertiesToQuery);
						coll = GetCollection(infos, lastFc, key, sqlStr, null);
					}
					collections.Add(coll);
				}
			} while (ResolveJoinAbstract(0, joinInfos));
		}

		/// <summary>
		/// Lists the main factory and, when it is abstract, each concrete subclass. A non-null
		/// cache key takes a user lock for the build, so concurrent builds of the same key run one
		/// at a time.
		/// </summary>
		private static void ProcessQueryInfos(QueryInfos infos)
		{
			List<SbfBaseFactory> factories = new List<SbfBaseFactory>();
			factories.Add(infos.Query.MainFactory);
			if (infos.Query.MainFactory.IsAbstract)
			{
				UbiClass[] cArray = infos.Query.MainFactory.GetAllSubclasses();
				foreach (UbiClass c in cArray)
				{
					if (!c.IsAbstract)
					{
						factories.Add((SbfBaseFactory)c);
					}
				}
			}

			// The key is computed with index values included; it is null for partial-property,
			// expandable or filter-value queries.
			string globalkey = GetQueryKey(infos, true);
			if (globalkey == null)
			{
				ProcessQueryInfos(infos, null, factories);
			}
			else
			{
				using (var l = SbfLocker.CreateUserLock(globalkey))
				{
					ProcessQueryInfos(infos, globalkey, factories);
				}
			}
		}
		/// <summary>
		/// After a global cache miss, runs the chosen path, restores the main factory in finally
		/// since every path overwrote it, and then turns the results into markers or one combined
		/// collection.
		/// </summary>
		private static void ProcessQueryInfos(QueryInfos infos, string globalkey, List<SbfBaseFactory> factories)
		{
			if (infos.Query.UseQueryCache && globalkey != null)
			{
				UbiCollection coll = GetCachedCollection(infos.Cache, globalkey);
				if (coll != null)
				{
					infos.Collection = coll;
					return;
				}
			}

			List<SqlRequestInfos> requestInfos = null;
			UbiList<UbiCollection> collections = null;
			if (infos.ReturnMarkers)
			{
				requestInfos = new List<SqlRequestInfos>();
			}
			else if (!infos.ReturnSqlQuery)
			{
				collections = new UbiList<UbiCollection>();
			}
			// The abstract entry at the front only contributed its name to the global key;
			// concrete classes are the ones read.
			if (factories.Count > 0 && factories[0].IsAbstract)
			{
				factories.RemoveAt(0);
			}

			SbfBaseFactory backupMainFactory = infos.Query.MainFactory;
			try
			{
				if (infos.ContainsExtraFactories)
				{
					ProcessQueryWithExtraFactories(infos, factories, requestInfos, collections);
				}
				else if (infos.ContainsJoin)
				{
					ProcessQueryWithJoins(infos, factories, requestInfos, collections);
				}
				else
				{
					ProcessQueryBasic(infos, factories, requestInfos, collections);
				}
			}
			finally
			{
				infos.Query.SetMainFactory(backupMainFactory);
			}

			if (!infos.ReturnSqlQuery)
			{
				if (infos.ReturnMarkers)
				{
					LoadMarkers(infos, requestInfos, globalkey);
				}
				else
				{
					// Text-only mode leaves infos.Collection null; the statements are already in
					// SqlQueryFilters.
					infos.Collection = CombineCollections(infos, globalkey, collections);
				}
			}
		}

		/// <summary>
		/// Marker mode is chosen only for primary-key queries sorted in SQL by plain properties,
		/// with no memory filter, subquery, distinct, patcher, expandable relation, text request or
		/// transaction patching.
		/// </summary>
		private static void InitMarkers(QueryInfos infos)
		{
			if (!SbfCacheConfigContainer.UseInternalMarkers || infos.Query.IndexToQuery != infos.Query.MainFactory.PrimaryKey ||
				infos.SortAfter || infos.Query.DontUseMarkers || infos.ContainsSubQuery || infos.ReturnSqlQuery ||
				(infos.Filters.SuchThat != null) || !String.IsNullOrEmpty(infos.Query.DistinctOnExpression))
			{
				return;
			}

			if (infos.HasFactoryPatcher)
				return;

			if (infos.ExpandableRelations != null)
				return;

			if (infos.Query.PatchCollection && infos.Query.Context.Scope != null)
				return;

			// Cache is non-null here: text requests returned above, and every other request
			// requires a main manager.
			UbiClassMap map = infos.Cache.GetClassMap(infos.Query.MainFactory);
			// Small tables or small result limits are read directly. With a minimum page size of
			// 100, a table of 80 rows or MaxResultCount 50 skips markers, while MaxResultCount -1
			// only checks the row count.
			if (map.RowCount < SbfCacheConfigContainer.QueryMinPageSize || (infos.Query.MaxResultCount > 0 && infos.Query.MaxResultCount < SbfCacheConfigContainer.QueryMinPageSize))
				return;

			UbiProperty[] propertiesForOrderBy = new UbiProperty[infos.SortExpressions.Length];

			int i = 0;
			for (; i < infos.SortExpressions.Length; i++)
			{
				if (!(infos.SortExpressions[i] is UbiPropertyExpression))
				{
					break;
				}
				propertiesForOrderBy[i] = ((UbiPropertyExpression)infos.SortExpressions[i]).Property;
			}

			// Every sort key must be a plain property; the first non-property expression leaves i
			// short and marker mode off.
			if (i == infos.SortExpressions.Length)
			{
				infos.ReturnMarkers = true;
				infos.PropertiesForMarkers = propertiesForOrderBy;
			}
		}

		/// <summary>
		/// Walks factories and, for abstract ones, all their subclasses recursively; it throws on
		/// the first factory that has more than one original table or has cache parameters.
		/// </summary>
		private static void CheckFactories(System.Collections.IEnumerable factories)
		{
			foreach (SbfBaseFactory f in factories)
			{
				if (f.IsAbstract)
					CheckFactories(f.GetAllSubclasses());
				if (f.OriginalTableNames.Length > 1)
				{
					throw new UbiException("The request doesn't support factory multi-tables");
				}
				if (f.CacheParameterProperties.Length != 0)
				{
					throw new UbiException("The request doesn't support factory with cache parameters");
				}
			}
		}

		/// <summary>
		/// Resolves all collected statements into a marker collection and stores it under the
		/// global key when query caching is on.
		/// </summary>
		private static void LoadMarkers(QueryInfos infos, List<SqlRequestInfos> requestInfos, string keyQueryMarkers)
		{
			infos.Collection = SbfSqlMarkerResolver.GetMarkers(infos.Query, infos.ContainsJoin, infos.PropertiesForMarkers,
															   infos.SortExpressions, infos.SortBits, requestInfos);
			if (infos.Query.UseQueryCache && keyQueryMarkers != null)
				infos.Cache.QueryCache.Set(keyQueryMarkers, infos.Collection);
		}

		/// <summary>
		/// Joins the per-statement collections into one result. Each statement's rows were only
		/// sorted within that statement, so a merge sorts again. Zero collections (such as later
		/// expandable windows returning null) gives an empty collection of the main factory.
		/// </summary>
		private static UbiCollection CombineCollections(QueryInfos infos, string key, IList<UbiCollection> collections)
		{
			UbiCollection res = null;

			if (collections.Count == 1)
			{
				// A single concrete read is used as is; an abstract main gets a new collection of
				// the abstract factory carrying the index, sort and values.
				if (!infos.Query.MainFactory.IsAbstract)
				{
					res = collections[0];
				}
				else
				{
					object[] oarr = new object[collections[0].Count];
					collections[0].CopyTo(oarr, true);
					res = infos.Query.MainFactory.NewCollection(oarr, infos.SortExpressions, infos.SortBits, infos.Query.ValuesForIndex, false);
				}
				if (!UseDbSort(infos.Query.ConnectionInfo.Dialect, infos.SortExpressions))
				{
					using (SbfContext c = SbfContext.FromSourceContext(infos.Query.Context))
					{
						// The re-sort uses a derived context with no transaction scope.
						c.SetScope(null);
						res.SortAgain(c);
					}
				}
			}
			else
			{
				res = infos.Query.MainFactory.NewCollection();

				int collSize = 0;
				for (int i = 0; i < collections.Count; i++)
				{
					collSize += collections[i].Count;
				}
				// Capacity is reserved for the sum of all counts before inserting, so the merge
				// fills the collection without repeated growth.
				res.EnsureCapacity(collSize);
				using (SbfContext c = SbfContext.FromSourceContext(infos.Query.Context))
				{
					c.SetScope(null);
					for (int i = 0; i < collections.Count; i++)
					{
						res.InsertCollection(c, collections[i]);
					}
					res.SetIndexInfo(infos.Query.IndexToQuery, infos.SortExpressions, infos.SortBits, infos.Query.ValuesForIndex);
					// Index info is set before SortAgain so the sort uses this query's sort
					// expressions and bits.
					res.SortAgain(c, infos.ContainsJoin);
				}
			}

			// The stored copy is frozen, and the frozen object is also returned.
			if (infos.Query.UseQueryCache && key != null)
			{
				res = res.Freeze();
				infos.Cache.QueryCache.Set(key, res);
			}

			return res;
		}

		#region GetCollection
		/// <summary>
		/// Reads one statement into a collection. Partial rows only get their local key computed;
		/// full rows are interned into the class map under its database lock. Then the index info
		/// is set and the collection is optionally cached frozen. A null from the reader, which
		/// later expandable windows return, passes through as null.
		/// </summary>
		private static UbiCollection GetCollection(QueryInfos infos, SbfBaseFactory factory, string key, string sqlStr, Dictionary<SbfBaseFactory, SbfBaseFactory> concretes)
		{
			UbiCore.Assert(!factory.IsAbstract);
			UbiCollection res = factory.NewCollection();
			using (UbiSqlConnection cnx = infos.Cache.AllocDbConnection())
			{
				UbiProperty[] propertiesForExpandRelation = null;

				if (infos.ExpandableRelations != null)
				{
					// Only the current window's relations are given to the reader, matching the
					// column blocks in the statement.
					propertiesForExpandRelation = new UbiProperty[infos.ER_Length];
					Array.Copy(infos.ExpandableRelations, infos.ER_Start, propertiesForExpandRelation, 0, infos.ER_Length);
				}

				res = DbEntityReader.Read(infos.Cache, infos.Query, sqlStr, infos.ER_Entities, infos.ER_Start == 0, propertiesForExpandRelation, concretes);
				if (res == null)
					return null;
				cnx.SqlConnectionPool.LogQuery(sqlStr);
			}

			if (infos.QueryPartialProperties)
			{
				using (SbfContext c = SbfContext.FromScope(null))
				{
					// Partial instances are not interned; asking each one for its local key is the
					// only step taken on them here.
					foreach (UbiBaseObject i in res)
					{
						i.VelnefenContext.GetLocalKey(c);
					}
				}
			}
			else if (infos.Query.UseInstanceCache)
			{
				UbiClassMap map = infos.Cache.GetClassMap(factory);
				// Interning runs under the class map's database lock, which is distributed when
				// the cache requires it.
				using (SbfLocker l = new SbfLocker(map.DbSyncRoot, infos.Cache.ShouldSetDistributedLock))
				{
					map.Intern(res);
				}
			}

			res.SetIndexInfo(infos.Query.IndexToQuery, infos.SortExpressions, infos.SortBits, infos.Query.ValuesForIndex);

			if (infos.Query.UseQueryCache && key != null)
			{
				res = res.Freeze();
				infos.Cache.QueryCache.Set(key, res);

			}
			return res;
		}
		#endregion
		#endregion

		/// <summary>
		/// Turns a result set into instances. The extended mode reads rows laid out as a main
		/// column block followed by one block per expanded relation, in window order; colPos moves
		/// from block to block.
		/// </summary>
		private class DbEntityReader
		{
			private readonly UbiCache _cache;
			private readonly SbfQueryContext _queryContext;
			/// <summary>
			/// For block k (0 for the main factory, i+1 for relation i), the offset of each
			/// primary-key property inside that block.
			/// </summary>
			private int[][] _keysPosByFactory;
			/// <summary>
			/// Hash key mapped to [instance, bitmask]. Bit k records that the entity already
			/// appeared in block k during this read.
			/// </summary>
			private Dictionary<object, object[]> _entities;
			/// <summary>
			/// Width in columns of each block, learned from the first NewInstance that parses it.
			/// Later rows skip a block whose entity is already known by adding this width.
			/// </summary>
			private int[] _decPosByFactory;
			private readonly SbfSqlDialect _dialect;
			private readonly string _sqlQuery;
			private readonly SbfSqlParametrizedStatement _sqlParamFilter;
			private readonly UbiProperty[] _expandableRelations;
			private UbiIndex[] _indexes;
			/// <summary>
			/// Captured once from LastCommitTick and given to every instance built by this reader.
			/// </summary>
			private readonly long _transactionTick;
			private readonly bool _firstLoad;
			private readonly Dictionary<object, UbiBaseObject> _cacheEntities;
			private readonly Dictionary<SbfBaseFactory, SbfBaseFactory> _concreteFactories;

			private DbEntityReader(UbiCache cache, SbfQueryContext query, string sqlStr,
								   Dictionary<object, UbiBaseObject> cacheEntities, bool firstLoad,
								   UbiProperty[] expandableRelations,
								   Dictionary<SbfBaseFactory, SbfBaseFactory> concretes)
			{
				_cache = cache;
				_queryContext = query;
				_sqlQuery = sqlStr;
				_sqlParamFilter = query.SqlWhereClauseWithParam;
				_dialect = query.ConnectionInfo.Dialect;
				_expandableRelations = expandableRelations;
				_cacheEntities = cacheEntities;
				_firstLoad = firstLoad;
				_transactionTick = cache.LastCommitTick;
				_concreteFactories = concretes;
			}

			internal static UbiCollection Read(UbiCache cache, SbfQueryContext query, string sqlStr,
											   Dictionary<object, UbiBaseObject> cacheEntities, bool firstLoad,
											   UbiProperty[] expandableRelations,
											   Dictionary<SbfBaseFactory, SbfBaseFactory> concretes)
			{
				DbEntityReader r = new DbEntityReader(cache, query, sqlStr, cacheEntities, firstLoad, expandableRelations,
													  concretes);
				r.Init();
				if (r._expandableRelations == null)
					return r.Read();
				else
					return r.ReadExtend();
			}

			private void Init()
			{
				if (_expandableRelations != null)
				{
					// One slot more than the relations because slot 0 is the main factory.
					_decPosByFactory = new int[_expandableRelations.Length + 1];
					_keysPosByFactory = new int[_expandableRelations.Length + 1][];
					_entities = new Dictionary<object, object[]>();
					_indexes = new UbiIndex[_expandableRelations.Length];
					if (_firstLoad)
					{
						// A first load reads the full main property list, while later windows read
						// only the primary key, so the key offsets are 0 to n-1.
						_keysPosByFactory[0] = GetTabPosition(_queryContext.MainFactory.PrimaryKey.Properties, _queryContext.MainFactory.Properties);
					}
					else
					{
						_keysPosByFactory[0] = GetTabPosition(_queryContext.MainFactory.PrimaryKey.Properties, _queryContext.MainFactory.PrimaryKey.Properties);
					}

					for (int i = 0; i < _expandableRelations.Length; i++)
					{
						UbiIndex index = ((UbiIndexExpression)_expandableRelations[i].Expression.SubExpression).Index;
						SbfBaseFactory f = index.DeclaringClass;
						_indexes[i] = index;
						_keysPosByFactory[i + 1] = GetTabPosition(f.PrimaryKey.Properties, f.Properties);
					}
				}
			}

			/// <summary>
			/// Reads the primary key of one block into a hash key; Guid.Empty counts as null.
			/// Returns null only when every key column is null, as when a LEFT JOIN found no
			/// related row.
			/// </summary>
			private object ReadHashKey(SbfBaseFactory factory, int expandPos, UbiSqlResultSet rs, int colPos)
			{
				int[] keysIndex = _keysPosByFactory[expandPos];
				UbiProperty[] ppties = factory.PrimaryKey.Properties;
				object[] keysValue = new object[ppties.Length];
				for (int i = 0; i < ppties.Length; i++)
				{
					keysValue[i] = ppties[i].GetSqlValue(_cache, _dialect, rs, colPos + keysIndex[i]);
					if (ppties[i].Domain is UbiGuid.Domain && (Guid)keysValue[i] == Guid.Empty)
						keysValue[i] = UbiObject.NullPlaceholder;
				}
				if (keysValue[0] == UbiObject.NullPlaceholder)
				{
					int i = 1;
					for (; i < keysValue.Length && keysValue[i] == UbiObject.NullPlaceholder; ++i)
					{
					}
					if (i >= keysValue.Length)
						return null;
				}
				return UbiHashKey.Make(keysValue);
			}

			private UbiBaseObject ReadEntity(UbiSqlResultSet rs)
			{
				int colPos = 0;
				UbiBaseObject bao = _queryContext.MainFactory.NewInstance(_cache, ref colPos, _dialect, rs, _queryContext.MainFactory.Properties, _transactionTick);
				bao.RelationsAreAllowed = _queryContext.RelationsAreAllowed;
				return bao;
			}

			/// <summary>
			/// Reads one block and returns true when this entity was already seen in the same
			/// block. A null key means no related row: only the block width is skipped, and that
			/// width is learned once by parsing a throwaway instance.
			/// </summary>
			private bool ReadEntity(ref int colPos, ref UbiBaseObject instance, int expandPos, SbfBaseFactory factory, UbiSqlResultSet rs)
			{
				object key = ReadHashKey(factory, expandPos, rs, colPos);

				if (key == null)
				{
					if (expandPos == 0 && !_firstLoad)
					{
						colPos += factory.PrimaryKey.Properties.Length;
					}
					else if (_decPosByFactory[expandPos] == 0)
					{
						int tmpPos = colPos;
						factory.NewInstance(_cache, ref colPos, _dialect, rs, factory.Properties, _transactionTick);
						_decPosByFactory[expandPos] = colPos - tmpPos;
					}
					else
					{
						colPos += _decPosByFactory[expandPos];
					}
					instance = null;
					return true;
				}

				object[] tab = null;
				UbiBaseObject floatingEntity = null;
				_cacheEntities.TryGetValue(key, out floatingEntity);
				_entities.TryGetValue(key, out tab);
				bool fromCache = false;
				// Later windows carry only the main primary key. Existing instances come from the
				// shared dictionary, and bit 1 marks that one was already returned by this
				// statement, so only its first row adds it to the result.
				if (expandPos == 0 && !_firstLoad)
				{
					colPos += factory.PrimaryKey.Properties.Length;
					if (floatingEntity == null)
					{
						fromCache = true;
					}
					else if (tab == null)
					{
						tab = new object[] { floatingEntity, 1 };
						_entities.Add(key, tab);
					}
					else
					{
						fromCache = ((((int)tab[1]) & 1) > 0);
						tab[1] = ((int)tab[1]) | 1;
					}
				}
				else if (tab == null || _decPosByFactory[expandPos] == 0)
				{
					int tmpPos = colPos;
					instance = factory.NewInstance(_cache, ref colPos, _dialect, rs, factory.Properties, _transactionTick);
					_decPosByFactory[expandPos] = colPos - tmpPos;
					if (tab == null)
					{
						instance.RelationsAreAllowed = _queryContext.RelationsAreAllowed;
						tab = new object[] { instance, (1 << expandPos) };
						_entities.Add(key, tab);
					}
					else
					{
						fromCache = ((((int)tab[1]) & (1 << expandPos)) > 0);
						tab[1] = ((int)tab[1]) | (1 << expandPos);
					}
				}
				else
				{
					// Known entity and known width: the stored instance is reused and the block
					// skipped without parsing.
					instance = (UbiBaseObject)tab[0];
					fromCache = ((((int)tab[1]) & (1 << expandPos)) > 0);
					tab[1] = ((int)tab[1]) | (1 << expandPos);
					colPos += _decPosByFactory[expandPos];
				}

				// An instance already in the shared dictionary wins, so one object per key is kept
				// across all statements of the query; new instances are added to it.
				if (floatingEntity != null)
				{
					instance = floatingEntity;
				}
				else
				{
					_cacheEntities.Add(key, instance);
				}

				return fromCache;
			}

			/// <summary>
			/// Position of each source property in the destination list, or 0 when absent. Key [Id]
			/// in [Name, Id, Date] gives [1].
			/// </summary>
			private static int[] GetTabPosition(UbiProperty[] src, UbiProperty[] dest)
			{
				int[] res = new int[src.Length];
				for (int i = 0; i < src.Length; ++i)
				{
					for (int j = 0; j < dest.Length; ++j)
					{
						if (dest[j] == src[i])
						{
							res[i] = j;
							break;
						}
					}
				}
				return res;
			}

			/// <summary>
			/// Simple mode: one main instance per row, read from column 0 with the full property
			/// list.
			/// </summary>
			private UbiCollection Read()
			{
				UbiCollection coll = _queryContext.MainFactory.NewCollection();
				using (UbiSqlConnection cnx = _cache.AllocDbConnection())
				{
					using (UbiSqlResultSet rs = ExecuteQuery(cnx))
					{
						while (rs.MoveNext())
						{
							coll.Add(ReadEntity(rs));
						}
					}
				}
				return coll;
			}

			/// <summary>
			/// Any non-null where statement is used to build a command, whether or not it holds
			/// parameters.
			/// </summary>
			private UbiSqlResultSet ExecuteQuery(UbiSqlConnection cnx)
			{
				if (_sqlParamFilter != null)
				{
					IDbCommand command = _sqlParamFilter.CreateCommand(cnx, _sqlQuery);
					return cnx.ExecuteQuery(command);
				}
				return cnx.ExecuteQuery(_sqlQuery);
			}

			/// <summary>
			/// For each row: the main entity, then each relation block. A unique relation is
			/// written as a reference. A non-unique one is added to a collection stored in the
			/// instance, which is created on first need. After the loop, each collection gets its
			/// index arguments, is sorted and frozen.
			/// </summary>
			private UbiCollection ReadExtend()
			{
				UbiCollection coll = _queryContext.MainFactory.NewCollection();
				using (UbiSqlConnection cnx = _cache.AllocDbConnection())
				{
					using (UbiSqlResultSet rs = ExecuteQuery(cnx))
					{
						while (rs.MoveNext())
						{
							int colPos = 0;
							UbiBaseObject instance = null;

							bool fromCache = ReadEntity(ref colPos, ref instance, 0, _queryContext.MainFactory, rs);
							if (instance != null)
							{
								if (!fromCache) //On ne chaine que les instances non cachées
									coll.Add(instance);

								// Relation blocks are read even when the main entity came from the
								// cache, since each row carries a different child.
								for (int i = 0; i < _expandableRelations.Length; i++)
								{
									UbiBaseObject expandableInstance = null;
									SbfBaseFactory fe = _indexes[i].DeclaringClass;
									if (_concreteFactories != null && fe.IsAbstract)
										fe = _concreteFactories[fe];
									ReadEntity(ref colPos, ref expandableInstance, i + 1, fe, rs);
									if (_indexes[i].IsUnique)
									{
										instance.VelnefenContext.WriteBasicValue(_expandableRelations[i], expandableInstance);
									}
									else
									{
										UbiCollection collexpand = (UbiCollection)instance.VelnefenContext.ReadBasicValue(_expandableRelations[i]);
										if (collexpand == null)
										{
											collexpand = _indexes[i].DeclaringClass.NewCollection();
											instance.VelnefenContext.WriteBasicValue(_expandableRelations[i], collexpand);
										}
										else if (collexpand.RestrictingValues != null)
										{
											collexpand.SetIndexInfo(null, null, 0, null);
										}
										if (expandableInstance != null)
											collexpand.Add(expandableInstance);
									}
								}
							}
						}
					}
				}

				for (int i = 0; i < coll.Count; i++)
				{
					UbiBaseObject o = (UbiBaseObject)coll[i];
					for (int j = 0; j < _expandableRelations.Length; j++)
					{
						if (!_indexes[j].IsUnique)
						{
							UbiCollection expandableCollection = (UbiCollection)o.VelnefenContext.ReadBasicValue(_expandableRelations[j]);
							var ie = (UbiIndexExpression)_expandableRelations[j].Expression.SubExpression;
							object[] args = ie.EvalArguments(_queryContext.Context, o);
							// Index arguments are evaluated against the owning instance, and the
							// sort bits follow the index's sort order (0 ascending, -1
							// descending).
							expandableCollection.SetIndexInfo(_indexes[j], _indexes[j].Expressions, _indexes[j].UseAscendingSortOrder ? 0 : -1, args);
							if (expandableCollection.Count > 1)
								expandableCollection.SortAgain(SbfContext.FromLazyScopeEvaluator(), true);
							expandableCollection = expandableCollection.Freeze();
							o.VelnefenContext.WriteBasicValue(_expandableRelations[j], expandableCollection);
						}
					}
				}

				// Later windows only fill instances created by the first statement, so they return
				// null and GetCollection passes that on.
				if (!_firstLoad)
					return null;
				return coll;
			}
		}

		/// <summary>
		/// Walks the where tree and collects table alias expressions, where-subexpressions and
		/// relationship compositions. A where-subexpression turns into a composition reaching its
		/// target's first primary-key property, so that target gets joined. Compositions are not
		/// walked further.
		/// </summary>
		private static void ParseExpressions(UbiExpression rootExpression, UbiCompositionExpression currCompExp, List<SbfSqlTableAliasExpression> sqlAliases, List<SbfWhereExpression> whereExpressions, List<UbiCompositionExpression> sqlCompositions)
		{
			if (rootExpression is SbfSqlTableAliasExpression)
			{
				sqlAliases.Add((SbfSqlTableAliasExpression)rootExpression);
			}
			else if (rootExpression is SbfWhereExpression)
			{
				SbfWhereExpression whereExpr = (SbfWhereExpression)rootExpression;
				SbfBaseFactory targetFactory = (SbfBaseFactory)((UbiCollection.Domain)whereExpr.Target.Domain).ElementDomain;
				UbiPropertyExpression keyExpr = new UbiPropertyExpression(targetFactory.PrimaryKey.Properties[0], null);
				if (currCompExp != null)
				{
					// Nested where expressions are prefixed by the enclosing composition's left
					// side, so the join path starts at the main factory.
					UbiCompositionExpression prefix = new UbiCompositionExpression(currCompExp.Expression1, whereExpr.Target);
					currCompExp = new UbiCompositionExpression(prefix, keyExpr);
				}
				else
				{
					currCompExp = new UbiCompositionExpression(whereExpr.Target, keyExpr);
				}
				sqlCompositions.Add(currCompExp);
				whereExpressions.Add(whereExpr);
			}
			else if (rootExpression is UbiCompositionExpression)
			{
				UbiCompositionExpression compExpr = (UbiCompositionExpression)rootExpression;
				if (compExpr.IsRelationship())
				{
					if (currCompExp != null)
					{
						UbiCompositionExpression prefix = new UbiCompositionExpression(currCompExp.Expression1, compExpr.Expression1);
						sqlCompositions.Add(new UbiCompositionExpression(prefix, compExpr.Expression2));
					}
					else
					{
						sqlCompositions.Add(compExpr);
					}
				}
				return;
			}

			foreach (UbiExpression subExpr in rootExpression.GetSubExpressions())
			{
				if (subExpr != null)
				{
					ParseExpressions(subExpr, currCompExp, sqlAliases, whereExpressions, sqlCompositions);
				}
			}
		}

		/// <summary>
		/// Builds the SQL and memory filters, ANDs in the index values, and records whether extra
		/// factories were given; BuildFilters sets those factories first, so this order is
		/// required.
		/// </summary>
		private static void CreateFiltersObject(QueryInfos infos)
		{
			BuildFilters(infos);
			AddIndexValuesInWhereClause(infos);
			infos.ContainsExtraFactories = infos.Query.ExtraFactories != null && infos.Query.ExtraFactories.Length != 0;
		}

		/// <summary>
		/// Splits the where tree on AND. Each clause that ToSql can translate goes to SqlWhere and
		/// the rest to SuchThat, with a logged warning. For "A = 1 AND f(B)" where f cannot be
		/// translated, SqlWhere is "A = 1" and SuchThat is "f(B)".
		/// </summary>
		private static void BuildFilters(QueryInfos infos)
		{
			if (infos.Filters.OrignalExpression == null)
				return;

			UbiExpression rootExpression = infos.Filters.OrignalExpression;
			List<SbfSqlTableAliasExpression> sqlAliases = new List<SbfSqlTableAliasExpression>();
			List<SbfWhereExpression> whereExpressions = new List<SbfWhereExpression>();
			List<SbfBaseFactory> extraFactories = new List<SbfBaseFactory>();

			ParseExpressions(rootExpression, null, sqlAliases, whereExpressions, infos.JoinExprs);

			int pos = 0;
			// Every non-relationship entry is removed here, including entries added earlier by
			// SetPropertiesToQuery.
			while (pos < infos.JoinExprs.Count)
			{
				if (!infos.JoinExprs[pos].IsRelationship())
					infos.JoinExprs.RemoveAt(pos);
				else
					pos++;
			}

			foreach (SbfSqlTableAliasExpression aliasExpr in sqlAliases)
			{
				SbfBaseFactory f = aliasExpr.Factory;
				if (f != infos.Query.MainFactory && !extraFactories.Contains(f))
					extraFactories.Add(f);
			}
			// Each aliased factory other than the main one is listed once, in first-seen order.
			infos.Query.SetExtraFactories(extraFactories.ToArray());

			List<UbiExpression> andClauses = UbiExpression.SplitIntoAndClauses(rootExpression);
			List<UbiExpression> memoryClauses = new List<UbiExpression>();
			List<UbiExpression> sqlClauses = new List<UbiExpression>();
			SbfSqlEvaluator sqlEvaluator = SbfSqlEvaluator.Create(infos.Query);

			foreach (UbiExpression clause in andClauses)
			{
				if (clause == null)
					continue;
				try
				{
					clause.ToSql(sqlEvaluator);
					sqlClauses.Add(clause);
				}
				catch (Exception ex)
				{
					UbiLog.Warning("CannotConvertToSql", UbiException.GetFullMessage(ex));
					memoryClauses.Add(clause);
				}
			}

			UbiExpression suchThat = null;
			foreach (UbiExpression clause in memoryClauses)
			{
				// Clauses are rebuilt as left-nested ANDs in their original order; an empty list
				// leaves null.
				suchThat = suchThat == null ? clause : new UbiBinaryExpression(UbiOperator.AndOperator, suchThat, clause);
			}

			UbiExpression sqlWhere = null;
			foreach (UbiExpression clause in sqlClauses)
			{
				sqlWhere = sqlWhere == null ? clause : new UbiBinaryExpression(UbiOperator.AndOperator, sqlWhere, clause);
			}

			infos.Filters.SqlWhere = sqlWhere;
			infos.Filters.SuchThat = suchThat;
			infos.Filters.ContainsWhereExpression = whereExpressions.Count > 0;
		}

		/// <summary>
		/// Builds the LEFT JOIN statements for the current join steps: alias T0 for the main
		/// factory and T(i+1) per link property. For each combination of concrete join targets one
		/// statement is built per index batch. At the end the caller's where clause is restored.
		/// </summary>
		private static void BuildSqlQueriesWithJoinInfos(QueryInfos infos, SqlJoinInfosCollection joinInfos, List<SqlRequestInfos> requestInfos, UbiList<UbiCollection> collections)
		{
			SbfSqlConnectionInfo ci = infos.Query.ConnectionInfo;
			SbfSqlEvaluator sqlEvaluator = SbfSqlEvaluator.Create(infos.Query, true);
			sqlEvaluator.AddAlias(infos.Query.MainFactory, "T0");
			for (int i = 0; i < joinInfos.Count; i++)
			{
				sqlEvaluator.AddAlias(joinInfos[i].LinkProperty, "T" + (i + 1).ToString());
			}

			SbfSqlParametrizedStatement oldSqlFilter = infos.Query.SqlWhereClauseWithParam;
			do
			{
				// Maps each declared join factory to the concrete class chosen in this
				// combination, so join conditions name concrete tables and the reader builds the
				// right classes.
				Dictionary<SbfBaseFactory, SbfBaseFactory> concretes = new Dictionary<SbfBaseFactory, SbfBaseFactory>();
				SbfBaseFactory sourceFc = joinInfos[0].FactorySource;
				concretes[sourceFc] = sourceFc;
				string fromClause = sourceFc.SqlGetTableName(ci, true);
				fromClause += " " + sqlEvaluator.GetAlias(infos.Query.MainFactory);
				string fromKey = sourceFc.Name;

				for (int i = 0; i < joinInfos.Count; i++)
				{
					SqlJoinInfos info = joinInfos[i];
					SbfBaseFactory currentFc = info.Current;
					concretes[info.FactoryTarget] = currentFc;
					// Join steps come in chain order, parent before child, so the source's
					// concrete class is already in the map.
					sourceFc = concretes[info.FactorySource];
					fromKey += "," + currentFc.Name;
					fromClause += " LEFT JOIN ";
					fromClause += currentFc.SqlGetTableName(ci, true);
					// Example clause: "[Main] T0 LEFT JOIN [B] T1 ON (T0.BId = T1.Id)". A LEFT
					// JOIN keeps main rows that have no related row, and ReadHashKey then returns
					// null for that block.
					fromClause += " " + sqlEvaluator.GetAlias(info.LinkProperty) + " ON (";
					fromClause += GetJoinCondition(info.LinkProperty, sourceFc, sqlEvaluator.GetAlias(info.FactorySource), currentFc, sqlEvaluator.GetAlias(info.LinkProperty));
					fromClause += ")";
				}

				string orderbyStr = GetSqlOrderBy(infos.SortExpressions, infos.SortBits, sqlEvaluator);
				infos.Query.SetSqlOrderByClause(orderbyStr);

				int next = 0;
				while (next != -1)
				{
					SetSqlWhereClause(infos.Query, infos.Filters, oldSqlFilter, ref next, sqlEvaluator);
					if (infos.ReturnMarkers)
					{
						requestInfos.Add(new SqlRequestInfos(infos.Query.MainFactory, fromClause, infos.Query.SqlWhereClauseWithParam, orderbyStr, "T0"));
					}
					else if (infos.ReturnSqlQuery)
					{
						string sqlStr = SqlGetQueryString(infos.Query, fromClause, false, "T0", sqlEvaluator, infos.ExtraPropertiesToQuery);
						infos.AddSqlQuery(sqlStr);
					}
					else
					{
						UbiCollection coll = null;
						string key = null;

						if (infos.Query.UseQueryCache)
						{
							// The cache key uses the names of the chosen concrete tables, so each
							// combination is cached separately.
							key = GetQueryKey(infos, fromKey, false);
							coll = GetCachedCollection(infos.Cache, key);
						}

						if (coll != null)
						{
							collections.Add(coll);
						}
						else
						{
							string sqlStr = SqlGetQueryString(infos.Query, fromClause, false, "T0", sqlEvaluator, infos.ExtraPropertiesToQuery);
							coll = GetCollection(infos, infos.Query.MainFactory, key, sqlStr, concretes);
							if (coll != null)
								collections.Add(coll);
						}
					}
				}
			} while (ResolveJoinAbstract(0, joinInfos));
			infos.Query.SetSqlWhereClause(oldSqlFilter);
		}

		#region Sql construct helpers
		/// <summary>
		/// Example: two expressions with sortBits 2 give "a ASC, b DESC", and sortBits -1 makes
		/// both DESC; an empty array gives an empty string.
		/// </summary>
		private static string GetSqlOrderBy(UbiExpression[] sortExpressions, int sortBits, SbfSqlEvaluator sqlEvaluator)
		{
			string orderbyStr = "";
			for (int i = 0; i < sortExpressions.Length; i++)
			{
				if (i > 0)
					orderbyStr += ", ";
				orderbyStr += sortExpressions[i].ToSql(sqlEvaluator);
				orderbyStr += " " + (((sortBits & (1 << i)) == 0) ? "ASC" : "DESC");
			}
			return orderbyStr;
		}

		/// <summary>
		/// Advances the abstract-join counter, with the last digit moving fastest. With digits of
		/// sizes 2 and 3 the do-while loops visit (0,0), (0,1), (0,2), (1,0), (1,1), (1,2) and then
		/// get false. The first combination is used before any call.
		/// </summary>
		private static bool ResolveJoinAbstract(int p, SqlJoinInfosCollection joinInfos)
		{
			bool next = false;

			if ((p + 1) < joinInfos.Count)
			{
				next = ResolveJoinAbstract(p + 1, joinInfos);
			}
			if (!next)
			{
				next = joinInfos[p].MoveNext();
				if (next)
				{
					for (int i = p + 1; i < joinInfos.Count; ++i)
						joinInfos[i].Reset();
				}
			}
			return next;
		}
		
		/// <summary>
		/// Rejects combinations the builder cannot serve: patched factories (unless patching is
		/// disabled), expandable relations with partial columns, raw SQL with joins or extra
		/// factories, both where forms at once, and text requests needing any in-memory step.
		/// </summary>
		private static void CheckValidity(QueryInfos infos)
		{
			// Check if the factory supports query via Db.
			if (infos.Cache != null && !infos.Query.FactoryPatcherDisabled)
			{
				if (infos.Cache.HasFactoryPatcher(infos.Query.MainFactory))
				{
					throw new UbiException("This factory '" + infos.Query.MainFactory.Name + "' has a patcher and cannot be queried in database mode.");
				}
			}

			// ExpandableRelations doesn't support partial properties
			if (infos.ExpandableRelations != null)
			{
				if (infos.Query.PropertiesToQuery != null || infos.ExtraPropertiesToQuery != null)
				{
					throw new UbiException("ExpandableRelations can't be used with partial properties");
				}
			}

			if (infos.JoinExprs.Count > 0 && !String.IsNullOrEmpty(infos.Query.SqlWhereClause))
			{
				throw new UbiException("Can't use SqlWhereClause with join expression");
			}
			if (infos.JoinExprs.Count > 0 && infos.ContainsExtraFactories)
			{
				throw new UbiException("Can't use extra-factories with join expression");
			}
			if (!String.IsNullOrEmpty(infos.Query.WhereExpression) && !String.IsNullOrEmpty(infos.Query.SqlWhereClause))
			{
				throw new UbiException("Can't define both WhereExpression and SqlWhereClause in QueryContext");
			}
			if (infos.ReturnSqlQuery)
			{
				if (infos.ExpandableRelations != null)
				{
					throw new UbiException("ExpandableRelations can't be used on direct SQL request");
				}
				if (infos.SortAfter)
				{
					throw new UbiException("Can't prepare query for direct SQL request : sort expression is not SQL compatible");
				}
				if (!String.IsNullOrEmpty(infos.Query.DistinctOnExpression))
				{
					throw new UbiException("Can't set distinctOn on direct SQL request");
				}
				if (infos.Filters.SuchThat != null)
				{
					throw new UbiException("WhereExpression can't be converted in SQL clause");
				}
			}
		}
		#endregion

		/// <summary>
		/// Global key: the main factory plus any extra factory names, then the where, sort, index
		/// and paging parts.
		/// </summary>
		private static string GetQueryKey(QueryInfos infos, bool forMarkers)
		{
			#region query key without where predicate and sort expression
			string fromKey = infos.Query.MainFactory.Name;

			if (infos.Query.ExtraFactories != null && infos.Query.ExtraFactories.Length != 0)
			{
				for (int i = 0; i < infos.Query.ExtraFactories.Length; i++)
					fromKey += "," + infos.Query.ExtraFactories[i].Name;
			}
			#endregion

			return GetQueryKey(infos, fromKey, forMarkers);
		}

		/// <summary>
		/// Per-combination key for the extra-factory path, naming the concrete class currently
		/// chosen for each table.
		/// </summary>
		private static string GetQueryKey(QueryInfos infos, SqlJoinInfosCollection joinInfos, bool forMarkers)
		{
			string fromKey = infos.Query.MainFactory.Name;
			for (int i = 0; i < joinInfos.Count; i++)
				fromKey += "," + joinInfos[i].Current.Name;
			return GetQueryKey(infos, fromKey, forMarkers);
		}

		/// <summary>
		/// Null for queries that must not be cached: partial columns, expandable relations and
		/// filter-value batches.
		/// </summary>
		private static string GetQueryKey(QueryInfos infos, string fromKey, bool forMarkers)
		{
			#region return null if query is not SQL compliant
			SbfQueryContext query = infos.Query;
			if (query.PropertiesToQuery != null || query.ExpandableRelations != null)
			{
				return null;
			}
			if (query.FilterValuesForIndex != null && query.FilterValuesForIndex.Length != 0)
			{
				return null;
			}
			#endregion

			#region main index
			string indexingKey = query.IndexToQuery?.Name ?? "";
			// Index values go into the key only for the global key. Example result: "A/x =
			// 1/x/PK:'5'/-1/20".
			if (forMarkers && query.IndexToQuery != null && query.ValuesForIndex != null && query.ValuesForIndex.Length != 0)
			{
				indexingKey += ":";
				for (int i = 0; i < query.ValuesForIndex.Length; i++)
				{
					string indexVal = UbiString.Quote(query.IndexToQuery.Properties[i].RawDomain.FormatValue(query.ValuesForIndex[i]));
					if (i > 0)
					{
						indexingKey += ",";
					}
					indexingKey += indexVal;
				}
			}
			#endregion

			#region where predicat
			string whereKey = String.Empty;
			if (!String.IsNullOrEmpty(query.SqlWhereClause))
			{
				whereKey = query.SqlWhereClauseWithParam.ToFilterString(infos.Query.ConnectionInfo.Dialect);
			}
			else
			{
				if (infos.Filters.SqlWhere != null)
				{
					whereKey = infos.Filters.SqlWhere.Format(true);
					// The "@" suffix keeps accent-insensitive filters apart from otherwise equal
					// sensitive ones.
					if (query.UseAccentInsensitiveInFilter)
					{
						whereKey = whereKey + "@";
					}
				}
			}
			#endregion

			#region orderby
			// The SQL ORDER BY set by the paths is preferred; before that, the caller's order-by
			// expression stands in.
			string orderbyKey = String.IsNullOrEmpty(query.SqlOrderByClause) ? query.OrderByExpression : query.SqlOrderByClause;
			#endregion

			return GetQueryKey(fromKey, whereKey, orderbyKey, indexingKey, query.StartResultPos, query.MaxResultCount);
		}

		private static string GetQueryKey(string fromKey, string whereKey, string orderbyKey, string indexKey, int startResultPos, int maxResultCount)
		{
			return fromKey + "/" + whereKey + "/" + orderbyKey + "/" + indexKey + "/" + startResultPos.ToString() + "/" + maxResultCount.ToString();
		}

		#region Filter collection management
		/// <summary>
		/// Uses the query's current main factory as the name to replace in raw where text.
		/// </summary>
		private static void SetSqlWhereClause(SbfQueryContext query, Filters filters, SbfSqlParametrizedStatement oldSqlFilter, ref int posInValues, SbfSqlEvaluator sqlEvaluator)
		{
			SetSqlWhereClause(query, query.MainFactory, filters, oldSqlFilter, ref posInValues, sqlEvaluator);
		}

		/// <summary>
		/// Sets the where clause for the next statement. It is either a fresh translation of
		/// SqlWhere, a clone of the caller's raw SQL, or the old statement; extra factories without
		/// any where text throw. Then the next index batch is appended, and for raw SQL with extra
		/// factories each "[Name]" becomes its alias.
		/// </summary>
		private static void SetSqlWhereClause(SbfQueryContext query, SbfBaseFactory mainFactory, Filters filters, SbfSqlParametrizedStatement oldSqlFilter, ref int posInValues, SbfSqlEvaluator sqlEvaluator)
		{
			SbfBaseFactory[] backupExtraFactories = null;
			SbfSqlParametrizedStatement pFilter = null;

			if (filters.SqlWhere != null)
			{
				// Translated anew on each call, so parameters from the previous batch are not
				// carried over.
				query.SetSqlWhereClause(sqlEvaluator.ToSql(filters.SqlWhere, UseParametrizedQueries));
				pFilter = query.SqlWhereClauseWithParam;
			}
			else if (oldSqlFilter != null && !String.IsNullOrEmpty(oldSqlFilter.Text))
			{
				pFilter = oldSqlFilter.Clone();
				query.SetSqlWhereClause(pFilter);
				backupExtraFactories = query.ExtraFactories;
			}
			else if (query.ExtraFactories != null && query.ExtraFactories.Length != 0)
			{
				throw new UbiException("Invalid query : some extra factories are provided but SQL 'where' clause is missing");
			}
			else
			{
				query.SetSqlWhereClause(oldSqlFilter?.Clone());
			}

			if (posInValues != -1)
			{
				AddIndexValuesSqlCondition(query, ref posInValues);
			}

			if (backupExtraFactories != null && backupExtraFactories.Length != 0)
			{
				string wstr = pFilter.Text;
				foreach (SbfBaseFactory fc in backupExtraFactories)
				{
					string wstrBackup = wstr;
					// Each extra factory must appear in the raw text; "[B].x = [A].y" becomes the
					// two aliases, and an unchanged text means "[B]" was absent.
					wstr = wstr.Replace("[" + fc.Name + "]", sqlEvaluator.GetAlias(fc));
					if (wstr == wstrBackup)
					{
						throw new UbiException("Invalid query : [" + fc.Name + "] is missing in the SQL 'where' clause.");
					}
				}
				wstr = wstr.Replace("[" + mainFactory.Name + "]", sqlEvaluator.GetAlias(mainFactory));
				pFilter.Text = wstr;
			}
		}

		/// <summary>
		/// Number of filter values placed in one statement's IN list or OR chain.
		/// </summary>
		private static readonly int _indexValuesGroupSize = 10;
		/// <summary>
		/// Shortcut for the pos -1 case documented below, which appends only the ValuesForIndex
		/// equality.
		/// </summary>
		private static void AddIndexValuesSqlCondition(SbfQueryContext query)
		{
			int pos =-1;
			AddIndexValuesSqlCondition(query, ref pos);
		}
		/// <summary>
		/// A negative pos only adds the ValuesForIndex equality and sets pos to 0, where later
		/// calls start the batching of FilterValuesForIndex.
		/// </summary>
		private static void AddIndexValuesSqlCondition(SbfQueryContext query, ref int pos)
		{
			if (pos < 0)
			{
				if (query.ValuesForIndex.Length != 0)
				{
					if (query.SqlWhereClauseWithParam == null)
						query.SetSqlWhereClause(SbfSqlParametrizedStatement.Create(query.MainManager));
					string condStr = GetIndexValuesSqlCondition(query, query.ValuesForIndex, false);
					query.SqlWhereClauseWithParam.Text = SqlCombineConditions(query.SqlWhereClauseWithParam.Text, condStr);
				}
				pos = 0;
				return;
			}

			// Batching: a one-column index gives "col IN (v1, v2, ...)", while several columns
			// give "(a = 1 AND b = 2) OR (...)", where each value enumerates one value per column.
			// With 25 values the calls cover positions 0 to 9, 10 to 19 and 20 to 24, then pos
			// becomes -1.
			object[] indexValues = query.FilterValuesForIndex;

			if (indexValues == null || indexValues.Length == 0 || pos >= indexValues.Length)
			{
				pos = -1;
				return;
			}
			if (query.SqlWhereClauseWithParam == null)
				query.SetSqlWhereClause(SbfSqlParametrizedStatement.Create(query.MainManager));

			StringBuilder sb = new StringBuilder();

			bool isGroupInExpression = query.IndexToQuery.Properties.Length == 1;
			if (isGroupInExpression)
			{
				string tablename = null;
				if (query.ExtraFactories != null && query.ExtraFactories.Length != 0)
				{
					// The bracketed main name is replaced by its alias in SetSqlWhereClause when
					// the where text came from raw SQL.
					tablename = "[" + query.MainFactory.Name + "]";
				}
				string s = query.IndexToQuery.Properties[0].ColumnName;
				if (tablename != null)
				{
					s = tablename + "." + s;
				}

				sb.Append(query.ConnectionInfo.Dialect.BracketName(s));
				sb.Append(" IN (");
			}
			for (int i = 0; i < _indexValuesGroupSize; i++)
			{
				if (i > 0)
				{
					if (isGroupInExpression)
						sb.Append(", ");
					else
						sb.Append(" OR ");
				}
				string s = GetIndexValuesSqlCondition(query, indexValues[pos], isGroupInExpression);
				if (!isGroupInExpression)
					s = SurrondCondition(s);
				sb.Append(s);
				pos++;
				// Reaching the end inside the loop sets -1 at once, so 20 values give exactly two
				// statements and no empty third one.
				if (pos == indexValues.Length)
				{
					pos = -1;
					break;
				}
			}
			if (isGroupInExpression)
				sb.Append(")");

			query.SqlWhereClauseWithParam.Text = SqlCombineConditions(query.SqlWhereClauseWithParam.Text, sb.ToString());
		}

		/// <summary>
		/// A scalar is wrapped as one value so single-column and composite keys share
		/// GetPropValuesSqlCondition.
		/// </summary>
		private static string GetIndexValuesSqlCondition(SbfQueryContext query, object value, bool inExpression)
		{
			StringBuilder sb = new StringBuilder();
			string tablename = null;
			if (!inExpression && query.ExtraFactories != null && query.ExtraFactories.Length != 0)
			{
				tablename = "[" + query.MainFactory.Name + "]";
			}
			IEnumerable values;
			if (value is IEnumerable)
				values = (IEnumerable)value;
			else
				values = new object[] { value };
			return GetPropValuesSqlCondition(query.IndexToQuery.Properties, query.ConnectionInfo.Dialect, query.SqlWhereClauseWithParam, values, tablename, inExpression);
		}

		/// <summary>
		/// In IN mode emits only the values or parameters, comma-separated by the caller; otherwise
		/// emits "col = value" terms joined by AND. Values (1, null) on (A, B) give "[A] = 1 AND
		/// [B] IS NULL" with the dialect's brackets. No values gives null.
		/// </summary>
		private static string GetPropValuesSqlCondition(UbiProperty[] props, SbfSqlDialect dialect, SbfSqlParametrizedStatement filter, IEnumerable values, string tablePrefix, bool inExpression)
		{
			StringBuilder sb = new StringBuilder();
			int i = 0;
			foreach (object v in values)
			{
				if (!inExpression && i > 0)
					sb.Append(" AND ");
				UbiProperty p = props[i];
				string sv = null;
				if (v != null)
				{
					sv = p.Domain.FormatSqlValue(dialect, v);
				}
				if (inExpression)
				{
					if (UseParametrizedQueries)
					{
						sb.Append(filter.AddParameter(dialect, p, v));
					}
					else
					{
						if (sv == null)
							sb.Append("NULL");
						else
							sb.Append(sv);
					}
				}
				else
				{
					string s = p.ColumnName;
					if (tablePrefix != null)
					{
						s = tablePrefix + "." + s;
					}
					sb.Append(dialect.BracketName(s));
					if (sv == null)
					{
						sb.Append(" IS NULL");
					}
					else
					{
						sb.Append(" = ");
						if (UseParametrizedQueries)
						{
							sb.Append(filter.AddParameter(dialect, p, v));
						}
						else
						{
							sb.Append(sv);
						}
					}
				}
				i++;
			}
			return UbiString.NullIfEmpty(sb.ToString());
		}

		/// <summary>
		/// Puts ValuesForIndex into the where condition. FilterValuesForIndex instead turns off
		/// patching and query caching, since its results come in batches; both at once throws.
		/// </summary>
		private static void AddIndexValuesInWhereClause(QueryInfos infos)
		{
			if (infos.Query.ValuesForIndex.Length == 0)
			{
				if (infos.Query.FilterValuesForIndex == null || infos.Query.FilterValuesForIndex.Length == 0)
				{
					return;
				}
				UbiCore.Assert(infos.Query.QueryTarget == SbfQueryContext.QueryTargetEnum.Database);
				infos.Query.SetPatchCollection(false);
				infos.Query.SetUseQueryCache(false);
			}
			else
			{
				if (infos.Query.FilterValuesForIndex != null && infos.Query.FilterValuesForIndex.Length != 0)
				{
					throw new UbiException("Can't define both FilterValuesForIndex and ValuesForIndex in QueryContext");
				}
			}

			// With a raw SQL where, the equality is appended as SQL text now. Otherwise it becomes
			// an expression ANDed into both the full tree and SqlWhere, so a later in-memory
			// filter also applies it.
			if (!String.IsNullOrEmpty(infos.Query.SqlWhereClause))
			{
				AddIndexValuesSqlCondition(infos.Query);
			}
			else
			{
				UbiExpression ne = null;
				if (infos.Query.ValuesForIndex.Length != 0)
				{
					ne = GetIndexValuesExpression(infos.Query, infos.Query.ValuesForIndex);
				}

				if (infos.Filters.OrignalExpression == null)
				{
					infos.Filters.OrignalExpression = ne;
				}
				else if (ne != null)
				{
					infos.Filters.OrignalExpression = new UbiBinaryExpression(UbiOperator.AndOperator, infos.Filters.OrignalExpression, ne);
				}

				if (infos.Filters.SqlWhere == null)
				{
					infos.Filters.SqlWhere = ne;
				}
				else if (ne != null)
				{
					infos.Filters.SqlWhere = new UbiBinaryExpression(UbiOperator.AndOperator, infos.Filters.SqlWhere, ne);
				}
			}
		}

		/// <summary>
		/// Builds "p0 = v0 AND p1 = v1 ..." as left-nested binary expressions over the index
		/// properties in order; no values gives null.
		/// </summary>
		private static UbiExpression GetIndexValuesExpression(SbfQueryContext query, object value)
		{
			IEnumerable values;
			if (value is IEnumerable)
				values = (IEnumerable)value;
			else
				values = new object[] { value };
			UbiBinaryExpression exp = null;
			int count = 0;
			foreach (object v in values)
			{
				UbiProperty p = query.IndexToQuery.Properties[count];
				UbiBinaryExpression propCond = new UbiBinaryExpression(UbiOperator.EqualOperator, p.Expression, new UbiConstantExpression(p.Domain, v));
				if (exp == null)
				{
					exp = propCond;
				}
				else
				{
					exp = new UbiBinaryExpression(UbiOperator.AndOperator, exp, propCond);
				}
				count++;
			}
			return exp;
		}
		#endregion

		#region Sort collection management
		/// <summary>
		/// Without an order by, the unique index's expressions are the sort. Otherwise compositions
		/// become join expressions, and any other non-property or volatile property makes the sort
		/// run in memory. The primary-key properties not already named are then appended so the
		/// order is total: "Name" with key Id becomes [Name, Id].
		/// </summary>
		private static void ComputeSortExpressions(QueryInfos infos)
		{
			UbiIndex sortingIndex = infos.Query.IndexToQuery.MakeUnique();
			UbiIndex keyIndex = infos.Query.MainFactory.PrimaryKey;

			if (String.IsNullOrEmpty(infos.Query.OrderByExpression))
			{
				infos.SortExpressions = sortingIndex.Expressions;
				infos.SortBits = sortingIndex.UseAscendingSortOrder ? 0 : -1;
				return;
			}

			UbiArrayList orderbyExpressions = new UbiArrayList();
			// The bits come from parsing and cover the parsed expressions; appended key properties
			// take whatever bits lie above them.
			infos.SortBits = infos.Query.MainFactory.ParseSortExpressions(infos.Query.OrderByExpression, orderbyExpressions);

			List<string> keyColumnNames = new List<string>();
			foreach (UbiProperty p in keyIndex.Properties)
			{
				keyColumnNames.Add(p.Name);
			}

			bool foundUnknown = false;
			for (int i = 0; i < orderbyExpressions.Count; i++)
			{
				UbiExpression e = (UbiExpression)orderbyExpressions[i];

				if (!(e is UbiPropertyExpression))
				{
					if (!(e is UbiCompositionExpression))
					{
						foundUnknown = true;
						break;
					}
					infos.JoinExprs.Add((UbiCompositionExpression)e);
					continue;
				}
				UbiProperty p = ((UbiPropertyExpression)e).Property;
				if (p.IsVolatile)
				{
					foundUnknown = true;
					break;
				}
				keyColumnNames.Remove(p.Name);
			}

			// Sorting in memory: SQL orders by the index only, and QueryDatabase re-sorts by the
			// original order-by expression.
			if (foundUnknown)
			{
				infos.SortAfter = true;
				infos.SortExpressions = sortingIndex.Expressions;
				infos.SortBits = sortingIndex.UseAscendingSortOrder ? 0 : -1;
			}
			else
			{
				foreach (UbiProperty p in keyIndex.Properties)
				{
					if (keyColumnNames.Contains(p.Name))
						orderbyExpressions.Add(new UbiPropertyExpression(p, null));
				}

				infos.SortExpressions = new UbiExpression[orderbyExpressions.Count];
				orderbyExpressions.CopyTo(infos.SortExpressions);
			}
		}

		/// <summary>
		/// Flattens a composition from its last property back to its first: ((a.b).c) gives [c, b,
		/// a], and a missing left side adds a null entry.
		/// </summary>
		private static void FillJoinInfosRec(UbiCompositionExpression compExpr, List<UbiProperty> list)
		{
			list.Add(((UbiPropertyExpression)compExpr.Expression2).Property);
			if (compExpr.Expression1 == null)
			{
				list.Add(null);
				return;
			}
			if (compExpr.Expression1 is UbiCompositionExpression)
			{
				FillJoinInfosRec((UbiCompositionExpression)compExpr.Expression1, list);
			}
			else
			{
				list.Add(((UbiPropertyExpression)compExpr.Expression1).Property);
				return;
			}
		}

		/// <summary>
		/// Walks each chain from its first property. Each property becomes a join from the current
		/// factory to the class declaring the next property, and that class becomes the new source.
		/// Duplicates are dropped by key, so shared prefixes are joined once.
		/// </summary>
		private static void FillJoinInfos(SbfBaseFactory mainFactory, List<UbiCompositionExpression> compExprs, SqlJoinInfosCollection joinInfos)
		{
			foreach (UbiCompositionExpression ce in compExprs)
			{
				SbfBaseFactory fc = mainFactory;
				List<UbiProperty> propsChain = new List<UbiProperty>();
				FillJoinInfosRec(ce, propsChain);
				for (int i = propsChain.Count; i > 1; --i)
				{
					UbiProperty curProp = propsChain[i - 1];
					SbfBaseFactory ofc = (SbfBaseFactory)propsChain[i - 2].DeclaringClass;

					SqlJoinInfos info = new SqlJoinInfos(curProp, fc, ofc);
					joinInfos.AddIfNoExist(info);
					fc = ofc;
				}
			}
		}
		#endregion

		#region Sql primitive functions
		/// <summary>
		/// Pairs each property argument of the relation's index expression on the parent with the
		/// matching index property on the child. Arguments (CustId) against index (Id) give
		/// "T0.CustId = T1.Id"; non-property arguments are skipped, and a relation without an index
		/// expression gives null.
		/// </summary>
		private static string GetJoinCondition(UbiProperty prop, SbfBaseFactory parentFactory, string parentVar, SbfBaseFactory childFactory, string childVar)
		{
			UbiIndexExpression ie = prop.IndexExpression;
			if (ie == null)
				return null;
			if (parentVar == null)
			{
				parentVar = parentFactory.TableName;
			}
			if (childVar == null)
			{
				childVar = childFactory.TableName;
			}


			string where = null;
			UbiProperty[] idxP = ie.Index.Properties;
			UbiExpression[] expP = ie.Args;
			for (int i = 0; i < expP.Length; ++i)
			{
				if (expP[i] is UbiPropertyExpression)
				{
					UbiProperty p = ((UbiPropertyExpression)expP[i]).Property;
					UbiProperty idxPI = idxP[i];
					string w = parentVar + "." + p.ColumnName + " = " + childVar + "." + idxPI.ColumnName;
					where = where == null ? w : where + " AND " + w;
				}
			}
			return where;
		}

		/// <summary>
		/// Table name for the connection, bracketed by the dialect on request.
		/// </summary>
		private static string SqlGetTableName(SbfBaseFactory factory, SbfSqlConnectionInfo cnxInfo, bool bracketed)
		{
			string s = factory.GetTableName(cnxInfo);
			if (bracketed)
				return cnxInfo.Dialect.BracketName(s);
			return s;
		}

		/// <summary>
		/// Lets the factory add its original-table join condition. A new statement is created only
		/// when none existed and the factory changed the text.
		/// </summary>
		internal static void SqlCombineOriginalTableJoin(SbfBaseFactory factory, ref SbfSqlParametrizedStatement sqlCondition, bool prefixed)
		{
			string cond1 = sqlCondition == null ? null : sqlCondition.Text;
			string cond = factory.SqlCombineOriginalTableJoin(cond1, prefixed);
			if (sqlCondition != null)
				sqlCondition.Text = cond;
			else if (!String.Equals(cond1, cond))
				sqlCondition = new SbfSqlParametrizedStatement(cond);
		}

		/// <summary>
		/// Column list for a SELECT. The key-only case takes the index's columns. Otherwise columns
		/// are filtered by key membership, skip rules and load-on-demand. Columns of joined classes
		/// get the evaluator's alias, by link property for ExtraProperty and by class for plain
		/// properties.
		/// </summary>
		internal static string SqlGetColumnNames(SbfBaseFactory factory, SbfSqlEvaluator sqlEvaluator, SbfSqlConnectionInfo cnxInfo, object[] properties, bool doPrimary, bool doNonPrimary, bool prefixByTable, string tableAlias, bool forReadAccess)
		{
			SbfSqlDialect di = cnxInfo.Dialect;
			string prefix = tableAlias;
			if (prefixByTable)
			{
				if (!String.IsNullOrEmpty(prefix))
					prefix += ".";
				prefix += SqlGetTableName(factory, cnxInfo, false);
			}
			StringBuilder str = new StringBuilder();
			if (doPrimary && !doNonPrimary)
			{
				UbiIndex primkey = factory.PrimaryKey;
				primkey.AppendSqlColumnNames(di, prefix, null, str);
			}
			else
			{
				int count = 0;
				foreach (object o in properties)
				{
					ExtraProperty xprop = null;
					UbiProperty p = null;
					if (o is UbiProperty)
						p = (UbiProperty)o;
					if (o is ExtraProperty)
					{
						xprop = (ExtraProperty)o;
						p = xprop.LastProperty;
					}
					if (UbiBaseObject.SkipColumn(null, p, di))
						continue;
					if (!doPrimary && p.BelongsToPrimaryKey)
						continue;
					if (!doNonPrimary && !p.BelongsToPrimaryKey)
						continue;
					if (forReadAccess && p.ShouldBeLoadedOnDemand && di.HasExtraColumns())
						continue;
					if (count++ > 0)
						str.Append(",");
					if (sqlEvaluator != null && !factory.IsAssignableFrom(p.DeclaringClass))
					{
						string tblAlias;
						if (xprop != null)
						{
							tblAlias = sqlEvaluator.GetAlias(xprop.LinkProperty);
						}
						else
						{
							tblAlias = sqlEvaluator.GetAlias((SbfBaseFactory)p.DeclaringClass);
						}
						if (tblAlias != null)
						{
							string pref = tblAlias;
							if (prefixByTable)
							{
								if (!String.IsNullOrEmpty(pref))
									pref += ".";
								pref += SqlGetTableName((SbfBaseFactory)p.DeclaringClass, cnxInfo, false);
							}
							p.AppendSqlColumnName(di, pref, false, str);
						}
						else
						{
							p.AppendSqlColumnName(di, prefix, false, str);
						}
					}
					else
					{
						p.AppendSqlColumnName(di, prefix, false, str);
					}
				}
			}
			return str.ToString();
		}

		internal static string SqlGetColumnNames(SbfBaseFactory factory, SbfSqlConnectionInfo cnxInfo, UbiProperty[] properties, bool doPrimary, bool doNonPrimary, bool prefixByTable, string tableAlias, bool forReadAccess)
		{
			return SqlGetColumnNames(factory, null, cnxInfo, properties, doPrimary, doNonPrimary, prefixByTable, tableAlias, forReadAccess);
		}

		/// <summary>
		/// Adds parentheses unless the whole text is already one balanced group. "(a AND b)" is
		/// kept, but "(a) OR (b)" closes its first group early and becomes "((a) OR (b))". Null or
		/// one-character text is returned unchanged.
		/// </summary>
		private static string SurrondCondition(string sqlWhereClause)
		{
			bool found = false;
			if (sqlWhereClause == null || sqlWhereClause.Length < 2)
			{
				return sqlWhereClause;
			}
			if (sqlWhereClause[0] == '(' && sqlWhereClause[sqlWhereClause.Length - 1] == ')')
			{
				int levelPar = 1;
				int pos = 1;
				for (; (pos < sqlWhereClause.Length) && levelPar > 0; ++pos)
				{
					if (sqlWhereClause[pos] == '(')
						levelPar++;
					else if (sqlWhereClause[pos] == ')')
						levelPar--;
				}
				found = levelPar == 0 && pos == sqlWhereClause.Length;
			}
			if (found)
				return sqlWhereClause;
			else
				return "(" + sqlWhereClause + ")";
		}

		/// <summary>
		/// A null side returns the other side unchanged; otherwise both are parenthesized and
		/// joined with AND.
		/// </summary>
		internal static string SqlCombineConditions(string cond1, string cond2)
		{
			if (cond1 == null)
				return cond2;
			if (cond2 == null)
				return cond1;
			return SurrondCondition(cond1) + " AND " + SurrondCondition(cond2);
		}

		/// <summary>
		/// ANDs "col = value" onto the filter for each cache parameter property, taking the cache's
		/// parameter value, and adds a history range for historized properties. A missing filter is
		/// created first.
		/// </summary>
		internal static void SqlCombineCacheConditions(UbiCache cache, SbfBaseFactory factory, ref SbfSqlParametrizedStatement sqlFilter)
		{
			if (factory.CacheParameterProperties.Length == 0)
				return;
			if (sqlFilter == null)
			{
				sqlFilter = SbfSqlParametrizedStatement.Create(cache.RootObject);
			}

			SbfSqlDialect dialect = cache.ConnectionInfo.Dialect;
			StringBuilder sb = new StringBuilder();
			// false until the first term is written, so only later terms get an " AND " prefix.
			bool first = false;
			foreach (UbiProperty curProp in factory.CacheParameterProperties)
			{
				if (first)
				{
					sb.Append(" AND ");
				}
				first = true;
				UbiProperty p = curProp;
				p.AppendSqlColumnName(dialect, null, false, sb);
				sb.Append(" = ");
				if (!UseParametrizedQueries)
				{
					sb.Append(p.RawDomain.FormatSqlValue(dialect, cache.GetParameterValue(p.CacheParameter)));
				}
				else
				{
					sb.Append(sqlFilter.AddParameter(dialect, p, cache.GetParameterValue(p.CacheParameter)));
				}
				if (cache != null && p.IsHistorized)
				{
					sb.Append(GetSqlHistoryRangeString(cache));
				}
			}

			sqlFilter.Text = SqlCombineConditions(sqlFilter.Text, sb.ToString());
		}

		/// <summary>
		/// Validity condition for historized rows: empty when the cache has no historization or the
		/// validity time equals UtcNow, otherwise " AND (t BETWEEN HISTORY_MinTime AND
		/// HISTORY_MaxTime)".
		/// </summary>
		internal static string GetSqlHistoryRangeString(UbiCache cache, SbfSqlParametrizedStatement pFilter = null)
		{
			if (!cache.VelnefenSupportsHistorization)
			{
				return String.Empty;
			}

			if (cache.HistoryValidityTime == UbiTimestamp.UtcNow)
			{
				return "";
			}
			if (pFilter != null && UseParametrizedQueries)
			{
				string p = pFilter.AddParameter(cache.ConnectionInfo.Dialect, UbiTimestamp.DefaultDomain, null, null);
				return " AND (" + p + " BETWEEN HISTORY_MinTime AND HISTORY_MaxTime)";
			}
			return " AND (" + cache.HistoryValidityTime + " BETWEEN HISTORY_MinTime AND HISTORY_MaxTime)";
		}

		internal static string SqlGetQueryString(SbfQueryContext query)
		{
			string tableAlias;
			if (query.ExtraFactories != null && query.ExtraFactories.Length != 0)
			{
				tableAlias = query.MainFactory.GetSqlAlias(query.ConnectionInfo);
			}
			else
			{
				tableAlias = null;
			}
			return SqlGetQueryString(query, null, null);
		}

		private static string SqlGetQueryString(SbfQueryContext query, string fromClause, string tableAlias)
		{
			return SqlGetQueryString(query, fromClause, false, tableAlias, null, null);
		}

		internal static string SqlGetQueryString(SbfQueryContext query, string fromClause, bool prefixByTable, string tableAlias)
		{
			return SqlGetQueryString(query, fromClause, prefixByTable, tableAlias, null, null);
		}

		/// <summary>
		/// Column source in order of priority: extra properties, then PropertiesToQuery, then every
		/// property of the main factory.
		/// </summary>
		private static string SqlGetQueryString(SbfQueryContext query, string fromClause, bool prefixByTable, string tableAlias, SbfSqlEvaluator sqlEvaluator, ExtraProperty[] extraProperties)
		{
			object[] queryProperties = null;

			SbfSqlConnectionInfo ci = query.ConnectionInfo;
			if (extraProperties != null)
			{
				queryProperties = extraProperties;
			}
			else
			{
				queryProperties = query.PropertiesToQuery ?? (object[])query.MainFactory.Properties;
			}
			string columnNames = SqlGetColumnNames(query.MainFactory, sqlEvaluator, ci, queryProperties, true, true, prefixByTable, tableAlias, true);

			return SqlGetQueryString(query, columnNames, fromClause, prefixByTable, tableAlias, sqlEvaluator);
		}

		/// <summary>
		/// Completes a statement. A negative limit takes the factory's QueryLimit, and a missing
		/// FROM clause comes from the dialect. Cache and original-table conditions are ANDed in
		/// and, when the query had no where statement, stored back on it. A missing ORDER BY uses
		/// the index columns, and the dialect assembles the text with start and limit.
		/// </summary>
		private static string SqlGetQueryString(SbfQueryContext query, string columnNames, string fromClause, bool prefixByTable, string tableAlias, SbfSqlEvaluator sqlEvaluator)
		{
			UbiCache cache = query.MainManager == null ? null : query.MainManager.Cache;
			UbiProperty[] queryProperties = query.PropertiesToQuery;
			SbfSqlConnectionInfo ci = query.ConnectionInfo;
			int maxResultCount = query.MaxResultCount;
			string orderbyStr = query.SqlOrderByClause;

			if (queryProperties == null)
			{
				queryProperties = query.MainFactory.Properties;
			}
			if (maxResultCount < 0)
			{
				maxResultCount = query.MainFactory.QueryLimit;
			}

			if (String.IsNullOrEmpty(columnNames))
			{
				columnNames = SqlGetColumnNames(query.MainFactory, sqlEvaluator, ci, queryProperties, true, true, prefixByTable, tableAlias, true);
			}
			if (String.IsNullOrEmpty(fromClause))
			{
				fromClause = ci.Dialect.GetSqlFromClause(query.UseDistributedCache, SqlGetTableName(query.MainFactory, ci, true));
			}

			SbfSqlParametrizedStatement sqlFilter = query.SqlWhereClauseWithParam;
			SqlCombineCacheConditions(cache, query.MainFactory, ref sqlFilter);
			SqlCombineOriginalTableJoin(query.MainFactory, ref sqlFilter, ci.Dialect.HasExtraColumns());

			if (query.SqlWhereClauseWithParam == null && sqlFilter != null)
			{
				query.SetSqlWhereClause(sqlFilter);
			}
			string whereStr = query.SqlWhereClause;

			if (String.IsNullOrEmpty(orderbyStr) && query.IndexToQuery != null)
			{
				orderbyStr = SqlGetColumnNames(query.MainFactory, ci, query.IndexToQuery.Properties, true, true, prefixByTable, tableAlias, true);
			}

			return ci.Dialect.GetSqlQueryString(columnNames, fromClause, whereStr, orderbyStr, query.StartResultPos, maxResultCount);
		}
		#endregion

		#region Sql Predicate for Sql index support
		/// <summary>
		/// Null or empty values give no predicate; otherwise there must be one operator per value.
		/// </summary>
		internal static SbfSqlParametrizedStatement GetSqlPositionPredicate(UbiCache cache, SbfSqlParametrizedStatement pFilter, UbiProperty[] properties, SbfSqlDialect dialect, object[] vals, int[] ops, string tableAlias)
		{
			if (vals == null || vals.Length == 0)
				return null;
			UbiCore.Assert(ops.Length == vals.Length);
			return BuildSqlPositionPredicate(cache, pFilter, properties, dialect, vals, ops, tableAlias);
		}

		/// <summary>
		/// Comparison against a bound marker: a lower test passes only against the upper marker, a
		/// greater test only against the lower marker, and equality with a marker never matches.
		/// </summary>
		private static string OutOfBoundTest(object val, int op)
		{
			switch (op)
			{
				case OperatorLower:
				case OperatorLowerEqual:
					return (val == UbiIndex.OutOfUpperBound) ? TruePredicate : FalsePredicate;
				case OperatorGreater:
				case OperatorGreaterEqual:
					return (val == UbiIndex.OutOfLowerBound) ? TruePredicate : FalsePredicate;
				case OperatorEqual:
					return FalsePredicate;
			}
			throw new UbiException("bad operator: " + op);
		}

		/// <summary>
		/// Treats NULL as the lowest value: "&lt;= NULL" means IS NULL, "&lt; NULL" is false,
		/// "&gt;= NULL" is true (or IS NOT NULL when strict), and "&gt; NULL" is IS NOT NULL.
		/// </summary>
		private static string NullTest(string columnName, int op, bool strict)
		{
			switch (op)
			{
				case OperatorLowerEqual:
					return strict ? FalsePredicate : columnName + " IS NULL";
				case OperatorLower:
					return FalsePredicate;
				case OperatorGreaterEqual:
					return strict ? (columnName + " IS NOT NULL") : TruePredicate;
				case OperatorGreater:
					return columnName + " IS NOT NULL";
				case OperatorEqual:
					UbiCore.Assert(!strict);
					return columnName + " IS NULL";
			}
			throw new UbiException("bad operator: " + op);
		}

		/// <summary>
		/// Strict mode turns the inclusive operators into their exclusive forms for prefix columns.
		/// </summary>
		private static string GetOpString(int op, bool strict)
		{
			switch (op)
			{
				case OperatorLowerEqual:
					return strict ? "<" : "<=";
				case OperatorLower:
					return "<";
				case OperatorGreaterEqual:
					return strict ? ">" : ">=";
				case OperatorGreater:
					return ">";
				case OperatorEqual:
					UbiCore.Assert(!strict);
					return "=";
			}
			throw new UbiException("bad operator: " + op);
		}


		/// <summary>
		/// Build a sql where clause. This method mimics what a good old kernel query does
		/// WHERE
		///   propriété = 'valeur'
		///   [propriété = 'valeur' ...]
		///   [AND expression SQL ...]
		/// </summary>
		/// <param name="dialect">SQL dialect</param>
		/// <param name="props">list of properties to filter</param>
		/// <param name="vals">list of values corresponding to each filtered property</param>
		/// <param name="parametrizedStatement">SQL parametrized statement, which will receive possible parameters</param>
		/// <returns>SQL string or null if no filter is required (no properties to filter)</returns>
		internal static string GetSqlPredicate(SbfSqlDialect dialect, UbiProperty[] props, object[] vals, SbfSqlParametrizedStatement parametrizedStatement)
		{
			// Column names are written without brackets; when a statement is given, the text is
			// also stored on it.
			if (vals.Length == 0)
				return null;

			StringBuilder str = new StringBuilder();

			for (int i = 0; i < vals.Length; i++)
			{
				UbiProperty prop = props[i];

				if (i > 0) str.Append(" AND ");
				str.Append(prop.ColumnName);
				str.Append("=");

				if (UseParametrizedQueries && parametrizedStatement != null)
				{
					str.Append(parametrizedStatement.AddParameter(dialect, prop, vals[i]));
				}
				else
				{
					str.Append(prop.FormatSqlValue(dialect, vals[i]));
				}
			}

			if (parametrizedStatement != null)
			{
				parametrizedStatement.Text = str.ToString();
				return parametrizedStatement.Text;
			}

			return str.ToString();
		}

		/// <summary>
		/// Implements exact match query and range queries
		/// </summary>
		private static SbfSqlParametrizedStatement BuildSqlPositionPredicate(UbiCache cache, SbfSqlParametrizedStatement pFilter, UbiProperty[] properties, SbfSqlDialect dialect, object[] vals, int[] op, string tableAlias)
		{
			string[] acolumns = new string[vals.Length];
			string[] avalues = new string[vals.Length];

			string fullPrefix = null;
			SbfSqlParametrizedStatement sqlFilter = pFilter == null ? SbfSqlParametrizedStatement.Create(cache.RootObject) : pFilter.Clone();

			if (tableAlias != null)
				fullPrefix = tableAlias + ".";

			for (int i = 0; i < vals.Length; i++)
			{
				UbiProperty p = properties[i];
				acolumns[i] = dialect.BracketName(fullPrefix == null ? p.ColumnName : fullPrefix + p.ColumnName);
				// Bound markers are kept apart from formatted values so that OutOfBoundTest can
				// compare them by reference later.
				if (vals[i] == UbiIndex.OutOfUpperBound || vals[i] == UbiIndex.OutOfLowerBound)
				{
					avalues[i] = (string)vals[i];
				}
				else
				{
					avalues[i] = p.FormatSqlValue(dialect, vals[i]);
				}
			}

			StringBuilder str = new StringBuilder();
			int lastOperator = 0;

			for (int i = 0; i < vals.Length; i++)
			{
				if (i != 0)
					str.Append(" OR ");
				str.Append("(");

				for (int j = 0; j < vals.Length - i; j++)
				{
					lastOperator = j < (vals.Length - i - 1) ? OperatorEqual : op[j];

					if (j != 0)
						str.Append(" AND ");

					if (vals[j] == UbiIndex.OutOfUpperBound || vals[j] == UbiIndex.OutOfLowerBound)
					{
						str.Append(OutOfBoundTest(vals[j], lastOperator));
						continue;
					}
					// A value formatted as "null" in any case goes through NullTest instead of a
					// comparison operator.
					if (avalues[j].Equals("null", StringComparison.InvariantCultureIgnoreCase))
					{
						if (j == vals.Length - 1)
						{
							str.Append(NullTest(acolumns[j], lastOperator, false));
						}
						else
						{
							str.Append(NullTest(acolumns[j], lastOperator, lastOperator != OperatorEqual));
						}
					}
					else
					{
						StringBuilder sb = new StringBuilder();
						sb.Append(acolumns[j]);
						if (j == vals.Length - 1)
						{
							sb.Append(GetOpString(lastOperator, false));
						}
						else if (lastOperator == OperatorEqual)
						{
							sb.Append("=");
						}
						else
						{
							sb.Append(GetOpString(lastOperator, true));
						}

						if (UseParametrizedQueries)
						{
							sb.Append(sqlFilter.AddParameter(dialect, properties[j], vals[j]));
						}
						else
						{
							sb.Append(avalues[j]);
						}

						str.Append(sb);
					}
				}
				str.Append(")");
				// The OR chain stops after clause i when op[i] is OperatorEqual; with two columns
				// and an Equal first operator only "(A=1 AND B...)" is emitted.
				if (op[i] == OperatorEqual)
					break;
			}

			sqlFilter.Text = str.ToString();
			return sqlFilter;
		}
		#endregion
	}
}
