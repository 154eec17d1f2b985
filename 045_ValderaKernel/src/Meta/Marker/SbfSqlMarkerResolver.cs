using System;
using System.Data;
using System.Collections.Generic;

using Valdera.Kernel.Core;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Meta.Marker
{
	// A classe SbfSqlMarkerResolver permet de résoudre
	// les marqueurs d'une collection en instances.

	// Dans un premier temps, la collection contient des
	// marqueurs. Dès qu'un acces à ces objets
	// est réalisé, la résolution convertit les marqueurs en
	// objets ; la collection est alors reliée à un objet
	// collection spécifique chargé d'effectuer cette résolution.
	
	
	// La résolution est réalisée par lecture à la volée des marqueurs.
	// L'implementation actuelle est réalisée en SQL.
	internal class SbfSqlMarkerResolver: ISbfMarkerResolver, ISbfPropertyContainer
	{
		#region fields
		private readonly SbfQueryContext _queryContext;
		private readonly SbfSqlDialect _dialect;
		private readonly UbiCache _cache;
		private readonly UbiClassMap _classMap;
		private readonly UbiProperty[] _properties;
		private readonly string[] _propertyNames;

		private UbiCollectionReference _colRef;

		private readonly UbiExpression[] _sortExpressions;
		private readonly int _sortBits;
		private int _requestCount = -1;
		private long _firstTransactionTick;
		private readonly List<SbfSqlBuilder.SqlRequestInfos> _requestInfos;
		private readonly bool _addIfNewCollection;
		private readonly int _maxResultCount;
		private readonly int _startResultPos;
		#endregion

		#region accessors
		public UbiClassMap ClassMap
		{
			get
			{
				return _classMap;
			}
		}

		public string[] PropertyNames
		{
			get
			{
				return _propertyNames;
			}
		}

		public UbiProperty[] Properties
		{
			get
			{
				return _properties;
			}
		}

		public UbiBaseObject.Factory DeclaringClass
		{
			get
			{
				return _queryContext.MainFactory;
			}
		}
		#endregion


		#region Constructor
		private SbfSqlMarkerResolver (SbfQueryContext query, bool addIfNewCollection, List<SbfSqlBuilder.SqlRequestInfos> requestInfos, UbiProperty[] properties, UbiExpression[] sortExpressions, int sortBits)
		{
			// The context is cloned because paging and the where, order-by and factory settings
			// are changed on it during resolution, and the caller's query must stay unchanged.
			_queryContext = query.Clone();
			_requestInfos = requestInfos;

			_cache = _queryContext.MainManager.Cache;
			_dialect = _cache.ConnectionInfo.Dialect;
			_properties = properties;
			_sortExpressions = sortExpressions;
			_sortBits = sortBits;
			_addIfNewCollection = addIfNewCollection;
			
			_classMap = _cache.GetClassMap(_queryContext.MainFactory);
			_propertyNames = new string[_properties.Length];
			// The original paging is saved so CreateBuilder can restore it after page resolution
			// has changed the max count.
			_maxResultCount = query.MaxResultCount;
			_startResultPos = query.StartResultPos;
			
			for (int i=0; i<_properties.Length; i++)
				_propertyNames[i] = _properties[i].Name;
		}
		#endregion

		#region static work
		internal static UbiCollection GetMarkers (SbfQueryContext query, bool addIfNewCollection,  UbiProperty[] properties, UbiExpression[] sortExpressions, int sortBits, List<SbfSqlBuilder.SqlRequestInfos> requestInfos)
		{
			SbfSqlMarkerResolver resolver = new SbfSqlMarkerResolver(query, addIfNewCollection, requestInfos, properties, sortExpressions, sortBits);
			// Callers get a frozen copy that shares the marker resolver, not the inner list
			// itself.
			return resolver.CopyInnerList();
		}
		#endregion

		#region Resolvers
		public int ResolveMarker(UbiCollection collection, int index, SbfMarker marker, bool tryToAllResolve)
		{
			// Serialises resolutions, since they change the shared inner list, _queryContext and
			// the paging counters.
			lock (this)
			{
				UbiBaseObject[] instances = null;

				// The class map has seen a newer transaction than the loaded markers, so the
				// marker list is rebuilt before any lookup.
				if (_firstTransactionTick < _classMap.FirstTransactionTick)
				{
					CreateBuilder();
				}

				// Assert that the collection hasn't a markerResolver installed.
				// This can happen if the collection contains SbfUpdateUbiBaseObject
				// SbfDeleteUbiBaseObject objects that are not stored in our inner
				// list (because they don't match the query condition).
				if (collection.FirstTransactionTick < _classMap.FirstTransactionTick)
				{
					// When such a situation happens, we replace the previous inner
					// collection with analyze marker.
					UbiCollection list = GetInnerList();
					// The caller's collection is stale: its contents are replaced by the current
					// markers and the marker at the same index is re-read, because the one passed
					// in may not exist any more.
					collection.SetContentsFrom(list);
					collection.FirstTransactionTick = list.FirstTransactionTick;
					if (index >= list.Count)
					{
						// The index is out of bounds. Stop here
						return 0;
					}

					// get the shared object to resolve at the specified index
					marker = (SbfMarker)list.GetRawValueAt(index);
				}

				bool isInTransaction = null != UbiTransactionScope.GetScope(_queryContext.MainManager);
			
				// Runs in a context taken from the query context of this resolver, not from the
				// caller.
				using (SbfContext ctx = SbfContext.FromSourceContext(_queryContext.Context))
				{
					// Force ctx to have a null scope:
					// We want atomic behavior. We don't want to
					// propagate a transaction in which we reside.
					ctx.SetScope(null);

					UbiCollection list = GetInnerList();

					UbiCollection sharedList = list;
					
					// Position of the marker in the shared list; a negative result means it was
					// not found.
					int pos = sharedList.LookupObject(ctx, marker);

					if (pos < 0)
					{
						// object not found, well something weird happens
						return collection.ResolveMarkers(null, index, null);
					}

					if (!tryToAllResolve)
					{
						// see if the instance are already resolved
						int tnst;
						// Counts the already resolved objects in a row starting at pos; they are
						// handed back directly with no database access.
						for (tnst = 0;
							(pos+tnst < sharedList.Count) && !(sharedList.GetRawValueAt(pos+tnst) is SbfMarker);
							tnst++);

						if (tnst > 0)
						{
							// normal pour les sous classes
							instances = new UbiBaseObject[tnst];

							UbiCollection nstCollection = sharedList.ExtractRange(pos, tnst);
							if (isInTransaction)
							{
								// Inside a transaction, pending changes may have moved objects, so
								// the slice is sorted again.
								nstCollection.SortAgain();
							}
							nstCollection.CopyTo(instances);
							
							return collection.ResolveMarkers(null, index, instances);					
						}
					}

					Dictionary<string, string> classes = null;

					if (!tryToAllResolve)
					{
						// see if the instance are already resolved
						int tnst;
						// This repeats the check above; with the same inputs it never finds
						// resolved objects, so only the page branch below runs.
						for (tnst = 0;
							(pos+tnst < sharedList.Count) && !(sharedList.GetRawValueAt(pos+tnst) is SbfMarker);
							tnst++);
						if (tnst > 0)
						{
							instances = new UbiBaseObject[tnst];
							
							UbiCollection nstCollection = sharedList.ExtractRange(pos, tnst);
							if (isInTransaction)
							{
								nstCollection.SortAgain();
							}
							nstCollection.CopyTo(instances);
							
							return collection.ResolveMarkers(null, index, instances);					
						}
						else if (_requestInfos.Count > 1)
						{
							classes = new Dictionary<string, string>();
						}						
						// Otherwise, we resolve in pages
						int pageSize = GetQueryPageSize();
						int i = 0;
						for (; (pos + i < sharedList.Count) && (i < pageSize) ; i++)
						{
							SbfMarker sm = sharedList.GetRawValueAt(pos + i) as SbfMarker;
							if (sm == null)
							{
								break;
							}

							if (classes != null && !classes.ContainsKey(sm.Factory.Name))
							{
								classes.Add(sm.Factory.Name, sm.Factory.Name);				
							}
						}
						// The limit is set to the number of markers actually counted, so the SQL
						// fetch returns at most that many rows from the position.
						_queryContext.SetMaxResultCount(i);
					}
					else
					{
						// Resolving everything fetches all remaining rows from the marker's position on.
						_queryContext.SetMaxResultCount(sharedList.Count - pos);
					}

					if (_requestInfos.Count == 1)
					{
						sharedList = ResolveMarker(_queryContext, marker, _requestInfos[0], tryToAllResolve);

						// The database order is kept only when the dialect can sort by these
						// expressions and no transaction is open.
						if (isInTransaction || !SbfSqlBuilder.UseDbSort(_dialect, _sortExpressions))
						{
							sharedList.SortAgain();
						}
					}
					else
					{
						sharedList = _queryContext.MainFactory.NewCollection();
						for (int i = 0; i < _requestInfos.Count; i++)
						{
							if (classes == null || classes.ContainsKey(_requestInfos[i].Factory.Name))
							{
								UbiCollection partialList = ResolveMarker(_queryContext, marker, _requestInfos[i], tryToAllResolve);
								sharedList.InsertCollection(partialList);
							}
						}
						// The partial results from several tables are merged, so they must be
						// sorted again to follow the query order.
						sharedList.SetIndexInfo(_queryContext.IndexToQuery, _sortExpressions, _sortBits, null);
						sharedList.SortAgain();
						
					}
					
					instances = new UbiBaseObject[sharedList.Count];
					sharedList.CopyTo(instances);
					// The resolved objects replace their markers in the shared list, so later
					// reads of this range do not query again.
					list.InsertRange(ctx, sharedList);
					return collection.ResolveMarkers(null, index, instances);						
				}
			}
		}

		private UbiCollection CopyInnerList()
		{
			UbiCollection inner = GetInnerList();
			UbiCollection clone = _queryContext.MainFactory.NewCollection();
			// ValuesForIndex is only passed here and in CreateBuilder; the page collections get
			// null.
			clone.SetIndexInfo(_queryContext.IndexToQuery, _sortExpressions, _sortBits, _queryContext.ValuesForIndex);
			clone.SetContentsFrom(inner);
			clone.MarkerResolver = inner.MarkerResolver;
			clone.FirstTransactionTick = inner.FirstTransactionTick;
			// The copy given out is read-only.
			clone = clone.Freeze();
			return clone;
		}
	        
	
		private void CreateBuilder()
		{
			UbiCollection sharedList;
			using (SbfContext ctx = SbfContext.FromSourceContext (_queryContext.Context))
			{
				// Restores the original paging, because page resolution may have left a smaller
				// max count on the shared context.
				_queryContext.SetStartResultPos(_startResultPos);
				_queryContext.SetMaxResultCount(_maxResultCount);
				
				if (_requestInfos.Count == 1)
				{
					// Load the set of markers
					sharedList = LoadMarkers(ctx, _requestInfos[0]);
					// The index info must be set before SortAgain, since it sets the sort order.
					sharedList.SetIndexInfo(_queryContext.IndexToQuery, _sortExpressions, _sortBits, _queryContext.ValuesForIndex);
					
					if (!SbfSqlBuilder.UseDbSort(_dialect, _sortExpressions))
					{
						// Sort the collection according to the _queryContext contents
						sharedList.SortAgain(ctx);
					}
				}
				else
				{
					sharedList = _queryContext.MainFactory.NewCollection();
					for (int i = 0; i < _requestInfos.Count; i++)
					{
						// Load the set of markers
						UbiCollection partialList = LoadMarkers(ctx, _requestInfos[i]);
						sharedList.InsertCollection(ctx, partialList);
					}
					
					sharedList.SetIndexInfo(_queryContext.IndexToQuery, _sortExpressions, _sortBits, _queryContext.ValuesForIndex);
					// Sort the collection according to the _queryContext contents
					sharedList.SortAgain(ctx, _addIfNewCollection);
				}
			}
				
			// Install marker resolver
			sharedList.MarkerResolver = this;
			// Clearing the request count makes GetQueryPageSize read the row count again after the
			// reload.
			_requestCount = -1;
			// The tick records which class-map state these markers reflect; ResolveMarker compares
			// against it to find stale data.
			_firstTransactionTick = _classMap.FirstTransactionTick;
			sharedList.FirstTransactionTick = _firstTransactionTick;

			// Set read-only property
			sharedList =  sharedList.Freeze();

			// create a new builder which uses simple properties
			// use the new shared collection
			_colRef = new UbiCollectionReference(_cache, sharedList, null);
			
			// reset paging after load
			// to revert applying QueryPageSize		
			_queryContext.ResetPaging();
		}

		private UbiCollection GetInnerList()
		{
			// The markers are rebuilt when no reference exists yet, the reference is dead, or its
			// class map has moved on to a new transaction tick.
			if (_colRef == null || _colRef.IsDead
				|| _colRef.EltTransactionTick != _colRef.EltClassMap.TransactionTick)
			{
				CreateBuilder();
			}

			return _colRef.InnerCollection;
		}


		// Load the set of markers corresponding to a query
		private UbiCollection LoadMarkers (SbfContext ctx, SbfSqlBuilder.SqlRequestInfos requestInfos)
		{
			// create a collection that holds shared marker object
			SbfQueryContext qry = ctx.QueryContext;
			
			UbiCollection builder = qry.MainFactory.NewCollection();
			// The where clause is cloned because the parameterised statement is changed later in
			// ResolveMarker.
			qry.SetSqlWhereClause(requestInfos.SqlWhereClause == null ? null : requestInfos.SqlWhereClause.Clone());
			qry.SetSqlOrderByClause(requestInfos.SqlOrderByClause);
			// The factory is switched to this request's class, so with several requests each loads
			// markers of its own class.
			qry.SetMainFactory(requestInfos.Factory);
			SbfMarkerBuilder markerBuilder = new SbfMarkerBuilder(this, qry.MainFactory);
			
			//Abstractions pour le multi database
			qry.SetPropertiesToQuery(markerBuilder.PropertiesToQueryForMarkers);
			
			string query = SbfSqlBuilder.SqlGetQueryString(qry, requestInfos.SqlFromClause,false, requestInfos.SqlTableAlias);

			using (UbiSqlConnection cnx = _cache.AllocDbConnection())
			{
				using (IDbCommand cmd = CreateCommand(cnx, qry, query))
				{
					cnx.QueryMarkersFromDatabase (_cache, cmd, markerBuilder, builder);
				}
			}

			return builder;
		}
		
		private static IDbCommand CreateCommand (UbiSqlConnection cnx, SbfQueryContext query, string strQuery)
		{
			IDbCommand cmd;
			// A parameterised where clause builds the command with its parameters; otherwise the
			// text is run as is.
			if (query.SqlWhereClauseWithParam != null)
			{
				cmd = query.SqlWhereClauseWithParam.CreateCommand(cnx, strQuery);
			}
			else
			{
				cmd = cnx.CreateCommand();
				cmd.CommandText = strQuery;
			}

			return cmd;
		}
		
		
		

		// computes the page size used to resolve markers
		// Independent from actual marker resolution
		private int GetQueryPageSize ()
		{
			// The row count is read only once per load, then reused.
			if (_requestCount == -1) _requestCount = _classMap.RowCount;

			// Page size is a percentage of the row count, clamped between the minimum and maximum
			// page sizes. For example, with a ratio of 10, 500 rows and bounds of 20 and 100, 10%
			// of 500 is 50, which lies within the bounds, so the page size is 50.
			double ratio = SbfCacheConfigContainer.QueryRatioPageSize / 100.0;
			return Math.Min(Math.Max(Convert.ToInt32(_requestCount * ratio),
			                         SbfCacheConfigContainer.QueryMinPageSize),
			                                           SbfCacheConfigContainer.QueryMaxPageSize);
		}
		
		private UbiCollection ResolveMarker(SbfQueryContext query, SbfMarker marker, SbfSqlBuilder.SqlRequestInfos rInfos, bool tryToAllResolve)
		{
			UbiCollection sharedList = GetInnerList();
			UbiCollection newEltCollection;
			query.SetMainFactory(rInfos.Factory);
			query.SetSqlOrderByClause(rInfos.SqlOrderByClause);
			query.SetSqlWhereClause(rInfos.SqlWhereClause == null ? null : rInfos.SqlWhereClause.Clone());
			int[] compareOps = new int[_properties.Length];

			// Bit i of _sortBits set means descending on property i, so the predicate uses <=;
			// otherwise >=. This selects rows from the marker's position onward in sort order.
			for (int i = 0; i < compareOps.Length; i++) compareOps[i] = (_sortBits & (1 << i))==0 ? UbiOperator.GreaterOrEqual : UbiOperator.LessOrEqual;

			// Add the where clause that corresponds to the position (filtered by the _query.SqlWhereClause)
			SbfSqlParametrizedStatement positionPredicate = UbiIndex.GetSqlPositionPredicate(_cache, query.SqlWhereClauseWithParam, _properties, _dialect, marker.Values, compareOps, rInfos.SqlTableAlias);
			// The position condition is combined with the existing filter so that only rows
			// matching the query are fetched.
			if (!string.IsNullOrEmpty(query.SqlWhereClause))
			{
				positionPredicate.Text = SbfSqlBuilder.SqlCombineConditions(query.SqlWhereClause, positionPredicate.Text);
			}
			query.SetSqlWhereClause(positionPredicate);


			// Create the missing collections
			newEltCollection = query.MainFactory.NewCollection();
			using (UbiSqlConnection cnx = _cache.AllocDbConnection())
			{
				string query2 = SbfSqlBuilder.SqlGetQueryString(query, rInfos.SqlFromClause, false, rInfos.SqlTableAlias);
				using (IDbCommand cmd = CreateCommand(cnx, query, query2))
				{
					cnx.FillCollection (query, cmd, newEltCollection);
				}
			}

			// Install the correct index
			newEltCollection.SetIndexInfo(_queryContext.IndexToQuery, _sortExpressions, _sortBits, null);

			// intern instances if appropriate
			if (query.UseInstanceCache && query.PropertiesToQuery == null)
			{
				UbiClassMap map = _cache.GetClassMap(query.MainFactory);
				using (new SbfLocker(map.DbSyncRoot, false))
				{
					map.Intern(newEltCollection);
				}
			}

			return newEltCollection;
		}
		#endregion
	}
}
