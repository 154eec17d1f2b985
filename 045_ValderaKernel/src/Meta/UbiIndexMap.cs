/*
 * Caches, for one index of one class map, the rows already read from the database as a sorted list
 * of key ranges, each range holding instances or markers whose keys fall inside it. Object and
 * collection lookups first search these ranges under the map's lock, applying queued new or
 * deleted objects before each search. On a miss the class map's database lock is taken, the cache
 * is checked again, and a SQL query is run whose rows become new ranges merged into the list
 * before a final lookup. Markers handed out in collections are later resolved through this map,
 * which queries a page of full instances to replace them. Distributed version infos, invalidation
 * and the patch queue drop or update ranges so the cached content follows changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Diagnostics;
using MonitorService = Valdera.Kernel.Diagnostics.MonitorService.SbfMonitorCk;
using Valdera.Kernel.Meta.Marker;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.MonitorService;
using Valdera.Kernel.DateTime;
using SqlConnection = Valdera.Kernel.Sql.UbiSqlConnection;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// UbiIndexMap acts as a local cache for a specific index and its associated class.
    /// It groups a set of UbiCollectionReference for this index.
    /// As queries are performed through this index, 
    /// the database is queried if the result is not yet cached. 
    /// UbiIndexMap then index by index to fill the cache.
    /// Within a transaction, some entries become invalid, and are invalidated as soon
    /// as  the transaction subscribes to these entries.
    /// </summary>
    internal sealed class UbiIndexMap : UbiObject, Marker.ISbfMarkerResolver
    {
        /// <summary>
        /// Lets LookupSorted compare a RefsKey probe, passed first, with a stored
        /// UbiCollectionReference, passed second; the casts fix that argument order, so it only
        /// works with a RefsKey as the searched value.
        /// </summary>
        internal class KeyComparator : IComparer
        {
            #region IComparer interface

            #region IComparer Members

            public int Compare(object o1, object o2)
            {
                return ((RefsKey)o1).CompareTo((UbiCollectionReference)o2);
            }

            #endregion

            #endregion  
        }

        /// <summary>
        /// Keeps collection references sorted by element factory name and then by key range; it is
        /// built on the enclosing map's _syncRoot and has its own multi-thread access checking
        /// turned off.
        /// </summary>
        private class RefsArrayList : UbiArrayList
        {
            internal RefsArrayList(UbiIndexMap enclosingInstance)
                : base(enclosingInstance._syncRoot)
            {
                _enclosingInstance = enclosingInstance;
                MultiThreadAccessChecking = false;
            }

            /// <summary>
            /// Orders two ranges: factories that differ and have different names sort by ordinal
            /// name; otherwise the first range's high bound is compared with the second's low
            /// bound. Example: [10,20) against [20,30) compares 20 with 20, gets 0 and returns -1,
            /// so of two touching ranges the lower one stays in front.
            /// </summary>
            public override Int32 Compare(object o1, object o2)
            {
                UbiCollectionReference colRef1 = (UbiCollectionReference)o1;
                UbiCollectionReference colRef2 = (UbiCollectionReference)o2;
                if (colRef1.EltClassMap.Factory != colRef2.EltClassMap.Factory)
                {
                    int cmp0 = String.CompareOrdinal(colRef1.EltClassMap.Factory.Name, colRef2.EltClassMap.Factory.Name);
                    if (cmp0 != 0)
                    {
                        return cmp0;
                    }
                }
                /* If bounds are different, then comparison is done on those. 
                 * If not, colRef2 is declared to be greater than colRef1.
                 */
                object[] HighBound1 = colRef1.HighBound;
                object[] LowBound2 = colRef2.LowBound;
                int cmp = _enclosingInstance._index.CompareKeys(HighBound1, LowBound2);
                if (cmp != 0)
                {
                    return cmp;
                }

                return -1;
            }

            private readonly UbiIndexMap _enclosingInstance;
        }

        /// <summary>
        /// A search probe made of a factory and index key values; KeyComparator compares it with
        /// stored ranges, and RegisterCollectionWithoutChecks and CheckCollectionRefs compare
        /// probes with each other.
        /// </summary>
        private class RefsKey
        {
            internal RefsKey(UbiIndex index, UbiBaseObject.Factory factory, object[] values)
            {
                _index   = index;
                _factory = factory;
                _values  = values;
            }

            /// <summary>
            /// Returns 0 when the key lies in the reference's range, negative before it and
            /// positive after it. The low bound is inclusive, and a full key equal to the high
            /// bound counts as after, so ranges behave as [low, high); the shared _highestValues
            /// array or a key shorter than the index (a prefix) equal to the high bound counts as
            /// inside. Example with range [10,20): 10 gives 0, 15 gives 0, a full key 20 gives 1.
            /// </summary>
            internal Int32 CompareTo(UbiCollectionReference reference)
            {
                if (_factory != reference.EltClassMap.Factory)
                {
                    int cmp = string.CompareOrdinal(_factory.Name, reference.EltClassMap.Factory.Name);
                    if (cmp != 0)
                    {
                        return cmp;
                    }
                }
                int cmpLow = _index.CompareKeys(_values, reference.LowBound);
                if (cmpLow <= 0)
                {
                    return cmpLow;
                }
                int cmpHigh = _index.CompareKeys(_values, reference.HighBound);
                if (cmpHigh > 0)
                {
                    return cmpHigh;
                }
                else if (cmpHigh == 0)
                {
                    return _values == _highestValues 
                        || _values.Length < _index.Properties.Length ? 0 : 1;
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Orders two probes by factory name when factories and names differ, then by index
            /// key; unlike the overload above it has no range rules.
            /// </summary>
            internal Int32 CompareTo(RefsKey refsKey)
            {
                if (_factory != refsKey._factory)
                {
                    int cmp = string.CompareOrdinal(_factory.Name, refsKey._factory.Name);
                    if (cmp != 0)
                    {
                        return cmp;
                    }
                }
                return _index.CompareKeys(_values, refsKey._values);
            }

            private readonly UbiIndex _index;

            private readonly UbiBaseObject.Factory _factory;

            private readonly object[] _values;

        }

        /// <summary>
        /// Outcome of a cache search: Resolved says whether the cache can answer without the
        /// database, and FirstIndex..LastIndex, both inclusive, mark the matching slice of
        /// Collection. Resolved with no collection means the cache proves there is no match; not
        /// resolved means a query is needed.
        /// </summary>
        private class CacheResult
        {
            /// <summary>
            /// ColCount takes collection.Count at the moment the result is built, which traces
            /// later report; a null collection would throw here, so results without a collection
            /// use the bool-only constructor.
            /// </summary>
            internal CacheResult(UbiCollection collection, Int32 firstIndex, 
                    Int32 lastIndex, bool resolved, object[] lowBound, object[] highBound)
            {
                Collection   = collection;
                LowBound     = lowBound;
                HighBound    = highBound;
                ColCount     = collection.Count;
                FirstIndex   = firstIndex;
                LastIndex    = lastIndex;
                Resolved     = resolved;
            }

            internal CacheResult(UbiCollectionReference colRef, UbiCollection collection, Int32 firstIndex, 
                                    Int32 lastIndex, bool resolved)
                : this(collection, firstIndex, lastIndex, resolved, colRef.LowBound, colRef.HighBound) {}
            
            /// <summary>
            /// No collection and both indexes at -1, which GetSingleObject reads as no object; used
            /// with true for a proven empty answer and with false for a lookup that must go to the
            /// database.
            /// </summary>
            internal CacheResult(bool resolved)
            {
                FirstIndex   = -1;
                LastIndex    = -1;
                Resolved     = resolved;
            }

            /// <summary>
            /// Return an object pointed by this result or null if there is no 
            /// such object.
            /// The match can be either the first element of the result (op == eq or gt)
            /// or the last element of the result (op == eq or lt).
            /// </summary>
            /// <param name="op">Can be eq, lt or gt.</param>
            /// <returns>An UbiBaseObject instance or null if there is no match.</returns>
            internal object GetSingleObject(Int32 op)
            {
                // Less-than operators want the entry nearest below the key, which is the slice's
                // last element; every other operator takes its first. Example: slice 3..7 with
                // LessOrEqual returns Collection[7], with GreaterOrEqual Collection[3].
                Int32 idx;
                if (op == UbiBaseObject.PositionEnum.LessThan 
                    || op == UbiBaseObject.PositionEnum.LessOrEqual)
                {
                    idx = LastIndex;
                }
                else
                {
                    idx = FirstIndex;
                }
                if (idx < 0)
                {
                    return null;
                }
                else
                {
                    return Collection[idx];
                }
            }
            
            internal readonly Int32   ColCount;

            internal readonly object[]    LowBound;
        
            internal readonly object[]    HighBound;
            
            internal readonly UbiCollection Collection;

            /// <summary>
            /// Index of the first element of interest in the result item in sorted order
            /// </summary>
            internal readonly Int32         FirstIndex;
            
            /// <summary>
            /// Index of the last element of interest in the result item in sorted order
            /// </summary>
            internal readonly Int32         LastIndex;
            
            internal readonly bool          Resolved;
        }
        
        /// <summary>
        /// One shared array used as the open upper bound of ranges that run to the end of the
        /// index; several checks test for it by reference (==), so only this very instance counts
        /// as the top sentinel.
        /// </summary>
        private static readonly object[] _highestValues = UbiArray.Empty;
        
        /// <summary>
        /// Percentage threshold used in SyncResolveMarker: when fewer than this share of the
        /// scanned entries are already instances, a fixed page of entries is requested instead of
        /// only the leading run of markers.
        /// </summary>
        private static readonly Int32     _percentResolvedMarkers = 60;

        private readonly UbiClassMap _classMap;

        /// <summary>
        /// The MakeUnique form of the constructor's index; all key comparisons and SQL predicates
        /// use it, while _originalIndex goes into SetIndexInfo on returned collections and into
        /// statistics names.
        /// </summary>
        private readonly UbiIndex _index;

        /// <summary>
        /// Ranges of cached entries kept in key order, which CheckCollectionRefs verifies when
        /// VerifySort is on; reads and changes go through _syncRoot.
        /// </summary>
        private readonly RefsArrayList _collectionRefs;

        /// <summary>
        /// Bottom sentinel with one null per index property: the low bound of ranges that start at
        /// the bottom of the index and the start key for greater-than lookups given no values.
        /// </summary>
        private readonly object[] _lowestValues;

        private readonly UbiIndex _originalIndex;

        /// <summary>
        /// Tick up to which queued patches have been applied; ApplyPatchObjects skips instances
        /// whose own tick is not above it.
        /// </summary>
        private long _transactionTick;

        /// <summary>
        /// Tick of the newest queued patch batch; while it equals _transactionTick nothing is
        /// pending.
        /// </summary>
        private long _nextPatchObjectTick;

        /// <summary>
        /// Queue of new or deleted entries waiting for ApplyPatchObjects; it is sorted by the index
        /// so entries can be matched to ranges in one forward pass.
        /// </summary>
        private readonly UbiCollection _patchObjects;

        private int _nbPatchDeletedObjects;

        /// <summary>
        /// False when internal markers are disabled by configuration or when any index property is
        /// volatile; set only in the constructor.
        /// </summary>
        private readonly bool _canReturnMarkers;

        /// <summary>
        /// Builds markers from query rows; created only when this map may return markers.
        /// </summary>
        private SbfMarkerBuilder _markerBuilder;

        private readonly IComparer _keyComparator;

        /// <summary>
        /// Request and hit counters for object and collection lookups, logged periodically by
        /// DumpObjectCounters and DumpCollectionCounters.
        /// </summary>
        private long _objectRequestCount;

        private long _objectHitCount;

        private long _collectionRequestCount;

        private long _collectionHitCount;

        /// <summary>
        /// Guards _collectionRefs, the patch queue and the tick fields, and is also the lock handed
        /// to RefsArrayList.
        /// </summary>
        private readonly UbiLock _syncRoot = new UbiLock();

        /// <summary>
        /// CachedIndex constructor.
        /// </summary>
        /// <param name="classMap">class map associated with the index</param>
        /// <param name="index">cached index</param>
        internal UbiIndexMap(UbiClassMap classMap, UbiIndex index)
        {
            // Sets up the unique index, the range list sharing _syncRoot, the bottom sentinel and
            // the patch queue, then decides whether this map may hand out markers.
            _keyComparator  = new KeyComparator();
            _classMap = classMap;
            _originalIndex = index;
            _index = index.MakeUnique();
            _collectionRefs = new RefsArrayList(this);
            _lowestValues = new Object[_index.Properties.Length];
            // The patch queue is sorted by the same index expressions with sort bit 0, the order
            // the ranges use, which the single forward pass in ApplyPatchObjects depends on.
            _patchObjects = UbiCollection.ForDomain(_index.DeclaringClass, _index.Expressions, 0);
            _patchObjects.MultiThreadAccessChecking = false;
            // The lock name joins cache, factory and index names and shows up in the
            // locking-violation messages of CheckLockIsAcquired and CheckLockIsNotAcquired.
            _syncRoot.Name = "IndexMap(" + _classMap.Cache.Name + "." + _classMap.Factory.Name + "." + index.Name + ")";
            _syncRoot.LockLevel = 2;
            if (!SbfCacheConfigContainer.UseInternalMarkers)
            {
                _canReturnMarkers = false;
            }
            else 
            {
                if (!_canReturnMarkers)
                {
                    _canReturnMarkers = true;
                    // Any volatile index property turns markers off for this map; the loop stops
                    // at the first one, and the builder is created only if none was found.
                    foreach (var item in this.Index.Properties)
                    {
                        if (item.IsVolatile)
                        {
                            _canReturnMarkers = false;
                            break;
                        }
                    }
                    if (_canReturnMarkers)
                    {
                        _markerBuilder = new SbfMarkerBuilder(_index, this.ClassMap.Factory);
                    }
                }
            }
        }
        private bool CanReturnMarkers()
        {
            return _canReturnMarkers 
                && !_classMap.UseFactoryPatcher; // patcherFactory does not support markers
        }

        /// <summary>
        /// Sums the entries of every range whose collection is still available; ranges for which
        /// GetCollection(false) yields null add nothing, and markers count like instances since
        /// Count covers all entries.
        /// </summary>
        internal Int32 ComputeCachedInstancesCount()
        {
            Int32 count = 0;
            for (int i = 0; i < _collectionRefs.Count; )
            {
                UbiCollectionReference colRef = (UbiCollectionReference) _collectionRefs[i++];
                UbiCollection col = colRef.GetCollection(false);
                if (col != null)
                {
                    count += col.Count;
                }
            }
            return count;
        }

        private SbfSqlDialect GetSqlDialect()
        {
            return _classMap.Cache.ConnectionInfo.Dialect;
        }

        /// <summary>
        /// True when SbfSqlBuilder.UseDbSort accepts the dialect for the index expressions;
        /// otherwise query results are re-sorted in memory, and LoosenOp leaves Equal unchanged.
        /// </summary>
        private bool UseDbSort()
        {
            return SbfSqlBuilder.UseDbSort(GetSqlDialect(), _index.Expressions);
        }

        /// <returns>an empty list if all returned objects were dropped, else the list of collection references
        /// built from the objects returned by the database.</returns>
        private List<UbiCollectionReference> QueryValuesFromDatabase(SqlConnection cnx,
                SbfQueryContext query, string sqlQueryString, int op,
                object[] firstKey, object[] lastKey, bool returnMarkers)
        {
            // Runs the SQL and turns the rows into new ranges whose bounds state which key span
            // the rows prove. Lock order is checked first: the class map lock must be held and the
            // cache lock must not be.
            if (SbfCacheConfigContainer.VerifySynchronization)
            {
                _classMap.CheckLockIsAcquired();
                _classMap.Cache.CheckLockIsNotAcquired();
            }

            List<UbiCollectionReference> listOfsUbiCollectionReferences = new List<UbiCollectionReference>();

            UbiProperty[] propertiesToQuery = query.PropertiesToQuery;
            UbiBaseObject.Factory factory = query.MainFactory;
            SbfContext context = query.Context;
            int sqlResultRowCount = query.MaxResultCount;

            // A partial query loads only the caller's property list; marker queries and
            // unrestricted queries are never partial, and an unrestricted query loads all factory
            // properties.
            bool partialQuery;
            if (returnMarkers)
            {
                partialQuery = false;
            }
            else
            {
                if (propertiesToQuery == null)
                {
                    propertiesToQuery = factory.Properties;
                    partialQuery = false;
                }
                else
                {
                    partialQuery = true;
                }
            }

            // True for Equal and the greater-than operators, whose SQL scan goes upward from
            // firstKey; false for the less-than operators, whose scan goes downward, and also for
            // any other operator value.
            bool inclusiveLowerBound = false;
            switch (op)
            {
                case UbiOperator.Equal:
                    inclusiveLowerBound = true;
                    break;
                case UbiOperator.GreaterOrEqual:
                    inclusiveLowerBound = true;
                    break;
                case UbiOperator.GreaterThan:
                    inclusiveLowerBound = true;
                    break;
                case UbiOperator.LessOrEqual:
                    inclusiveLowerBound = false;
                    break;
                case UbiOperator.LessThan:
                    inclusiveLowerBound = false;
                    break;
            }

            // Rows are gathered in a new collection of the query factory, created in this call,
            // with multi-thread access checking turned off.
            UbiCollection resultCol = factory.NewCollection();
            resultCol.MultiThreadAccessChecking = false;
            // Marker rows go through a command only when the parameterized where clause really
            // holds parameters; instance rows use a command whenever a parameterized clause
            // exists. Both paths fill resultCol.
            if (returnMarkers)
            {
                if (query.SqlWhereClauseWithParam != null 
                    && query.SqlWhereClauseWithParam.ContainsParameters)
                {
                    using (System.Data.IDbCommand command =
                            query.SqlWhereClauseWithParam.CreateCommand(cnx, sqlQueryString))
                    {
                        cnx.QueryMarkersFromDatabase(_classMap.Cache, command, 
                                        _markerBuilder, resultCol);
                    }
                }
                else
                {
                    cnx.QueryMarkersFromDatabase(_classMap.Cache, sqlQueryString,
                                        _markerBuilder, resultCol);
                }
            }
            else
            {
                if (query.SqlWhereClauseWithParam != null)
                {
                    using (System.Data.IDbCommand command =
                            query.SqlWhereClauseWithParam.CreateCommand(cnx, sqlQueryString))
                    {
                        cnx.Query(_classMap.Cache, command, resultCol, factory, propertiesToQuery);
                    }
                }
                else
                {
                    cnx.Query(_classMap.Cache, sqlQueryString, resultCol, factory, propertiesToQuery);
                }
            }
            // Row count before any row is dropped; compared below with the requested limit to tell
            // whether the database returned as many rows as allowed.
            int initialResultCount = resultCol.Count;
            using (SbfContext localContext = SbfContext.FromScope(null))
            {
                if (!returnMarkers)
                {
                    if (partialQuery)
                    {
                        // no interning here: partial instances datas will just be copied into resident ones
                        // in a second step.
                        foreach (UbiBaseObject obj in resultCol)
                        {
                            object primaryKey = obj.VelnefenContext.GetLocalKey(localContext);
                        }
                    }
                    else
                    {
                        _classMap.Cache.GetClassMap(factory).Intern(resultCol);
                    }
                }
                // Rows from a downward scan are reversed, so both scan directions are handed on in
                // the same direction. Without a database sort the collection is sorted again; with
                // one, the order is only verified when VerifySort is on.
                if (!inclusiveLowerBound)
                {
                    resultCol.Reverse();
                }
                resultCol.SetIndexInfo(_index.Expressions);
                if (!UseDbSort())
                {
                    resultCol.SortAgain(localContext);
                }
                else if (SbfCacheConfigContainer.VerifySort)
                {
                    resultCol.CheckSorted(localContext); // just to be sure the sort order is valid
                }
            }

            // When the row count reached the limit, the key of the last element becomes the
            // exclusive bound of the new range and that element is removed, in line with the [low,
            // high) rule of RefsKey; Equal queries never do this. Example: limit 50 and 50 rows
            // leave 49 rows, with the dropped row's key closing the range.
            object[] bound = null;
            if ((initialResultCount == sqlResultRowCount)
                        && (resultCol.LastElement != null) && (op != UbiBaseObject.PositionEnum.Equal))
            {
                bound = returnMarkers ? 
                    ((SbfMarker) resultCol.LastElement).Values
                    : _index.GetObjectKeyValues(context, (UbiBaseObject) resultCol.LastElement);
                resultCol.RemoveAt(resultCol.Count - 1);
            }

            resultCol.Compact();
            UbiCollection col = resultCol; // readonly
            // If every row was removed as the bound, for example a limit of 1 meeting exactly one
            // row, nothing is cached and the caller gets an empty list; a query that found no rows
            // at all still yields an empty range that records the absence.
            if (resultCol.Count == 0 && initialResultCount != 0)
            {
                return listOfsUbiCollectionReferences;
            }
            object[] lo_value, hi_value;
            // Bounds of the new range: an Equal query covers exactly firstKey to lastKey.
            if (op == UbiBaseObject.PositionEnum.Equal)
            {
                lo_value = firstKey;
                hi_value = lastKey;
            }
            else if (inclusiveLowerBound)  // gege
            {
                // Upward scan starting at firstKey: fewer rows than the limit means the scan
                // reached the end of the index, so the range is left open with _highestValues;
                // otherwise it ends at the dropped row's key. Example: limit 100 and 40 rows give
                // [firstKey, top).
                lo_value = firstKey;
                if (initialResultCount < sqlResultRowCount)
                {
                    hi_value = _highestValues;
                }
                else if (bound == null)
                {
                    hi_value = _highestValues;
                }
                else
                {
                    hi_value = bound;
                }
            }
            else                      // lt
            {
                // Downward scan: fewer rows than the limit means it reached the bottom, so the
                // range starts at _lowestValues; otherwise it starts at the key of the
                // collection's first element. The high end is the dropped row's key if one was
                // removed, else lastKey.
                if (initialResultCount < sqlResultRowCount)
                {
                    lo_value = _lowestValues;
                }
                else
                {
                    if (col.FirstElement == null)
                    {
                        lo_value = _lowestValues;
                    }
                    else
                    {
                        lo_value = returnMarkers ? 
                            ((SbfMarker) col.FirstElement).Values
                            : _index.GetObjectKeyValues(query.Context, (UbiBaseObject) col.FirstElement);
                    }
                }

                if (bound != null)
                {
                    hi_value = bound;
                }
                else
                {
                    hi_value = lastKey;
                }
            }

            // Only marker results are split, since partialQuery is always false for them, and only
            // when they hold more than QueryMinPageSize entries.
            bool split = !partialQuery && returnMarkers && (col.Count > SbfCacheConfigContainer.QueryMinPageSize);
            if (split)
            {
                SplitLargeCollection(query.Context, col, listOfsUbiCollectionReferences, lo_value, hi_value);
            }
            else
            {
                UbiCollectionReference colRef = 
                        new UbiCollectionReference(_classMap.Cache, col, 
                            _index, lo_value, hi_value);
                listOfsUbiCollectionReferences.Add(colRef);
                // A range holding partial instances is registered with the context's real current
                // scope when there is one.
                if (partialQuery && context.RealCurrentScope != null)
                {
                    context.RealCurrentScope.RegisterCollectionReferenceWithPartialInstances(colRef);
                }
            }
            if (SbfCacheConfigContainer.TraceIndexMap)
            {
                foreach (UbiCollectionReference colRef2 in listOfsUbiCollectionReferences)
                {
                    TraceQuery(factory, op, lastKey, colRef2);
                }
            }
            return listOfsUbiCollectionReferences;
        }

        /// <summary>
        /// Cuts a sorted collection into consecutive pages of QueryMinPageSize entries, each
        /// becoming its own range. A page's high bound is the key of the first entry of the next
        /// page and also that page's low bound, so the ranges touch with no gap; the last page
        /// takes highBound. Example: 250 entries and page size 100 give [lowBound,k100),
        /// [k100,k200) and [k200,highBound) with 100, 100 and 50 entries.
        /// </summary>
        private void SplitLargeCollection(SbfContext context, UbiCollection largeCol, List<UbiCollectionReference> smallColRefs, 
                                                     object[] lowBound, object[] highBound)
        {
            int maxPageSize = SbfCacheConfigContainer.QueryMinPageSize;
            int startIndex = 0;
            int remainingCount = largeCol.Count;
            object[] lo = lowBound;
            while (remainingCount > 0)
            {
                bool jump = remainingCount <= maxPageSize;
                int nbElm = jump ? remainingCount : maxPageSize;
                UbiCollection col;
                // A collection that fits in one page from the start is used as it is, without
                // calling ExtractRange.
                if (startIndex == 0 & jump)
                {
                    col = largeCol;
                }
                else
                {
                    col = largeCol.ExtractRange(startIndex, nbElm);
                }
                
                object[] hi;
                if (jump)
                {
                    hi = highBound;
                }
                else
                {
                    // The entry just after the page supplies the boundary key, taken from the
                    // marker's values or from the instance's index key.
                    object obj = largeCol[startIndex + nbElm];
                    SbfMarker marker = obj as SbfMarker;
                    hi = (marker != null) ? marker.Values : _index.GetObjectKeyValues(context, (UbiBaseObject) obj);
                }
                var colRef = new UbiCollectionReference(_classMap.Cache, col, 
                            _index, lo, hi);
                smallColRefs.Add(colRef);

                startIndex += nbElm;
                remainingCount -= nbElm;
                lo = hi;
            }
        }

		/// <summary>
		/// Drops every range that overlaps a key changed by the given distributed version infos and
		/// collects their entries into instancesOrMarkersToInvalidate, all under the map lock. The
		/// timing steps on dts bracket the work so the log can report its duration; the log is
		/// written only when at least one range was removed and takes the tick span from the first
		/// and last version info.
		/// </summary>
		internal void ApplyVersionInfos(List<UbiClassMap.DistributedVersionInfo> versionInfos, SbfDateTimeStack dts, List<object> instancesOrMarkersToInvalidate)
		{
			using (var locker = new SbfLocker(SyncRoot))
			{
				if (_collectionRefs.Count == 0)
				{
					return;
				}
				dts.AddStep();
				int initialCount = _collectionRefs.Count;
				foreach (var versionInfo in versionInfos)
				{
					this.ApplyVersionInfo(versionInfo, instancesOrMarkersToInvalidate);
				}
				dts.AddStep();

				if (_collectionRefs.Count != initialCount)
				{
					var fromTick = versionInfos[0].FromTick;
					var toTick = versionInfos[versionInfos.Count - 1].ToTick;
					UbiLog.Info("DISTRIBUTED_PATCH", string.Format("IndexMap({0}.{1}) has been patched from version {2} to {3}, {4} colRefs remaining out of {5}, duration = {6} ms", 
							ClassMap.Factory.Name, _index.Name, fromTick, toTick, _collectionRefs.Count, initialCount, dts.LastStepDurationInMillis));
				}
			}
		}

		/// <summary>
		/// Sorts the changed items by their key for this index, which the recursive removal needs,
		/// then handles them as one span; nothing happens when no ranges are cached or no items
		/// changed. The sort reorders versionInfo.Items in place.
		/// </summary>
		private void ApplyVersionInfo(UbiClassMap.DistributedVersionInfo versionInfo, List<object> instancesOrMarkersToInvalidate)
		{
            if (_collectionRefs.Count == 0)
            {
                return;
            }
			var items = versionInfo.Items;
			if (items.Count == 0)
			{
				return;
			}
			items.Sort((x, y) => _index.CompareKeys(x.GetKeysForIndex(_index), y.GetKeysForIndex(_index)));
			this.ApplyVersionInfo(items, 0, items.Count - 1, instancesOrMarkersToInvalidate);
		}
		/// <summary>
		/// Units must be sorted
		/// </summary>
		private void ApplyVersionInfo(List<UbiClassMap.DistributedVersionInfo.InfoItem> items, int left, int right, List<object> instancesOrMarkersToInvalidate)
		{
			// Finds the ranges holding the leftmost and rightmost key of the span. The same
			// non-negative position means one range covers the whole span, so it is dropped once;
			// the same negative position means both keys share an insertion point, so no cached
			// range lies between them and nothing is dropped.
			RefsKey leftKey = new RefsKey(_index, this.ClassMap.Factory, items[left].GetKeysForIndex(_index));
			RefsKey rightKey = new RefsKey(_index, this.ClassMap.Factory, items[right].GetKeysForIndex(_index));
			int pleft = _collectionRefs.LookupSorted(leftKey, _keyComparator);
			int pright = _collectionRefs.LookupSorted(rightKey, _keyComparator);
			if (pleft == pright)
			{
                if (pleft < 0)
                {
                    return;
                }
				this.FillInstancesOrMarkersToInvalidate((UbiCollectionReference)_collectionRefs[pleft], instancesOrMarkersToInvalidate);
				_collectionRefs.RemoveAt(pleft);
				return;
			}

			// Otherwise the span is halved at mid, which both halves share; once mid meets an end,
			// meaning two items or fewer, the ranges found for the two ends are dropped directly.
			// Example: items 0..9 recurse on 0..4 and 4..9.
			int mid = (left + right) / 2;
			if (mid == left || mid == right)
			{
				// The higher position is removed first so its removal does not shift the lower
				// one.
				if (pright >= 0)
				{
					this.FillInstancesOrMarkersToInvalidate((UbiCollectionReference)_collectionRefs[pright], instancesOrMarkersToInvalidate);
					_collectionRefs.RemoveAt(pright);
				}
				if (pleft >= 0)
				{
					this.FillInstancesOrMarkersToInvalidate((UbiCollectionReference)_collectionRefs[pleft], instancesOrMarkersToInvalidate);
					_collectionRefs.RemoveAt(pleft);
				}
				return;
			}

			// Each recursive call looks positions up again, so ranges removed by the left half
			// leave no stale index for the right half.
			ApplyVersionInfo(items, left, mid, instancesOrMarkersToInvalidate);
			ApplyVersionInfo(items, mid, right, instancesOrMarkersToInvalidate);
		}

		/// <summary>
		/// Copies every raw entry of the range, instance or marker, into the output list for the
		/// caller to invalidate.
		/// </summary>
		private void FillInstancesOrMarkersToInvalidate(UbiCollectionReference colRef, List<object> instancesOrMarkersToInvalidate)
		{
			var innerCol = colRef.GetCollection(false);
			foreach (var item in innerCol.GetRawEnumerable())
			{
				instancesOrMarkersToInvalidate.Add(item);
			}
		}
		/// <summary>
		/// Row count for a where clause: with no condition the class map's RowCount is used instead
		/// of a SELECT COUNT; the class map lock must be held.
		/// </summary>
		private Int32 QueryCount(SqlConnection cnx, UbiBaseObject.Factory factory,
						SbfSqlParametrizedStatement where)
		{
			_classMap.CheckLockIsAcquired();
			if (where == null || string.IsNullOrEmpty(where.Text))
			{
				return _classMap.RowCount;
			}
			else
			{
				return _classMap.Cache.GetSelectCount(cnx, factory, where);
			}
		}

		/// <summary>
		/// Registers each new range and returns the total entry count. The count is read before
		/// registering because merging sets InnerCollection of the merged ranges, including the new
		/// one, to null. Runs under the map lock and ends with the VerifySort ordering check.
		/// </summary>
		private Int32 AddCollections(List<UbiCollectionReference> collectionReferences, bool colRefResolved)
        {
            CheckLockIsAcquired();
            Int32 touchedInstancesCount = 0;

            foreach (UbiCollectionReference collectionReference in collectionReferences)
            {
                touchedInstancesCount += collectionReference.InnerCollection.Count;

                RegisterCollectionWithoutChecks(collectionReference, colRefResolved);
            }

            CheckCollectionRefs();

            return touchedInstancesCount;
        }

        /// <summary>
        /// Inserts a new range into the sorted list, reconciling it with the existing ranges that
        /// contain its low bound (posLow) and its high bound (posHigh): overlapping ones are merged
        /// into it, touching ones are kept, ones over MaxSegmentSize are truncated, and every range
        /// lying between them is removed because the new range covers their keys. Example: small
        /// A[10,20) and B[30,40) with new N[15,35): 15 is in A and 35 in B, both merge into N
        /// giving [10,40), B's slot is removed and the result takes A's slot.
        /// </summary>
        private void RegisterCollectionWithoutChecks(UbiCollectionReference colRef, bool colRefResolved)
        {
            CheckLockIsAcquired();
            UbiBaseObject.Factory factory = colRef.EltClassMap.Factory;
            RefsKey lowRefsKey = new RefsKey(_index, factory, colRef.LowBound);
            RefsKey highRefsKey = new RefsKey(_index, factory, colRef.HighBound);
            Int32 posLow = _collectionRefs.LookupSorted(lowRefsKey, _keyComparator);
            Int32 posHigh = _collectionRefs.LookupSorted(highRefsKey, _keyComparator);
            if (posLow >= 0)
            {
                UbiCollectionReference currentColRef = (UbiCollectionReference)_collectionRefs[posLow];

                // Both bounds fall inside one existing range: marker results are dropped since
                // that range already covers them, while resolved results are merged into its slot.
                if (posLow == posHigh)
                {
                    if (!colRefResolved)
                    {
                        return;
                    }
                    _collectionRefs[posLow] = MergeCollections(currentColRef, colRef, colRefResolved);
                    return;
                }

                if (highRefsKey.CompareTo(new RefsKey(_index, 
                        factory, currentColRef.HighBound)) == 0)
                {
                    if (colRefResolved)
                    {
                        // Optimization of the basic case where currentColRef is contained in colRef
                        // and has not had time to be modified since it's creation
                        _collectionRefs[posLow] = MergeCollections(
                                                        currentColRef, colRef, true);
                    }
                    return;
                }

                UbiCollection currentCol = currentColRef.GetCollection(false);
                // The range holding the new low bound is larger than MaxSegmentSize and starts
                // elsewhere: it is cut back to end at the new low bound and kept in front of the
                // new range instead of being merged, which keeps merged ranges from growing past
                // that size.
                if (_index.CompareKeys(currentColRef.LowBound, colRef.LowBound) != 0
                    && currentCol != null && currentCol.Count > SbfCacheConfigContainer.MaxSegmentSize)
                {
                    if (currentColRef.HighBound != colRef.LowBound)
                        _collectionRefs[posLow] = TruncateCollection(currentColRef, colRef.LowBound, false);
                    posLow++;
                }
                else if (_index.CompareKeys(currentColRef.HighBound, colRef.LowBound) == 0)
                {
                    if (_index.CompareKeys(currentColRef.LowBound, currentColRef.HighBound) == 0)
                        colRef = MergeCollections(currentColRef, colRef, colRefResolved);
                    else
                        posLow++;
                }
                else
                {
                    // Overlap: the existing range is merged in, extending the new range down to
                    // the existing low bound.
                    colRef = MergeCollections(currentColRef, colRef, colRefResolved);
                }
            }
            else
            {
                // No range holds the low bound: LookupSorted's negative result -(insertion point +
                // 1) is decoded into the slot where the new range begins.
                posLow = -(posLow + 1);
            }

            if (posHigh >= 0)
            {
                UbiCollectionReference currentColRef = (UbiCollectionReference)
                                                        _collectionRefs[posHigh];

                UbiCollection currentCol = currentColRef.GetCollection(false);
                // Mirror of the low side: a large range holding the new high bound is cut to start
                // at that bound and kept after the new range, a range starting exactly at the new
                // high bound is kept, and anything else is merged.
                if (_index.CompareKeys(currentColRef.HighBound, colRef.HighBound) != 0
                    && currentCol != null && currentCol.Count > SbfCacheConfigContainer.MaxSegmentSize)
                {
                    _collectionRefs[posHigh] = TruncateCollection(currentColRef, colRef.HighBound, true);
                    posHigh--;
                }
                else if (_index.CompareKeys(currentColRef.LowBound, colRef.HighBound) == 0)
                {
                    posHigh--;
                }
                else
                {
                    colRef = MergeCollections(currentColRef, colRef, colRefResolved);
                }
            }
            else
            {
                // No range holds the high bound: the slot just before the insertion point is used.
                // Example: insertion point 3, returned as -4, gives posHigh 2.
                posHigh = -(posHigh + 1) - 1;
            }

            // When posLow <= posHigh, slots posLow..posHigh are replaced by the single new range,
            // removing from the top down; otherwise no slot is covered and the new range is
            // inserted at posLow.
            if (posLow <= posHigh)
            {
                for (; posLow < posHigh; posHigh--)
                {
                    _collectionRefs.RemoveAt(posHigh);
                }
                _collectionRefs[posLow] = colRef;
            }
            else
            {
                _collectionRefs.Insert(posLow, colRef);
            }
        }

        /// <summary>
        /// Splits off the part of a range's collection on one side of bound: high keeps the entries
        /// from bound upward with bounds [bound, old high), otherwise the entries below bound with
        /// [old low, bound). An absent bound key is decoded to its insertion point. Example: keys
        /// 1..10 and bound 5 with high false keep 1..4 as [old low, 5).
        /// </summary>
        private UbiCollectionReference TruncateCollection(UbiCollectionReference oldColRef, object[] bound, bool high)
        {
            UbiCollection oldCol = oldColRef.GetCollection(false);

            int insertionPoint = oldCol.LookupKey(_classMap.Cache.ContextWithNullScope, bound);
            if (insertionPoint < 0)
            {
                insertionPoint = -(insertionPoint + 1);
            }

            UbiCollection newCol;
            if (high)
            {
                newCol = oldCol.ExtractRange(insertionPoint, oldCol.Count - insertionPoint);
                return new UbiCollectionReference(_classMap.Cache, newCol, _index, bound, oldColRef.HighBound);
            }
            UbiCollection restCol = oldCol.ExtractRange(0, insertionPoint);
            return new UbiCollectionReference(_classMap.Cache, restCol, _index, oldColRef.LowBound, bound);
        }

        /// <summary>
        /// Runs only when VerifySort is on: throws if a range's low bound is above its high bound,
        /// or if a range starts before the previous range's high bound; touching ranges pass
        /// because equal keys compare as 0.
        /// </summary>
        private void CheckCollectionRefs()
        {
            if (!SbfCacheConfigContainer.VerifySort)
            {
                return;
            }

            RefsKey lastRefsKey = null;
            for (int i = 0; i < _collectionRefs.Count; i++)
            {
                UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[i];
                if (_index.CompareKeys(colRef.LowBound, colRef.HighBound) > 0)
                {
                    throw new UbiException("colRef bounds out of order: index=" + _index.FullName
                                + ", i=" + i);
                }

                RefsKey refsKey = new RefsKey(_index, colRef.EltClassMap.Factory, colRef.LowBound);
                if (lastRefsKey != null && lastRefsKey.CompareTo(refsKey) >  0)
                {
                    throw new UbiException("colRefs entries out of order: index=" + _index.FullName
                                + ", i=" + i);
                }

                lastRefsKey = new RefsKey(_index, colRef.EltClassMap.Factory, colRef.HighBound);
            }
        }

        /// <summary>
        /// Combines two ranges of the same class map into a new range from the lower of the low
        /// bounds to the higher of the high bounds. If either collection is no longer available,
        /// the other range is returned unchanged. Both sources get a null InnerCollection, so their
        /// entries live on only in the merged range.
        /// </summary>
        private UbiCollectionReference MergeCollections(UbiCollectionReference colRef1, 
                        UbiCollectionReference colRef2, bool colRef2Resolved)
        {
            UbiCore.Assert(colRef1.EltClassMap == colRef2.EltClassMap);
            UbiCollection col1 = colRef1.GetCollection(false);
            UbiCollection col2 = colRef2.GetCollection(false);
            if (col1 == null)
            {
                return colRef2;
            }
            if (col2 == null)
            {
                return colRef1;
            }
            UbiCollection mergedCol;
            // CompactMerge is called on col1 when colRef2 came from an instance query and on col2
            // otherwise, so which collection acts as the receiver depends on that flag.
            if (colRef2Resolved)
            {
                mergedCol = col1.CompactMerge(this.ClassMap.Cache.ContextWithNullScope, col2);
            }
            else
            {
                mergedCol = col2.CompactMerge(this.ClassMap.Cache.ContextWithNullScope, col1);
            }
            object[] lowBound;
            if (_index.CompareKeys(colRef1.LowBound, colRef2.LowBound) <= 0)
            {
                lowBound = colRef1.LowBound;
            }
            else
            {
                lowBound = colRef2.LowBound;
            }

            object[] highBound;
            if (_index.CompareKeys(colRef1.HighBound, colRef2.HighBound) >= 0)
            {
                highBound = colRef1.HighBound;
            }
            else
            {
                highBound = colRef2.HighBound;
            }

            colRef1.InnerCollection = null;
            colRef2.InnerCollection = null;
            UbiCollectionReference mergedColRef = 
                        new UbiCollectionReference(_classMap.Cache, mergedCol, 
                            _index, lowBound, highBound);
            if (SbfCacheConfigContainer.TraceIndexMap)
            {
                UbiLog.Debug("Merge(" + _classMap.Factory.Name + ") : " 
                        + GetTraceMerge(colRef1, col1.Count) + " + "
                        + GetTraceMerge(colRef2, col2.Count) + " = "
                        + GetTraceMerge(mergedColRef, mergedColRef.InnerCollection.Count));
            }

            return mergedColRef;
        }

        /// <summary>
        /// Formats a range for the merge trace as (count) [low, high[, the half-open notation
        /// matching the range rule.
        /// </summary>
        private string GetTraceMerge(UbiCollectionReference colRef, Int32 count)
        {
            string s = "(" + count + ") ["
                    + BoundToString(colRef.LowBound) + ", "
                    + BoundToString(colRef.HighBound) + "[";
            return s;
        }

        /// <summary>
        /// Widens the SQL operator for predictive queries so the boundary key is also fetched:
        /// GreaterThan becomes GreaterOrEqual, LessThan becomes LessOrEqual, and Equal becomes
        /// GreaterOrEqual when the database sorts, so rows past the key come back in the same
        /// query.
        /// </summary>
        private Int32 LoosenOp(Int32 op)
        {
            switch(op)
            {
                case UbiOperator.Equal:
                    return UseDbSort()
                        ? UbiBaseObject.PositionEnum.GreaterOrEqual : op;
                case UbiOperator.GreaterThan:
                    return UbiBaseObject.PositionEnum.GreaterOrEqual;
                case UbiOperator.LessThan:
                    return UbiBaseObject.PositionEnum.LessOrEqual;
                default:
                    return op;
            }
        }

        /// <returns>
        /// the count of objects returned
        /// </returns>
        private Int32 QueryValues(SbfQueryContext query, object[] firstKey, object[] lastKey, 
                Int32 op, bool disablePredictiveFeature)
        {
            // Markers are requested only for full-instance queries that do not refuse them and
            // when CanReturnMarkers allows; the main overload then adjusts limit and operator
            // since fixCount is false.
            bool returnMarkers;
            if (query.PropertiesToQuery == null && !query.DontUseMarkers)
            {
                returnMarkers = CanReturnMarkers();
            }
            else
            {
                returnMarkers = false;
            }
            return QueryValues(query, firstKey, lastKey, op, disablePredictiveFeature, false, returnMarkers);
        }

        /// <summary>
        /// Runs one database query for a lookup and merges its rows into the ranges, returning the
        /// number of entries added, or 0 when nothing usable came back. With fixCount false it may
        /// change limit and operator; with true it sends the caller's unchanged.
        /// </summary>
        private Int32 QueryValues(SbfQueryContext query, object[] firstKey, object[] lastKey, 
                                    Int32 op, bool disablePredictiveFeature, bool fixCount, bool returnMarkers)
        {
            if (SbfCacheConfigContainer.VerifySynchronization)
            {
                _classMap.CheckLockIsAcquired();
                _classMap.Cache.CheckLockIsNotAcquired();
            }
            query.SetUseDistributedCache(this._classMap.Cache.UseDistributedCache);
            MonitorService statisticsQuery = null;
            if (SbfCacheConfigContainer.MonitorCacheRequestsExtended && returnMarkers)
            {
                statisticsQuery = SbfCacheMonitorService.Instance.StartMonitorSection();
            }
            try
            {
                // With a distributed cache, pending remote patches are applied first and the read
                // uses a snapshot connection.
                if (this.ClassMap.Cache.UseDistributedCache)
                {
                    this._classMap.PatchFromDistributedCacheIfNeededEvenWhenLocked(true);
                }
                int maxCount = query.MaxResultCount;
                SbfSqlDialect dialect = GetSqlDialect();
                // fixedFirstKey is the key actually sent in the SQL predicate; when FixedValues
                // returns the very same array as lastKey, Equal and the strict operators first
                // count the rows with exactly that key.
                object[] fixedFirstKey = _index.FixedValues(lastKey);
                Int32 op2 = op;
                List<UbiCollectionReference> listOfsUbiCollectionReferences;
                using (SqlConnection cnx = _classMap.Cache.AllocDbConnection())
                {
                    if (this.ClassMap.Cache.UseDistributedCache)
                    {
                        cnx.OpenSnapShotForReading();
                    }
                    if (!fixCount)
                    {
                        if (op == UbiBaseObject.PositionEnum.Equal
                            || op == UbiBaseObject.PositionEnum.GreaterThan
                            || op == UbiBaseObject.PositionEnum.LessThan)
                        {
                            if (fixedFirstKey == lastKey)
                            {
                                var marker = UbiIndex.GetSqlPositionPredicate(_classMap.Cache, null,
                                    _index.Properties, dialect, lastKey, UbiBaseObject.PositionEnum.Equal);
                                // The count of rows with that key becomes the limit, raised by
                                // one. Example: 7 rows with the key give a limit of 8.
                                maxCount = QueryCount(cnx, query.MainFactory, marker);
                                maxCount++;   
                                // at least one object for subsequent Lookups
                            }
                        }
                        // A negative limit means unlimited and is replaced by half of
                        // UbiInteger.MaxValue.
                        if (maxCount < 0)
                        {
                            maxCount = UbiInteger.MaxValue / 2;
                        }
                        // Partial-property queries never prefetch; otherwise the limit is raised
                        // to at least QueryChunkSize and the operator loosened, so one query fills
                        // more of the cache than the caller asked for.
                        if (query.PropertiesToQuery != null)
                        {
                            disablePredictiveFeature = true;
                        }
                        if (!disablePredictiveFeature)
                        {
                            maxCount = Math.Max(maxCount, SbfCacheConfigContainer.QueryChunkSize);
                        }

                        query = query.SetMaxResultCount(maxCount);

                        if (disablePredictiveFeature)
                        {
                            op2 = op;
                        }
                        else
                        {
                            op2 = LoosenOp(op);
                        }
                    }

                    if (returnMarkers)
                    {
                        query = query.SetPropertiesToQuery(_markerBuilder.PropertiesToQueryForMarkers);
                    }

                    query = query.SetSqlWhereClause(UbiIndex.GetSqlPositionPredicate(_classMap.Cache, null,
                        _index.Properties, dialect, fixedFirstKey, op2));

                    // Sort direction follows the caller's original operator, not the loosened one:
                    // ascending for Equal and the greater-than operators, descending for the
                    // less-than operators.
                    bool ascendingOrder = op == UbiBaseObject.PositionEnum.GreaterOrEqual
                        || op == UbiBaseObject.PositionEnum.GreaterThan
                        || op == UbiBaseObject.PositionEnum.Equal;

                    query = query.SetSqlOrderByClause(
                           _index.GetSqlColumnNames(dialect, ascendingOrder ? "ASC" : "DESC"));

                    string sqlQueryString = SbfSqlBuilder.SqlGetQueryString(query);
                    // The query runs with only the class map lock held; the map's own lock is
                    // taken just for AddCollections after the connection is released, so lookups
                    // that need only _syncRoot can go on during the query.
                    listOfsUbiCollectionReferences = QueryValuesFromDatabase(cnx, query, sqlQueryString,
                                                                                op2, firstKey, lastKey, returnMarkers);
                    // No usable rows: returns 0 without touching the ranges; the finally block
                    // still closes the monitor section.
                    if (listOfsUbiCollectionReferences.Count == 0)
                    {
                        return 0;
                    }
                }
                using (new SbfLocker(_syncRoot))
                {
                    // Instance results register as resolved and marker results as unresolved,
                    // which decides how MergeCollections orders the merge.
                    return AddCollections(listOfsUbiCollectionReferences, !returnMarkers);
                }
            }
            finally
            {
                // Statistics are booked under the original index's name when there is one, else
                // under this index's name, and also under the database-resolution counter.
                if (SbfCacheConfigContainer.MonitorCacheRequestsExtended && returnMarkers)
                {
                    if (this.OriginalIndex != null)
                    {
                        SbfCacheMonitorService.Instance.EndMonitorSection(statisticsQuery, this.OriginalIndex.StatisticsItemNameDb, 1);
                    }
                    else
                    {
                        SbfCacheMonitorService.Instance.EndMonitorSection(statisticsQuery, this.Index.StatisticsItemNameDb, 1);
                    }
                    SbfCacheMonitorService.Instance.EndMonitorSection(statisticsQuery, SbfCacheMonitorService.Instance.IndexDbResolution, 1);
                }
            }
        }

        /// <summary>
        /// Pads a prefix key with trailing nulls to the full index length; a full key is returned
        /// as the same array. SyncLookupCached relies on this: firstKey != lastKey by reference
        /// marks a prefix lookup. Example: index (A,B) and values [5] give firstKey [5,null] and
        /// lastKey [5].
        /// </summary>
        private object[] GetFirstKey(object[] values)
        {
            int n = _index.Properties.Length;
            if (values.Length == n)
            {
                return values;
            }
            object[] firstValues = new object[n];
            System.Array.Copy(values, 0, firstValues, 0, values.Length);
            return firstValues;
        }

        /// <summary>
        /// The upper search key is the caller's array unchanged, so for a full key it is the very
        /// array GetFirstKey returns.
        /// </summary>
        private static object[] GetLastKey(object[] values)
        {
            return values;
        }

        /// <summary>
        /// True when the preceding range belongs to the same factory and ends at the searched key,
        /// so a lookup running off the start of a range may carry on in it.
        /// </summary>
        private bool MatchesPrevious(UbiBaseObject.Factory factory, Int32 i, object[] values)
        {
            if (i <= 0)
            {
                return false;
            }
            UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[i - 1];
            if (colRef.EltClassMap.Factory != factory)
            {
                return false;
            }
            return _index.ComparePartialKeys(values, colRef.HighBound) == 0;
        }
        
        /// <summary>
        /// True when the following range belongs to the same factory and starts at the searched
        /// key, so a lookup running off the end of a range may carry on in it.
        /// </summary>
        private bool MatchesNext(UbiBaseObject.Factory factory, Int32 i, object[] values)
        {
            if (i >= _collectionRefs.Count - 1)
            {
                return false;
            }
            UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[i + 1];
            if (colRef.EltClassMap.Factory != factory)
            {
                return false;
            }
            return _index.ComparePartialKeys(values, colRef.LowBound) == 0;
        }

        /// <summary>
        /// Position of firstKey in the collection, or its insertion point when it is absent.
        /// </summary>
        private Int32 LookupFirstKey(UbiCollection col, object[] firstKey)
        {
            Int32 i = col.LookupKey(_classMap.Cache.ContextWithNullScope, firstKey);
            if (i < 0)
            {
                return - (i + 1);
            }
            return i;
        }

        /// <summary>
        /// Forgets all ranges and pending patches; setting _nextPatchObjectTick equal to
        /// _transactionTick marks nothing as pending, so ApplyPatchObjects returns at once. The
        /// cache lock must not be held by the caller.
        /// </summary>
        internal void Invalidate()
        {
            _classMap.Cache.CheckLockIsNotAcquired();
            using (new SbfLocker(_syncRoot))
            {
                _collectionRefs.Clear();
                _patchObjects.Clear();
                _nbPatchDeletedObjects = 0;
                _nextPatchObjectTick = _transactionTick;
            }
        }

        /// <summary>
        /// When more patches are queued than PatchQueueLimit, the whole map is dropped instead of
        /// being patched.
        /// </summary>
        internal void InvalidateIfNeeded()
        {
            using (new SbfLocker(_syncRoot))
            {
                if (_patchObjects.Count > SbfCacheConfigContainer.PatchQueueLimit)
                {
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Propagate a history event
        /// </summary>
        internal void SetNewOrDeletedObjects(IEnumerable newOrDeletedObjects, Int32 nbDeletedObjects)
        {
            // Queues the entries for ApplyPatchObjects and records the class map's current tick as
            // the batch tick; they are applied lazily at the next cached lookup, and deleted
            // counts add up until then.
            using (new SbfLocker(_syncRoot))
            {
                _nextPatchObjectTick = _classMap.TransactionTick;
                _patchObjects.FillFrom(newOrDeletedObjects);
                _nbPatchDeletedObjects += nbDeletedObjects;
            }
        }

        /// <summary>
        /// For each modified object, finds the range containing the resident instance's current key
        /// and removes that instance from the range's collection if it is there.
        /// </summary>
        internal void PropagateModifiedIndex(List<UbiBaseObject> list)
        {
            using (new SbfLocker(this._syncRoot))
            {
                foreach (UbiBaseObject obj in list)
                {
                    UbiBaseObject objInCache = obj.VelnefenContext.CurrentInCache; // On travaille avec la version résidente
                    object[] objKey = _index.GetObjectKeyValues(_classMap.Cache.ContextWithNullScope, objInCache);
                    RefsKey key = new RefsKey(_index, this._classMap.Factory, objKey);
                    int pos = _collectionRefs.LookupSorted(key, _keyComparator);
                    if (pos >= 0)
                    {
                        UbiCollectionReference currentColRef = (UbiCollectionReference)_collectionRefs[pos];
                        currentColRef.InnerCollection.TryRemoveObject(_classMap.Cache.ContextWithNullScope,
                                                                       objInCache);
                    }
                }                
            }

        }

        /// <summary>
        /// Applies queued new, changed or deleted entries to the ranges containing their keys, in
        /// one merge-like pass over the sorted queue and the sorted ranges; the map lock must
        /// already be held. Nothing is done when the batch tick was already reached or the queue is
        /// empty.
        /// </summary>
        private void ApplyPatchObjects()
        {
            CheckLockIsAcquired();
            if (_transactionTick == _nextPatchObjectTick)
            {
                // already patched
                return;
            }

            bool crash = false;
            using (new SbfLocker(_syncRoot))
            {
                if (_transactionTick == _nextPatchObjectTick)
                {
                    // already patched
                    return;
                }

                // With no cached ranges there is nothing to patch, so the queue is simply
                // discarded.
                if (_collectionRefs.Count == 0)
                {
                    _patchObjects.Clear();
                    _nbPatchDeletedObjects = 0;
                    return;
                }

                if (_patchObjects.Count == 0)
                {
                    return;
                }

                using (SbfContext context = SbfContext.FromScope(null))
                {
                    UbiHashtable modifiedColReferences = new UbiHashtable();
                    Int32 posColRef = 0;
                    UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[posColRef];
                    // Sorting the queue puts it in range order, so the current range position only
                    // ever moves forward.
                    _patchObjects.SortAgain(context);
                    foreach (object TraceObject in _patchObjects)
                    {

                        // Get the real instance keys
                        object[] objKey;
                        UbiBaseObject obj = TraceObject as UbiBaseObject;
                        if (obj != null)
                        {
                            long objtransactiontick1 = obj.VelnefenContext.TransactionTick;
                            // Instances whose tick is not above _transactionTick are already
                            // reflected in the ranges and are skipped.
                            if (objtransactiontick1 <= _transactionTick)
                            {
                                continue;
                            }
                            objKey = _index.VelnefenGetObjectKeyValues(null, obj);
                        }
                        else
                        {
                            objKey = ((SbfMarker)TraceObject).Values;
                        }
                        RefsKey objectRefKey = new RefsKey(_index, _classMap.Factory, objKey);

                        // Locate right colref for this instance
                        Int32 compare = objectRefKey.CompareTo(colRef);
                        // Moves to the first range the key does not lie after; past the last range
                        // compare stays positive and the entry is ignored.
                        while (compare > 0)
                        {
                            posColRef++;
                            if (posColRef >= _collectionRefs.Count)
                            {
                                break;
                            }
                            colRef = (UbiCollectionReference)_collectionRefs[posColRef];
                            compare = objectRefKey.CompareTo(colRef);
                        }

                        // Patch object in colRef and mark it as modified    
                        if (compare == 0 && colRef.EltTransactionTick != _classMap.TransactionTick
                            && !colRef.IsDead)
                        {
                            // Only an entry inside a live range is patched, and not when the range
                            // is already stamped with the class map's current tick; each touched
                            // range is recorded once so it can be stamped afterwards.
                            if (!modifiedColReferences.ContainsKey(colRef))
                            {
                                modifiedColReferences[colRef] = colRef;
                            }
                            // Markers count as deletions, and since the state is tested first, obj
                            // is never dereferenced for them. Instances that are deleted by state
                            // or flag, or dead for the class map, are removed; the rest are added
                            // or replaced.
                            UbiBaseObject.StateEnum state = obj == null ? UbiBaseObject.StateEnum.Deleted :
                                    obj.VelnefenContext.TransactionState;
                            if (state == UbiBaseObject.StateEnum.Deleted 
                                || obj.ECommerceIsDeleted  // it seems that those objects are NOT detected as deleted
                                || _classMap.IsDead(obj))
                            {
                                colRef.InnerCollection.TryRemoveObject(context, TraceObject);
                            }
                            else
                            {
                                colRef.InnerCollection.AddOrReplaceObject(context, obj); 
                                int idx = colRef.InnerCollection.AddOrReplaceObject(context, obj);
                                // Debug check enabled by a DebugAction flag: the first time a
                                // patched range is found out of order, the map is dumped to a file
                                // and an error listing the patch queue is logged; crash limits
                                // this to one report per call.
                                if ((SbfCacheConfigContainer.DebugAction & SbfCacheConfigContainer.DebugActionEnum.CheckColRefOnPatchObject) != 0
                                    && !crash && !CheckCollectionRefOrder(colRef))
                                {
                                    crash = true;
                                    string TraceFileName = DumpToFile();
                                    string msg = "Wrong sort order after patching " + obj.VelnefenContext.PrimaryKey?.ToString() 
                                        + " on colRef(low=" + BoundToString(colRef.LowBound)
                                        + ", high=" + BoundToString(colRef.HighBound)
                                        + "), p = " + compare + ", idx = " + idx + ", dumpfile = " + TraceFileName;
                                    msg += ", patchList = ";
                                    foreach (UbiBaseObject x in _patchObjects)
                                    {
                                        msg += "(" + this.GetIdForInstance(x) + "),";
                                    }
                                    UbiLog.Error("DEBUG_SBF", msg);
                                }

                            }

                        }
                    }

                    // Touched ranges get the batch tick, then the queue is emptied and
                    // _transactionTick moves up to the batch tick, so the same batch is not
                    // applied twice.
                    foreach (DictionaryEntry entry in modifiedColReferences)
                    {
                        colRef = (UbiCollectionReference)entry.Key;
                        colRef.EltTransactionTick = _nextPatchObjectTick;
                    }

                    _patchObjects.Clear();
                    _nbPatchDeletedObjects = 0;
                    _transactionTick = _nextPatchObjectTick;

                }
            }
        }


        /// <summary>
        /// Returns false after logging when CheckSorted throws on the range's collection; a range
        /// without a collection only logs a warning and counts as ordered.
        /// </summary>
        public static bool CheckCollectionRefOrder(UbiCollectionReference colRef)
        {
            UbiCollection innerCol = colRef.InnerCollection;

            if (innerCol == null)
            {
                UbiLog.Warning("DEBUG_SBF", "Null colref");
                return true;
            }

            try
            {
                using (SbfContext context = SbfContext.FromScope(null))
                {
                    innerCol.CheckSorted(context);
                }
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                UbiLog.Error("DEBUG_SBF", UbiException.GetFullMessage(e));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bien que les données de cache soient les données en cours du thread actif,
        /// elles ne doivent pas, pour cela, être invalidées. En effet, si on veut préserver
        /// l'isolation des transactions, il faut conserver dans un cache les valeurs initiales
        /// pour des transactions n'ayant pas accès aux modifications en cours.
        /// De ce fait, la requête doit toujours avoir lieu pour mettre à jour les données
        /// de la transaction.
        /// </summary>
        private CacheResult SyncLookupCached(UbiBaseObject.Factory factory, Int32 op, object[] firstKey, object[] lastKey)
        {
            // Finds the range holding lastKey; with none the result is unresolved and the caller
            // must query. The loop may step to the previous or next range through MatchesPrevious
            // and MatchesNext, and throws if it ever comes back to the starting range.
            RefsKey refsKey = new RefsKey(_index, factory, lastKey);
            Int32 idx = _collectionRefs.LookupSorted(refsKey, _keyComparator);
            if (idx < 0)
            {
                return new CacheResult(false);
            }
            else
            {
                Int32 baseIdx = idx;
                do
                {
                    UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[idx];
                    // A range whose collection is gone is removed and the lookup reported
                    // unresolved.
                    UbiCollection col = colRef.GetCollection(true);
                    if (col == null)
                    {
                        _collectionRefs.RemoveAt(idx);
                        return new CacheResult(false);
                    }
                    Int32 i = col.LookupKey(this._classMap.Cache.ContextWithNullScope, lastKey);
                    // Exact key found; the assertion requires a full key here. The slice follows
                    // the operator: Equal [i,i], LessOrEqual [0,i], GreaterOrEqual [i,end], and
                    // the strict operators leave out position i.
                    if (i >= 0)
                    {
                        UbiCore.Assert(firstKey == lastKey);
                        switch (op)
                        {
                            case UbiOperator.Equal:
                                return new CacheResult(colRef, col, i, i, true); // the index is not necessarily unique
                            case UbiOperator.LessOrEqual:
                                return new CacheResult(colRef, col, 0, i, true);
                            case UbiOperator.GreaterOrEqual:
                                return new CacheResult(colRef, col, i, col.Count - 1, true);
                            case UbiOperator.LessThan:
                                // At the first element nothing smaller lies in this range: a range
                                // starting at the index bottom proves there is none, a touching
                                // previous range continues the search, and otherwise the database
                                // must be asked.
                                if (i > 0)
                                {
                                    return new CacheResult(colRef, col, 0, i - 1, true);
                                }
                                else
                                {
                                    if (_index.ComparePartialKeys(colRef.LowBound, _lowestValues) == 0)
                                    {
                                        return new CacheResult(true);
                                    }
                                    else if (MatchesPrevious(factory, idx, lastKey))
                                    {
                                        idx--;
                                    }
                                    else
                                    {
                                        return new CacheResult(colRef, col, 0, 0, false);
                                    }
                                }
                                break;
                            case UbiOperator.GreaterThan:
                                // At the last element: a range open to the top proves there is
                                // none, a touching next range continues the search, and otherwise
                                // the result is unresolved.
                                if (i < col.Count - 1)
                                {
                                    return new CacheResult(colRef, col, i + 1, col.Count - 1, true);
                                }
                                else if (colRef.HighBound == _highestValues)
                                {
                                    return new CacheResult(true);
                                }
                                else if (MatchesNext(factory, idx, lastKey))
                                {
                                    idx++;
                                }
                                else
                                {
                                    return new CacheResult(colRef, col, col.Count - 1, col.Count - 1, false);
                                }
                                break;
                            default:
                                throw new UbiException("bad operator " + op);
                        }
                    }
                    else
                    {
                        // Key absent: j is the insertion point, the position of the first element
                        // above the key.
                        Int32 j = -(i + 1);
                        switch (op)
                        {
                            case UbiOperator.Equal:
                                {
                                    // Prefix Equal lookup, recognised by firstKey being a padded
                                    // copy rather than the same array as lastKey.
                                    if (firstKey != lastKey)
                                    {
                                        UbiCore.Assert(_index.CompareKeys(lastKey, colRef.HighBound) <= 0);
                                        // The prefix starts below this range, so the match may
                                        // span several ranges; it is answered from cache only when
                                        // the ranges from the one holding firstKey up to this one
                                        // touch each other without gaps.
                                        if (_index.CompareKeys(firstKey, colRef.LowBound) < 0)
                                        {
                                            // search the collections of lower values until firstKey is found
                                            Int32 firstKeyIdx = _collectionRefs.LookupSorted(new RefsKey(_index, factory, firstKey), _keyComparator);
                                            if (firstKeyIdx < 0)
                                            {
                                                return new CacheResult(false);
                                            }

                                            // if all the colRef are not contiguous => return false => a query will be launched
                                            UbiCollectionReference tempColRef = (UbiCollectionReference)_collectionRefs[firstKeyIdx];
                                            for (Int32 idx1 = firstKeyIdx + 1; idx1 <= idx; idx1++)
                                            {
                                                UbiCollectionReference nextColRef = (UbiCollectionReference)_collectionRefs[idx1];
                                                if (_index.CompareKeys(nextColRef.LowBound, tempColRef.HighBound) != 0)
                                                {
                                                    return new CacheResult(false);
                                                }
                                                tempColRef = nextColRef;
                                            }

                                            // The contiguous ranges are concatenated into one
                                            // temporary collection so a single index pair can
                                            // describe the whole match.
                                            ArrayList colList = new ArrayList();
                                            UbiCollection firstCol = null, lastCol = null;
                                            Int32 total = 0;
                                            for (Int32 idx1 = firstKeyIdx; idx1 <= idx; idx1++)
                                            {
                                                UbiCollection col1 = ((UbiCollectionReference)
                                                                        _collectionRefs[idx1]).GetCollection(true);
                                                if (firstCol == null)
                                                {
                                                    firstCol = col1;
                                                }
                                                lastCol = col1;
                                                total += col1.Count;
                                                colList.Add(col1);
                                            }

                                            object[] objectList = new object[total];
                                            Int32 globalPos = 0;
                                            foreach (UbiCollection col1 in colList)
                                            {
                                                col1.CopyTo(objectList, globalPos, true);
                                                globalPos += col1.Count;
                                            }

                                            UbiCollection bigCol = new UbiCollection(lastCol.ElementDomain,
                                                objectList, lastCol.SortExpressions, lastCol.SortBits,
                                                lastCol.RestrictingValues, lastCol.IsReadOnly);

                                            // j becomes the last position at or below lastKey: -1,
                                            // insertion point 0, means nothing matches; an
                                            // insertion point past the end is clamped to the last
                                            // element; otherwise it steps back one. Example: total
                                            // 12 and insertion point 5 give j = 4.
                                            j = bigCol.LookupKey(this._classMap.Cache.ContextWithNullScope, lastKey);
                                            if (j < 0)
                                            {
                                                if (j == -1)
                                                {
                                                    return new CacheResult(true);
                                                }
                                                else
                                                {
                                                    j = -(j + 1);
                                                    if (j > total - 1)
                                                    {
                                                        j = total - 1;
                                                    }
                                                    else
                                                    {
                                                        j--;
                                                    }
                                                }
                                            }
                                            // firstCol is the first part of bigCol, so the
                                            // position found in it is also a position in bigCol;
                                            // the result takes its bounds from the first and last
                                            // ranges used.
                                            int firstKeyPos = LookupFirstKey(firstCol, firstKey);
                                            return new CacheResult(bigCol, firstKeyPos, j, true, ((UbiCollectionReference)_collectionRefs[firstKeyIdx]).LowBound,
                                                                    ((UbiCollectionReference)_collectionRefs[idx]).HighBound);
                                        }

                                        // Prefix inside this range: entries from firstKey's
                                        // position up to just before j; an empty slice falls
                                        // through to a resolved answer with no match.
                                        Int32 i0 = LookupFirstKey(col, firstKey);
                                        if (i0 < j)
                                        {
                                            return new CacheResult(colRef, col, i0, j - 1, true);
                                        }
                                    }
                                }
                                // A full Equal key missing from the range that covers it has no
                                // row, so the cache answers with no match.
                                return new CacheResult(true);

                            case UbiOperator.LessOrEqual:
                            case UbiOperator.LessThan:
                                {
                                    // A prefix with LessOrEqual returns everything below j; with
                                    // LessThan, j moves back to firstKey's position, leaving out
                                    // all entries that share the prefix.
                                    if (firstKey != lastKey)
                                    {
                                        Int32 i0 = LookupFirstKey(col, firstKey);
                                        if (i0 < j)
                                        {
                                            if (op == UbiBaseObject.PositionEnum.LessOrEqual)
                                            {
                                                return new CacheResult(colRef, col, 0, j - 1, true);
                                            }
                                            j = i0;
                                        }
                                    }
                                    // Same edge handling as the found case, except that an empty
                                    // range is reported unresolved with no collection.
                                    if (j > 0)
                                    {
                                        return new CacheResult(colRef, col, 0, j - 1, true);
                                    }
                                    else if (_index.ComparePartialKeys(colRef.LowBound, _lowestValues) == 0)
                                    {
                                        return new CacheResult(true);
                                    }
                                    else if (MatchesPrevious(factory, idx, lastKey))
                                    {
                                        idx--;
                                    }
                                    else
                                    {
                                        if (col.Count == 0)
                                        {
                                            // empty colref
                                            return new CacheResult(false);
                                        }
                                        return new CacheResult(colRef, col, 0, 0, false);
                                    }
                                }
                                break;

                            case UbiOperator.GreaterOrEqual:
                            case UbiOperator.GreaterThan:
                                {
                                    // A prefix with GreaterOrEqual starts at firstKey's position;
                                    // other cases start at j, and running off the end follows the
                                    // found-case rules.
                                    if (firstKey != lastKey && op == UbiBaseObject.PositionEnum.GreaterOrEqual)
                                    {
                                        Int32 i0 = LookupFirstKey(col, firstKey);
                                        if (i0 < j)
                                        {
                                            return new CacheResult(colRef, col, i0, col.Count - 1, true);
                                        }
                                    }
                                    if (j < col.Count)
                                    {
                                        return new CacheResult(colRef, col, j, col.Count - 1, true);
                                    }
                                    else if (colRef.HighBound == _highestValues)
                                    {
                                        return new CacheResult(true);
                                    }
                                    else if (MatchesNext(factory, idx, lastKey))
                                    {
                                        idx++;
                                    }
                                    else
                                    {
                                        if (col.Count == 0)
                                        {
                                            // empty colref
                                            return new CacheResult(false);
                                        }
                                        return new CacheResult(colRef, col, col.Count - 1, col.Count - 1, false);
                                    }
                                }
                                break;
                            default:
                                throw new UbiException("bad operator " + op);
                        }
                    }
                } while (idx != baseIdx);
                // Reached only when stepping between neighbouring ranges comes back to the
                // starting range.
                throw UbiCore.InternalError("infinite loop in index map lookup: index=" + _index
                                            + ", firstKey=" + UbiArray.Format(firstKey)
                                            + ", lastKey=" + UbiArray.Format(lastKey)
                                            + " i0=" + baseIdx);
            }
        }

        /// <summary>
        /// This method fixes some values according to the operator being used.
        /// For example, if you are looking for objects lesser or equal than the highest
        /// object contained into an index (lesser or equal than a list of null
        /// values in fact), then it returns a list of empty arrays which stands
        /// for the supremum of the index.
        /// It also trims the trailing characters of the string values of the key.
        /// </summary>
        /// <param name="op">Op is among PositionEnum.Equal, PositionEnum.GreaterOrEqual,
        /// PositionEnum.GreaterThan, PositionEnum.LessOrEqual and PositionEnum.LessThan.
        /// Op is not checked for validity into this method.</param>
        /// <param name="values">The input values for the key.</param>
        private object[] FixValues(Int32 op, object[] values)
        {
            object[] fixedValues;

            if (values == null)
            {
                switch (op)
                {
                    case UbiOperator.LessOrEqual:
                    case UbiOperator.LessThan:
                        {
                            // lessOrEqual/lessThan ==> must check from supremum when values is null
                            fixedValues = _highestValues;
                            break;
                        }
                    case UbiOperator.GreaterOrEqual:
                    case UbiOperator.GreaterThan:
                        {
                            fixedValues = _lowestValues;
                            break;
                        }
                    default:
                        {
                            throw new UbiException("bad operator for null values: op=" + op);
                        }
                }
            }
            else
            {
                fixedValues = values;
            }

            // Trimming writes into the caller's array, so values passed in are changed in place.
            for (Int32 i = 0; i < fixedValues.Length; i++)
            {
                string str = fixedValues[i] as string;
                if (str != null)
                {
                    fixedValues[i] = UbiString.TailTrim(str);
                }
            }

            return fixedValues;
        }

        /// <summary>
        /// Pending patches are applied before the search so queued changes are visible; both run
        /// under the map lock, which is released before any database access.
        /// </summary>
        private CacheResult LookupCached(UbiBaseObject.Factory factory, Int32 op, object[] firstKey,
                                              object[] lastKey)
        {
            using (new SbfLocker(_syncRoot))
            {
                ApplyPatchObjects();
                CacheResult cachedResult = SyncLookupCached(factory, op, firstKey, lastKey);
                return cachedResult;
            }
        }

        /// <summary>
        /// The new collection is to be filled with objects fetched from the database that still not exist in cache
        /// only. Hence, its sort order does not depend on ascending or descending queries, but determined by index only.
        /// The sortBit is to be determined depending on database query order.
        /// In other words, this method never returns a read-only collection and does not care about emptyness.
        /// </summary>
        private UbiCollection NewBuilder(UbiBaseObject.Factory factory, Int32 op)
        {
            Int32 sortBit = (op == UbiBaseObject.PositionEnum.LessOrEqual
                || op == UbiBaseObject.PositionEnum.LessThan) ? -1 : 0;
            return UbiCollection.ForDomain(factory, _index.Expressions, sortBit);
        }

        /// <summary>
        /// Precondition : column is sorted by ascending order.
        /// </summary>
        private UbiCollection CollectionResult(UbiBaseObject.Factory factory, Int32 op, CacheResult result, object[] firstKey,
                                                object[] lastKey, object[] values, Int32 max, bool checkBounds)
        {
            UbiCollection col = factory.NewCollection();

            if (result.Resolved && result.Collection != null)
            {
                if (op == UbiBaseObject.PositionEnum.Equal)
                {
                    // For Equal, a slice that starts at index 0 of a range whose low bound is
                    // above firstKey does not cover the start of the match; null then makes the
                    // caller fall back to its locked path, and only when checkBounds is set.
                    if (checkBounds && result.FirstIndex == 0
                        && _index.CompareKeys(result.LowBound, firstKey) > 0)
                    {
                        // may happen in a non synchronized context (no lock) due to race condition
                        if (SbfCacheConfigContainer.TraceIndexMap)
                        {
                            TraceBoundsProblem(factory, result.LowBound, result.HighBound,
                                result.ColCount, lastKey);
                        }
                        return null;
                    }
                }
                Int32 firstIndex = result.FirstIndex;
                Int32 lastIndex = result.LastIndex;
                // A non-negative max trims the slice: less-than operators keep the max entries
                // nearest the key, at the top of the slice, others keep the first max. Example:
                // slice 0..9 with max 3 gives 7..9 for LessOrEqual and 0..2 for GreaterOrEqual.
                if (max >= 0)
                {
                    if (op == UbiBaseObject.PositionEnum.LessOrEqual || op == UbiBaseObject.PositionEnum.LessThan)
                    {
                        firstIndex = Math.Max(0, lastIndex - max + 1);
                    }
                    else
                    {
                        lastIndex = Math.Min(firstIndex + max - 1, result.LastIndex);
                    }
                }

                if (firstIndex == 0 && lastIndex == result.Collection.Count - 1)
                {
                    // here we use the internal collection without copying it
                    col.FillFrom(result.Collection.GetRawEnumerable());
                }
                else
                {
                    for (Int32 i = firstIndex; i <= lastIndex; i++)
                    {
                        col.Add(result.Collection.GetRawValueAt(i));
                    }
                }
            }
            // Unresolved results leave col empty. Less-than results are reversed, and Equal
            // results carry lastKey as the target key in the index info.
            object[] targetKey = op == UbiBaseObject.PositionEnum.Equal ? lastKey : null;
            Int32 collectionSortBit = (op == UbiBaseObject.PositionEnum.LessOrEqual
                        || op == UbiBaseObject.PositionEnum.LessThan) ? -1 : 0;
            if (collectionSortBit == -1)
            {
                col.Reverse();
            }
            col.SetIndexInfo(_originalIndex, _index.Expressions, collectionSortBit, targetKey);
            if (this.CanReturnMarkers())
            {
                col.MarkerResolver = this;
            }

            // So that core request TimestampProperty equal will never modify the collection
            // cached here:
            return col.Freeze();
        }

        /// <summary>
        /// Single-object lookup: with the factory patcher active it trims and delegates; otherwise
        /// it tries the cache, then under the class map's database lock tries again and, on a miss,
        /// queries with a limit of one and reads the cache a third time. A resolved answer with no
        /// object returns null and counts as a miss, not a failure.
        /// </summary>
        private UbiBaseObject LookupObject(SbfContext context, UbiBaseObject.Factory factory, Int32 op, object[] values,
                            bool disablePredictiveFeature)
        {
            if (SbfCacheConfigContainer.VerifySynchronization)
            {
                CheckLockIsNotAcquired();
                _classMap.CheckLockIsAcquired();
                _classMap.Cache.CheckLockIsNotAcquired();
            }

            try
            {
                // The counters are logged before this request is counted.
                DumpObjectCounters();
                _objectRequestCount++;

                if (_classMap.UseFactoryPatcher && !context.QueryContext.FactoryPatcherDisabled)
                {
                    if (values != null)
                    {
                        for (Int32 i = 0; i < values.Length; i++)
                        {
                            string str = values[i] as string;
                            if (str != null)
                            {
                                values[i] = UbiString.TailTrim(str);
                            }
                        }
                    }
                    return _classMap.FactoryPatcher.GetObject(_index, GetPositionEnum(op), values);
                }

                values = FixValues(op, values);
                object[] firstKey = GetFirstKey(values);
                object[] lastKey = GetLastKey(values);

                CacheResult result = LookupCached(factory, op, firstKey, lastKey);
                if (result.Resolved)
                {
                    UbiBaseObject obj = result.GetSingleObject(op) as UbiBaseObject;
                    if (obj != null)
                    {
                        _objectHitCount++;
                        UbiCachePerfMonitor.IncrementObjectLookupHitCount();
                        return obj;
                    }
                }
                // must lock database in order not to query the database if 
                // something has been fetched meanwhile
                using (new SbfLocker(_classMap.DbSyncRoot))
                {
                    result = LookupCached(factory, op, firstKey, lastKey);
                    if (result.Resolved)
                    {
                        UbiBaseObject obj = result.GetSingleObject(op) as UbiBaseObject;
                        if (obj != null)
                        {
                            _objectHitCount++;
                            UbiCachePerfMonitor.IncrementObjectLookupHitCount();
                            return obj;
                        }
                    }

                    SbfQueryContext query = context.QueryContext
                               .SetMainManager(_classMap.Cache.MainManager)
                               .SetMainFactory(factory)
                               .SetMaxResultCount(1);
                    // QueryValues stores the rows in the ranges; its count is not used here, as
                    // the object is read back from the cache afterwards.
                    QueryValues(query, firstKey, lastKey, op, disablePredictiveFeature, false, false);

                    result = LookupCached(factory, op, firstKey, lastKey);
                    if (result.Resolved)
                    {
                        UbiCachePerfMonitor.IncrementObjectLookupMissCount();
                        UbiBaseObject obj = (UbiBaseObject)result.GetSingleObject(op);
                        return obj;
                    }
                    else
                    {
                        UbiCachePerfMonitor.IncrementObjectLookupFailedCount();
                        return null;
                    }
                } // DbSyncRoot
            }
            catch (Exception e)
            {
                // Any failure is rethrown wrapped with factory, operator and the values, which may
                // already be trimmed.
                throw new UbiException(e, "_lookupObject failed: factory=" + factory.Name
                                             + ", op=" + op + ", values=" + UbiArray.Format(values));
            }
        }

        /// <summary>
        /// Collection lookup following the same pattern: factory patcher, then cache, then under
        /// the database lock a second cache try, a query and a final read. Unlimited lookups
        /// without key values first go through CheckQueryThreshold. The last CollectionResult call
        /// skips the bounds check, so after a query a collection, possibly empty, is returned.
        /// </summary>
        private UbiCollection VelnefenLookupAndQueryObjects(SbfQueryContext queryContext, Int32 op, object[] values)
        {
            if (_classMap.UseFactoryPatcher && !queryContext.FactoryPatcherDisabled)
            {
                return PatchFactory(op, values, queryContext.MaxResultCount);
            }

            if (queryContext.MaxResultCount < 0 && (values == null || values.Length == 0))
            {
                _classMap.CheckQueryThreshold();
            }

            DumpCollectionCounters();
            _collectionRequestCount++;
            values = FixValues(op, values);
            object[] firstKey = GetFirstKey(values);
            object[] lastKey = GetLastKey(values);

            CacheResult result = null;

            result = LookupCached(queryContext.MainFactory, op, firstKey, lastKey);
            if (result.Resolved)
            {
                UbiCollection col = CollectionResult(queryContext.MainFactory, op, result, firstKey, lastKey,
                    values, queryContext.MaxResultCount, true);
                if (col != null)
                {
                    _collectionHitCount++;
                    return col;
                }
            }

            // must lock database in order to prevent 2 threads to query the database
            // simultaneously...
            using (new SbfLocker(_classMap.DbSyncRoot, true, true))
            {
                result = LookupCached(queryContext.MainFactory, op, firstKey, lastKey);
                if (result != null && result.Resolved)
                {
                    UbiCollection col = CollectionResult(queryContext.MainFactory, op, result, firstKey, lastKey,
                        values, queryContext.MaxResultCount, true);
                    if (col != null)
                    {
                        _collectionHitCount++;
                        return col;
                    }
                }
                // Queries with the overload that may load markers; the result is then read back
                // from the ranges.
                QueryValues(queryContext, firstKey, lastKey, op, false);
                result = LookupCached(queryContext.MainFactory, op, firstKey, lastKey);
                return CollectionResult(queryContext.MainFactory, op, result, firstKey, lastKey, values,
                             queryContext.MaxResultCount, false);
            }
        }

        /// <summary>
        /// Trims string values in the caller's array, then asks the factory patcher for a
        /// collection, which must be read-only.
        /// </summary>
        private UbiCollection PatchFactory(Int32 op, object[] values, Int32 maxResult)
        {
            if (values != null)
            {
                for (Int32 i = 0; i < values.Length; i++)
                {
                    string str = values[i] as string;
                    if (str != null)
                    {
                        values[i] = UbiString.TailTrim(str);
                    }
                }
            }

            UbiCollection col = _classMap.FactoryPatcher.GetCollection(this._index,
                                        GetPositionEnum(op), values, maxResult);
            UbiCore.Assert(col.IsReadOnly);
            return col;
        }

        /// <summary>
        /// Maps an operator code to PositionEnum; any code other than the four ordering ones
        /// becomes Equal.
        /// </summary>
        private UbiBaseObject.PositionEnum GetPositionEnum(Int32 op)
        {
            return op == UbiBaseObject.PositionEnum.GreaterOrEqual
                        ? UbiBaseObject.PositionEnum.GreaterOrEqual
                        : op == UbiBaseObject.PositionEnum.GreaterThan
                            ? UbiBaseObject.PositionEnum.GreaterThan
                            : op == UbiBaseObject.PositionEnum.LessOrEqual
                                  ? UbiBaseObject.PositionEnum.LessOrEqual
                                  : op == UbiBaseObject.PositionEnum.LessThan
                                        ? UbiBaseObject.PositionEnum.LessThan
                                        : UbiBaseObject.PositionEnum.Equal;
        }

        /// <summary>
        /// Called when a subclass is not abstract but it's superclass is.
        /// This method also called when calling LookupObject(PositionEnum op, object[] values)
        /// </summary>
        private UbiBaseObject LookupObject(Int32 op, object[] values, bool disablePredictiveFeature)
        {
            UbiBaseObject.Factory factory = _index.DeclaringClass;

            // For an abstract class each concrete subclass is searched through its own map of the
            // same index; Equal keeps the first hit, less-than operators keep the largest key and
            // greater-than operators the smallest, so the closest object across subclasses wins.
            if (factory.IsAbstract)
            {
                // We must search in all subclasses of factory.
                UbiBaseObject chosen = null;
                UbiClass[] subClasses = factory.GetAllSubclasses();
                foreach (UbiBaseObject.Factory subClass in subClasses)
                {
                    if (!subClass.IsAbstract)
                    {
                        UbiIndex index = subClass.GetIndexByName(_index.Name);
                        if (index == null)
                        {
                            // A subclass may know the index only under its name without the
                            // MakeUnique suffix, so that suffix is cut off before looking again.
                            if (_index.IsCreatedByMakeUnique)
                            {
                                index = subClass.GetIndexByName(
                                    _index.Name.Substring(0, _index.Name.Length
                                                              - UbiIndex.SuffixForUniqueIndex.Length));
                            }
                        }
                        UbiIndexMap indexMap = _classMap.Cache.GetClassMap(subClass).GetIndexMap(index);
                        UbiBaseObject obj;
                        using (SbfContext context = SbfContext.FromScope(null))
                        {
                            obj = indexMap.LookupObject(context, subClass, op, values, disablePredictiveFeature);
                        }
                        if (obj != null)
                        {
                            if (chosen == null)
                            {
                                chosen = obj;
                            }
                            else if (op == UbiBaseObject.PositionEnum.LessOrEqual
                                     || op == UbiBaseObject.PositionEnum.LessThan)
                            {
                                if (_index.CompareObjects(obj,
                                                               chosen) > 0)
                                {
                                    chosen = obj;
                                }
                            }
                            else if (op == UbiBaseObject.PositionEnum.GreaterOrEqual
                                     || op == UbiBaseObject.PositionEnum.GreaterThan)
                            {
                                if (_index.CompareObjects(obj,
                                                               chosen) < 0)
                                {
                                    chosen = obj;
                                }
                            }
                        }
                    }
                }
                return chosen;
            }
            using (SbfContext context = SbfContext.FromScope(null))
            {
                return LookupObject(context, factory, op, values, disablePredictiveFeature);
            }
        }

        /// <summary>
        /// Resolves a collection lookup with the key values held in the query context. An abstract
        /// class gathers every concrete subclass's result, sorts the union again by this index and
        /// makes this map the marker resolver if any part had one; other classes run with a null
        /// scope but the user's transaction scope as real current scope.
        /// </summary>
        private UbiCollection VelnefenLookupObjectsFromCache(SbfContext context, Int32 op)
        {
            object[] values = context.QueryContext.ValuesForIndex;
            UbiTransactionScope userScope = UbiTransactionScope.GetScope(_classMap.Cache.MainManager);
            UbiBaseObject.Factory factory = _index.DeclaringClass;

            if (factory.IsAbstract)
            {
                if (_classMap.UseFactoryPatcher && !context.QueryContext.FactoryPatcherDisabled)
                {
                    return PatchFactory(op, values, context.QueryContext.MaxResultCount);
                }

                UbiCollection chosen = factory.NewCollection();
                UbiClass[] subClasses = factory.GetAllSubclasses();
                bool isMarkerResolver = false;
                for (Int32 i = 0; i < subClasses.Length; i++)
                {
                    var subFactory = (UbiBaseObject.Factory)(subClasses[i]);
                    if (!subFactory.IsAbstract)
                    {
                        UbiIndex perfectIndex = subFactory.GetIndexByName(_index.Name);
                        if (perfectIndex == null)
                        {
                            if (_index.IsCreatedByMakeUnique)
                            {
                                perfectIndex = subFactory.GetIndexByName(
                                    _index.Name.Substring(0, _index.Name.Length
                                                              - UbiIndex.SuffixForUniqueIndex.Length));
                            }
                        }
                        UbiIndexMap perfectIndexMap = _classMap.Cache.GetClassMap(subFactory).GetIndexMap(perfectIndex);
                        using (SbfContext localContext = SbfContext.FromSourceContext(context))
                        {
                            localContext.SetScope(null);
                            SbfQueryContext query = localContext.QueryContext.SetMainFactory(subFactory);
                            UbiCollection col = perfectIndexMap.VelnefenLookupAndQueryObjects(query, op, values);
                            if (col.MarkerResolver != null)
                            {
                                isMarkerResolver = true;
                            }
                            chosen.InsertCollection(localContext, col);
                        }
                    }
                } // for(classes)

                // Sort direction and target key are set as in CollectionResult, so the union
                // carries the same index info as a single-map result.
                object[] TraceObject = (op == UbiBaseObject.PositionEnum.Equal ? values : null);
                Int32 collectionSortBit = (op == UbiBaseObject.PositionEnum.LessOrEqual
                            || op == UbiBaseObject.PositionEnum.LessThan) ? -1 : 0;
                chosen.SetIndexInfo(_originalIndex, _index.Expressions, collectionSortBit, TraceObject);
                chosen.SortAgain();
                if (isMarkerResolver)
                {
                    chosen.MarkerResolver = this;
                }
                
                return chosen.Freeze();
            }
            using (SbfContext localContext = SbfContext.FromSourceContext(context))
            {
                localContext.SetScope(null).SetRealCurrentScope(userScope);
                return VelnefenLookupAndQueryObjects(localContext.QueryContext, op, values);
            }
        }

        /// <summary>
        /// QueryRatioPageSize percent of the class map's row count, clamped between
        /// QueryMinPageSize and QueryMaxPageSize. Example with ratio 5, min 100 and max 1000: 10000
        /// rows give 500, 1000 rows give 100, 100000 rows give 1000.
        /// </summary>
        private Int32 GetQueryPageSize()
        {
            double queryRatioPageSize = (SbfCacheConfigContainer.QueryRatioPageSize / 100.0);
            return Math.Min(
                        Math.Max(
                            Convert.ToInt32(_classMap.RowCount * queryRatioPageSize),
                        SbfCacheConfigContainer.QueryMinPageSize), 
                    SbfCacheConfigContainer.QueryMaxPageSize);
        }

        /// <returns>all the resolved objects referenced by colRef, or null if no object has been resolved</returns>
        private UbiBaseObject[] SyncResolveMarker(UbiBaseObject.Factory subFactory, SbfMarker marker, bool tryToAllResolve, object[] rightKey)
        {
            // Resolves the marker in the subclass's own map, finding the index by name and without
            // the unique suffix if needed, while holding that map's lock; an empty result is
            // reported as null.
            UbiIndex index = subFactory.GetIndexByName(_index.Name);
            if (index == null)
            {
                if (_index.IsCreatedByMakeUnique)
                {
                    index = subFactory.GetIndexByName(
                        _index.Name.Substring(0, _index.Name.Length
                                                  - UbiIndex.SuffixForUniqueIndex.Length));
                }
            }
            UbiIndexMap indexMap = _classMap.Cache.GetClassMap(subFactory).GetIndexMap(index);
            using (new SbfLocker(indexMap._syncRoot))
            {
                UbiBaseObject[] objects = indexMap.SyncResolveMarker(marker, tryToAllResolve, rightKey);
                if (objects == null || objects.Length== 0)
                {
                    return null;
                }
                return objects;
            }
        }

        /// <returns>all the resolved objects referenced by colRef, or null if no object has been resolved.
        /// If rightKey != null, the objects are resolved up to rightKey; if tryToAllResolve, all the markers met are resolved.</returns>
        private UbiBaseObject[] SyncResolveMarker(SbfMarker marker, bool tryToAllResolve, object[] rightKey)
        {
            // The operator is picked from the index's sort order, and pageSize bounds how many
            // entries one default pass inspects.
            bool useAscending = _index.UseAscendingSortOrder;
            Int32 pageSize = GetQueryPageSize();
            Int32 op = useAscending ? 6 : 4;

            // 1 : locate position in uColRef(marker.values)
            RefsKey refKey = new RefsKey(_index, ClassMap.Factory, marker.Values);
            // Step 1: the range holding the marker key; if there is none, a page of pageSize + 1
            // instances is queried with fixCount set, so limit and operator stay as given, and the
            // search is repeated.
            Int32 idxColRef = _collectionRefs.LookupSorted(refKey, _keyComparator);

            object[] firstValues, lastValues;
            firstValues = FixValues(op, marker.Values);
            firstValues = GetFirstKey(marker.Values);
            lastValues = GetLastKey(marker.Values);

            // Queued patches are applied before positions are taken, so they cannot move entries
            // afterwards.
            ApplyPatchObjects();

            if (idxColRef < 0)
            {
                using (SbfContext localContext = SbfContext.FromScope(null))
                {
                    SbfQueryContext query = localContext.QueryContext
                        .SetMainManager(_classMap.Cache.MainManager)
                        .SetMainFactory(ClassMap.Factory)
                        .SetMaxResultCount(pageSize + 1);
                    QueryValues(query, firstValues, lastValues, op, false, true, false);
                }
                idxColRef = _collectionRefs.LookupSorted(refKey, _keyComparator);
                if (idxColRef < 0)
                {
                    return null;
                }
            }
            UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[idxColRef];

            // 2 : get position of first object
            Int32 posColRef;
            using (SbfContext localContext = SbfContext.FromLazyScopeEvaluator())
            {
                posColRef = colRef.InnerCollection.LookupKey(localContext, marker.Values);
            }

            // A marker of another subclass need not be present in this map, so its insertion point
            // is used, moving to the start of the next range when it falls past the end.
            if (posColRef < 0)
            {
                if (marker.Factory == ClassMap.Factory)
                {
                    // self marker not found
                    return null;
                }

                posColRef = -(posColRef + 1);
                if (posColRef >= colRef.InnerCollection.Count)
                {
                    idxColRef++;
                    if (idxColRef < _collectionRefs.Count)
                    {
                        colRef = (UbiCollectionReference)_collectionRefs[idxColRef];
                        posColRef = 0;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            // 3 : iterating through collections
            UbiCollectionReference workingColRef = colRef; // copie du segment courant
            // Working copies walk forward across touching ranges, while colRef, idxColRef and
            // posColRef keep the start for the collection step.
            Int32 workingIdxColRef = idxColRef; //
            Int32 workingPosColRef = posColRef; //
            Int32 cachedCountFound = 0;
            Int32 unKnownCountFound = 0;
            Int32 totalCountFound = 0;
            Int32 iteratedCount = 0;
            // isCached and currIsCached are true when the entry is a marker. isCached stays true
            // through a leading run of markers, and noHaveCachedObjectYet is true when the first
            // entry is already an instance.
            bool isCached = colRef.InnerCollection[posColRef] is SbfMarker;
            bool noHaveCachedObjectYet = !isCached;
            // do it while not found N unresolved objects and while no end of range
            while (iteratedCount < pageSize || tryToAllResolve || rightKey != null)
            {

                // With tryToAllResolve or a rightKey the loop ignores pageSize and runs to its own
                // stop or to the end of the touching ranges; otherwise it stops after pageSize
                // entries.
                bool currIsCached = workingColRef.InnerCollection[workingPosColRef] is SbfMarker;
                // In this mode only instances are counted.
                if (tryToAllResolve)
                {
                    if (!currIsCached)
                    {
                        totalCountFound++;
                    }
                }
                else if (rightKey != null)
                {
                    // With rightKey, the scan stops at the first entry beyond rightKey in the scan
                    // direction; rightKey comes from another subclass's last resolved object, so
                    // all subclasses resolve the same key span.
                    object[] actualRightKey;
                    if (currIsCached)
                    {
                        actualRightKey = ((SbfMarker)workingColRef.InnerCollection[workingPosColRef]).Values;
                    }
                    else
                    {
                        actualRightKey = _index.VelnefenGetObjectKeyValues(null, (UbiBaseObject)workingColRef.InnerCollection[workingPosColRef]);
                    }
                    int comparison = _index.CompareKeys(rightKey, actualRightKey);
                    if (useAscending && comparison < 0)
                    {
                        // Right Object Reached
                        break;
                    }
                    if (!useAscending && comparison > 0)
                    {
                        // Right Object Reached
                        break;
                    }
                }
                else
                {
                    // Default mode: a leading run of instances ends at the first marker and is
                    // counted in unKnownCountFound; a leading run of markers is counted in
                    // cachedCountFound until the first instance; totalCountFound counts every
                    // instance seen.
                    if (currIsCached)
                    {
                        if (noHaveCachedObjectYet)
                        {
                            break;
                        }
                        if (isCached)// Two By Two cached
                        {
                            cachedCountFound++;
                        }
                    }
                    else
                    {
                        totalCountFound++;
                        isCached = false;
                        if (noHaveCachedObjectYet)
                        {
                            unKnownCountFound++;
                        }
                    }
                }
                iteratedCount++;
                workingPosColRef++;
                // At the end of a range the scan continues only into a next range that touches it
                // and is not empty.
                if (workingPosColRef >= workingColRef.InnerCollection.Count)
                {

                    if (workingIdxColRef + 1 < _collectionRefs.Count)
                    {
                        UbiCollectionReference theNextColRef = (UbiCollectionReference)_collectionRefs[workingIdxColRef + 1];
                        if (_index.CompareKeys(workingColRef.HighBound, theNextColRef.LowBound) == 0
                            && theNextColRef.InnerCollection != null
                            && theNextColRef.InnerCollection.Count > 0)
                        {
                            // next segment
                            workingIdxColRef++;
                            workingColRef = theNextColRef;
                            workingPosColRef = 0;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            } // End While
            // Instances already sit at the marker's position, so they are returned without a
            // query. Example: entries [obj, obj, marker, ...] return the two objects.
            if (unKnownCountFound > 0)
            {
                return CollectObjects(idxColRef, posColRef, unKnownCountFound);
            }

            // In the bounded modes every scanned entry is requested; nothing scanned means nothing
            // to resolve.
            if (rightKey != null || tryToAllResolve)
            {
                if (iteratedCount == 0)
                {
                    return null;
                }
                cachedCountFound = iteratedCount;
            }
            else
            {
                // When under _percentResolvedMarkers percent of the scanned entries are instances,
                // a fixed page is requested instead of the leading marker run. Example: 100
                // scanned with 30 instances is 30 percent, so min(100, QueryMinPageSize) entries
                // are requested; with 70 instances only the leading marker run is.
                float ratio = 100 * totalCountFound / (float)iteratedCount;
                if (ratio < _percentResolvedMarkers)
                {
                    // The query has not enough markers to continue querying markers
                    cachedCountFound = Math.Min(iteratedCount, SbfCacheConfigContainer.QueryMinPageSize);
                }
            }


            cachedCountFound++; // ensure always one object resolved
            Int32 realCount;
            using (SbfContext localContext = SbfContext.FromScope(null))
            {
                SbfQueryContext query = localContext.QueryContext
                     .SetMainManager(_classMap.Cache.MainManager)
                     .SetMainFactory(ClassMap.Factory)
                     .SetMaxResultCount(cachedCountFound);

                // realCount is the number of entries the query added; the range is looked up again
                // because registering may have merged or replaced it.
                realCount = QueryValues(query, firstValues, lastValues, op, false, true, false);
            }
            idxColRef = _collectionRefs.LookupSorted(refKey, _keyComparator);

            UbiCore.Assert(idxColRef >= 0);

            colRef = (UbiCollectionReference)_collectionRefs[idxColRef];

            // 2 : get position of first object
            using (SbfContext localContext = SbfContext.FromLazyScopeEvaluator())
            {
                posColRef = colRef.InnerCollection.LookupKey(localContext, marker.Values);
            }

            if (marker.Factory != ClassMap.Factory && posColRef < 0)
            {
                posColRef = -(posColRef + 1);
            }

            UbiCore.Assert(posColRef >= 0);
            // The query returned a count other than the one requested. With none, the requested
            // markers are removed; with some, markers from the position onward are removed range
            // after range until RemoveMarkers stops at a non-marker entry.
            if (cachedCountFound != realCount + 1)
            {
                if (realCount == 0)
                {
                    // No object was returned by the query: the remaining markers are removed
                    int nbElm = Math.Min(cachedCountFound, colRef.InnerCollection.Count - posColRef);
                    RemoveMarkers(idxColRef, posColRef, posColRef + nbElm - 1);
                    return null;
                }
                else // (realCount > 0)
                {
                    while (true)
                    {
                        Int32 count2 = colRef.InnerCollection.Count - posColRef;
                        Int32 nbErased = RemoveMarkers(idxColRef, posColRef, posColRef + count2 - 1);
                        if (nbErased != count2)
                        {
                            break;
                        }
                        // A range emptied from its start is removed from the list and its
                        // collection nulled, which brings the next range into the same slot, so
                        // the index only advances when the range survived.
                        if (colRef.InnerCollection != null)
                        {
                            idxColRef++;
                            if (_index.CompareKeys(colRef.HighBound,
                                ((UbiCollectionReference)_collectionRefs[idxColRef]).LowBound) == 0)
                            {
                                colRef.HighBound = ((UbiCollectionReference)_collectionRefs[idxColRef]).LowBound;
                            }
                        }
                        posColRef = 0;
                        colRef = (UbiCollectionReference)_collectionRefs[idxColRef];
                    }
                }
            }
            cachedCountFound = realCount;


            return CollectObjects(idxColRef, posColRef, cachedCountFound);
        }

        /// <summary>
        /// For an abstract class the marker is resolved in its own subclass first; the key of the
        /// last object found becomes rightKey, bounding the resolution in every other concrete
        /// subclass so all parts cover the same key span, and the parts are collected into one
        /// collection built with this index's expressions and sort direction.
        /// </summary>
        private UbiBaseObject[] SyncResolveMarker(SbfMarker marker, bool tryToAllResolve)
        {
            CheckLockIsAcquired();
            if (!ClassMap.Factory.IsAbstract)
            {
                return SyncResolveMarker(marker, tryToAllResolve, null);
            }
            Int32 op = _index.UseAscendingSortOrder ? 6 : 4;
            UbiCollection overallResult = UbiCollection.ForDomain(ClassMap.Factory, _index.Expressions, _index.UseAscendingSortOrder ? 0 : -1);
            UbiClass[] subClasses = ClassMap.Factory.GetAllSubclasses();
            object[] rightKey = null;
            UbiBaseObject[] subResult = SyncResolveMarker(marker.Factory, marker, tryToAllResolve, null);
            if (subResult != null)
            {
                rightKey = _index.VelnefenGetObjectKeyValues(null, subResult[subResult.Length - 1]);
                overallResult.AddEnumeration(subResult.GetEnumerator());
            }
            for (Int32 i = 0; i < subClasses.Length; i++)
            {
                UbiBaseObject.Factory subFactory = (UbiBaseObject.Factory)(subClasses[i]);
                if (!subFactory.IsAbstract
                    && subFactory != marker.Factory)
                {
                    subResult = SyncResolveMarker(subFactory, marker, tryToAllResolve, rightKey);
                    if (subResult != null)
                    {
                        if (rightKey == null)
                        {
                            rightKey = _index.VelnefenGetObjectKeyValues(null, subResult[subResult.Length - 1]);
                        }
                        overallResult.AddEnumeration(subResult.GetEnumerator());
                    }
                }
            }

            var finalResult = new UbiBaseObject[overallResult.Count];
            overallResult.CopyTo(finalResult);
            return finalResult;
        }

        /// <summary>
        /// Collects count object from position, jump to next collectionsRef
        /// at the end of current one.
        /// </summary>
        private UbiBaseObject[] CollectObjects(Int32 posColRef, Int32 posElm, Int32 countElm)
        {
            CheckLockIsAcquired();
            UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[posColRef];
            UbiCollection finalKeep = UbiCollection.ForDomain(_classMap.Factory);
            while (true)
            {
                // missing is how many entries are still needed after taking the rest of this
                // range; the loop also stops at the end of the list. Example: ranges of 5 and 10
                // entries, posElm 3 and countElm 6: the first range gives 2, missing is 4, and the
                // next range gives its first 4.
                Int32 missing = countElm - (colRef.InnerCollection.Count - posElm);
                if (missing <= 0)
                {
                    finalKeep.AddEnumeration(colRef.InnerCollection.ExtractRange(posElm, countElm).GetRawCollectionIterator());
                    break;
                }
                if (posElm == 0)
                {
                    finalKeep.AddEnumeration(colRef.InnerCollection.GetRawCollectionIterator());
                }
                else
                {
                    finalKeep.AddEnumeration(colRef.InnerCollection.ExtractRange(posElm, colRef.InnerCollection.Count - posElm).GetRawCollectionIterator());
                    posElm = 0;
                }
                countElm = missing;
                posColRef++;
                if (posColRef == _collectionRefs.Count)
                {
                    break;
                }
                colRef = (UbiCollectionReference)_collectionRefs[posColRef];
            }
            UbiBaseObject[] finalKeepArray = new UbiBaseObject[finalKeep.Count];
            finalKeep.CopyTo(finalKeepArray, true);

            return finalKeepArray;
        }


        /// <summary>
        /// Takes the database lock of each class map in syncList, in list order and nested one
        /// level per recursion, then resolves under this map's lock once all are held.
        /// </summary>
        private UbiBaseObject[] ResolveMarker(SbfMarker marker, bool tryToAllResolve, UbiArrayList syncList, Int32 index)
        {
            // La récursion permet de synchroniser les cacheClasMap pour éviter une requête en base de données
            // à chaque résolution de marker
            if (index < syncList.Count)
            {
                UbiClassMap classMap = (UbiClassMap)syncList[index];
                using (new SbfLocker(classMap.DbSyncRoot))
                {
                    return ResolveMarker(marker, tryToAllResolve, syncList, ++index);
                }
            }

            using (new SbfLocker(_syncRoot))
            {
                return SyncResolveMarker(marker, tryToAllResolve);
            }
        }

        #region ISbfMarkerResolver Membres

        /// <summary>
        /// Marker resolver entry point: syncList holds this class map first, then the class maps of
        /// all subclasses of the index's declaring class added through AddSortedIfNew; the resolved
        /// objects go to the owning collection, whose ResolveMarkers result is returned.
        /// </summary>
        public int ResolveMarker(UbiCollection owner, Int32 index, SbfMarker marker, bool tryToAllResolve)
        {
            UbiArrayList syncList = new UbiArrayList();
            syncList.Add(_classMap);
            UbiBaseObject.Factory baseFactory = this._index.DeclaringClass;
            var subFactories = baseFactory.GetAllSubclasses();
            foreach (UbiBaseObject.Factory subFactory in subFactories)
            {
                syncList.AddSortedIfNew(_classMap.Cache.GetClassMap(subFactory));
            }
            UbiBaseObject[] objectsToAdd = ResolveMarker(marker, tryToAllResolve, syncList, 0);
            return owner.ResolveMarkers(null, index, objectsToAdd);
        }

        #endregion

        /// <summary>
        /// Removes consecutive markers of a col ref. If the low bound of the colref is concerned,
        /// it is moved and the high bound of the previous colRef is adjusted.
        /// </summary>
        private Int32 RemoveMarkers(Int32 idxColRef, Int32 startIndex, Int32 lastIndex)
        {
            CheckLockIsAcquired();
            UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[idxColRef];
            Int32 count = lastIndex - startIndex + 1;
            Int32 nbErased = 0;
            // Stops at the first non-marker entry or after lastIndex - startIndex + 1 removals, so
            // only a consecutive run is erased; the caller compares the returned count with the
            // span to learn whether it was all markers.
            while (startIndex < colRef.InnerCollection.Count && colRef.InnerCollection[startIndex] is SbfMarker && count > 0)
            {
                colRef.InnerCollection.RemoveAt(startIndex);
                count--;
                nbErased++;
            }
            if (nbErased > 0 && startIndex == 0)
            {
                if (colRef.InnerCollection.Count == 0)
                {
                    colRef.InnerCollection = null;
                    _collectionRefs.Remove(colRef);
                }
                else
                {
                    using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
                    {
                        // The low bound moves to the key of the new first entry, unless it is the
                        // bottom sentinel or its last component is null; a previous range that
                        // ended at the old low bound moves along so the two still touch.
                        if (_index.CompareKeys(colRef.LowBound, _lowestValues) != 0
                             && colRef.LowBound[colRef.LowBound.Length - 1] != null
                           )
                        {
                            object[] colRefBound = colRef.LowBound;
                            colRef.LowBound = _index.GetObjectKeyValues(context, (UbiBaseObject)colRef.InnerCollection[0]);
                            if (idxColRef > 0)
                            {
                                UbiCollectionReference prevColRef = (UbiCollectionReference)_collectionRefs[idxColRef - 1];
                                if (_index.CompareKeys(prevColRef.HighBound, colRefBound) == 0)
                                {
                                    prevColRef.HighBound = colRef.LowBound;
                                }
                            }
                        }
                    }
                }
            }
            return nbErased;
        }

        /// <returns>An object with a key matching the specified values and relating to the
        /// specified index of the associated class or null if there is no match.</returns>
        public UbiBaseObject VelnefenLookupObject(UbiBaseObject.PositionEnum position, object[] values)
        {
            return this.VelnefenLookupObject(position, values, false);
        }

        /// <summary>
        /// An object of a historized factory is returned only if it is valid at the cache's current
        /// history time; otherwise null.
        /// </summary>
        internal UbiBaseObject VelnefenLookupObject(UbiBaseObject.PositionEnum position, object[] values, bool disablePredictiveFeature)
        {
            UbiBaseObject obj = LookupObject(position.Operator, values, disablePredictiveFeature);
            if (obj != null && (!obj.GetFactory().VelnefenSupportsHistorization || this.VelnefenObjectMatchesCurrentHistoryTime(obj)))
            {
                return obj;
            }
            return null;
        }

        /// <summary>
        /// Collection lookup followed by the history filter.
        /// </summary>
        private UbiCollection VelnefenLookupObjects(SbfContext context, UbiBaseObject.PositionEnum position)
        {
            return ApplyHistorizationCriteria(VelnefenLookupObjectsFromCache(context, position.Operator));
        }

        /// <summary>
        /// Query objects matching specified values and operator.
        /// </summary>
        public UbiCollection VelnefenLookupObjects(UbiBaseObject.PositionEnum position, object[] values, Int32 max)
        {
            using (SbfContext context = SbfContext.FromMainManager(_classMap.Cache.MainManager))
            {
                context.QueryContext
                    .SetMainFactory(Index.DeclaringClass)
                    .SetMaxResultCount(max)
                    .SetUseDistributedCache(this._classMap.Cache.UseDistributedCache)
                    .SetValuesForIndex(values);
                return VelnefenLookupObjects(context, position);
            }
        }

        /// <summary>
        /// Query objects matching specified values and operator, with only
        /// the specified properties loaded from database.
        /// </summary>
        internal UbiCollection VelnefenLookupObjects(
            UbiProperty[] propertiesToQuery,
            UbiBaseObject.PositionEnum position,
            object[] values,
            Int32 max)
        {
            using (SbfContext context = SbfContext.FromMainManager(_classMap.Cache.MainManager))
            {
                context.QueryContext
                    .SetMainFactory(Index.DeclaringClass)
                    .SetPropertiesToQuery(propertiesToQuery)
                    .SetMaxResultCount(max)
                    .SetUseDistributedCache(this._classMap.Cache.UseDistributedCache)
                    .SetValuesForIndex(values);
                return VelnefenLookupObjects(context, position);
            }
        }

        /// <summary>
        /// Query all objects matching specified values and equality operator.
        /// WARNING: Even put in the package meta, this method must be considered as
        /// a private one (internal in previous releases). If you want to query object
        /// by a value list, then you must use LookupObject on the unique index
        /// that match the value list.
        /// </summary>
        public UbiCollection VelnefenLookupObjects(object[] values)
        {
            return VelnefenLookupObjects(values, false);
        }

        /// <summary>
        /// Query all objects matching specified values and equality operator, with only
        /// partial attributes loaded from database.
        /// WARNING: Even put in the package meta, this method must be considered as
        /// a private one (internal in previous releases). If you want to query object
        /// by a value list, then you must use LookupObject on the unique index
        /// that match the value list.
        /// </summary>
        internal UbiCollection VelnefenLookupObjects(UbiProperty[] propertiesToQuery, object[] values)
        {
            return VelnefenLookupObjects(propertiesToQuery, values, false);
        }

        internal UbiCollection VelnefenLookupObjects(object[] values, bool bypassHistoryManagement)
        {
            return VelnefenLookupObjects(null, values, bypassHistoryManagement);
        }

        /// <summary>
        /// Uses Equal for ascending indexes and LessOrEqual for descending ones, with the values
        /// already set in the query context; bypassHistoryManagement returns the raw result.
        /// </summary>
        internal UbiCollection VelnefenLookupObjects(SbfContext context, bool bypassHistoryManagement)
        {
            context.QueryContext.SetMainFactory(Index.DeclaringClass);
            context.QueryContext.SetUseDistributedCache(this._classMap.Cache.UseDistributedCache);

            UbiCollection rawCollection = this.VelnefenLookupObjectsFromCache(context,
                                              _index.UseAscendingSortOrder ? UbiBaseObject.PositionEnum.Equal : UbiBaseObject.PositionEnum.LessOrEqual);

            if (bypassHistoryManagement)
            {
                return rawCollection;
            }

            return ApplyHistorizationCriteria(rawCollection);
        }

        internal UbiCollection VelnefenLookupObjects(UbiProperty[] propertiesToQuery, object[] values,
            bool bypassHistoryManagement)
        {
            using (SbfContext context = SbfContext.FromMainManager(_classMap.Cache.MainManager))
            {
                context.QueryContext
                    .SetMainFactory(Index.DeclaringClass)
                    .SetPropertiesToQuery(propertiesToQuery)
                    .SetUseDistributedCache(this._classMap.Cache.UseDistributedCache)
                    .SetValuesForIndex(values);
                return VelnefenLookupObjects(context, bypassHistoryManagement);
            }
        }

        /// <summary>
        /// Keeps the objects valid at the cache's HistoryValidityTime in a new collection from
        /// MakeEmpty(false); the input is returned as is when there is no cache, no historization
        /// or no entries.
        /// </summary>
        private UbiCollection ApplyHistorizationCriteria(UbiCollection rawCollection)
        {
            if (this._classMap.Cache == null
                || !this._classMap.Factory.VelnefenSupportsHistorization || rawCollection.Count == 0)
            {
                return rawCollection;
            }
            UbiCollection historizedCollection = rawCollection.MakeEmpty(false);
            UbiTimestamp historyTime = this._classMap.Cache.HistoryValidityTime;
            foreach (UbiBaseObject obj in rawCollection)
            {
                if (VelnefenObjectMatchesHistoryTime(obj, historyTime))
                {
                    historizedCollection.Add(obj);
                }
            }
            return historizedCollection;
        }

        private bool VelnefenObjectMatchesCurrentHistoryTime(UbiBaseObject instance)
        {
            return VelnefenObjectMatchesHistoryTime(instance, _classMap.Cache.HistoryValidityTime);
        }

        /// <summary>
        /// Valid when HistoryMinTime &lt;= time &lt; HistoryMaxTime and IsDefinedInHistory agrees;
        /// the upper end is exclusive.
        /// </summary>
        private bool VelnefenObjectMatchesHistoryTime(UbiBaseObject instance, UbiTimestamp historyTime)
        {
            UbiBaseObject.VelnefenContextClass info = instance.VelnefenContext;
            return (historyTime >= info.HistoryMinTime
                    && historyTime < info.HistoryMaxTime
                    && info.IsDefinedInHistory(this._classMap.Cache, historyTime));
        }

        /// <summary>
        /// Logs the hit rate every ObjectLookupDumpRate requests, before the current request is
        /// counted. Example: rate 1000 with 1000 requests and 750 hits logs a 75 percent rate.
        /// </summary>
        private void DumpObjectCounters()
        {
            if (SbfCacheConfigContainer.ObjectLookupDumpRate > 0
                && (_objectRequestCount % SbfCacheConfigContainer.ObjectLookupDumpRate) == 0
                && _objectRequestCount > 0)
            {
                UbiLog.Debug("IndexMap Object Counters: factory" + "=" + _index.DeclaringClass.Name
                             + ", requested=" + _objectRequestCount
                             + ", hit=" + _objectHitCount
                             + ", hitRate="
                             + UbiDouble.PercentFormat(
                                 100.0 * ((_objectHitCount * 1.0d) / (_objectRequestCount * 1.0d))));
            }
        }

        /// <summary>
        /// Same as DumpObjectCounters for collection lookups, using CollectionLookupDumpRate.
        /// </summary>
        private void DumpCollectionCounters()
        {
            if (SbfCacheConfigContainer.CollectionLookupDumpRate > 0
                && (_collectionRequestCount % SbfCacheConfigContainer.CollectionLookupDumpRate) == 0
                && _collectionRequestCount > 0)
            {
                UbiLog.Debug("IndexMap Collection Counters: factory" + "=" + _index.DeclaringClass.Name
                             + ", requested=" + _collectionRequestCount
                             + ", hit=" + _collectionHitCount
                             + ", hitRate="
                             + UbiDouble.PercentFormat(
                                 100.0 * ((_collectionHitCount * 1.0d) / (_collectionRequestCount * 1.0d))));
            }
        }

        /// <summary>
        /// Logs one new range with its entry count and bounds, read through GetCollection(false).
        /// </summary>
        private static void TraceQuery(UbiBaseObject.Factory factory, Int32 op, object[] values, UbiCollectionReference colRef)
        {
            UbiLog.Debug("IndexMap Query: factory=" + factory.Name + ", op=" + op
                         + ", values=" + UbiArray.Format(values) + ", resultCount="
                         + colRef.GetCollection(false).Count + ", low=" + UbiArray.Format(colRef.LowBound)
                         + ", high=" + UbiArray.Format(colRef.HighBound));
        }

        private static void TraceMerge(UbiCollectionReference colRef)
        {
            UbiLog.Debug("IndexMap Merge: factory=" + colRef.GetCollection(false).ElementDomain.Name + ", resultCount="
                         + colRef.GetCollection(false).Count + ", low=" + UbiArray.Format(colRef.LowBound)
                         + ", high=" + UbiArray.Format(colRef.HighBound));
        }

        private static void TraceBoundsProblem(UbiBaseObject.Factory factory, object[] lowBound,
                                               object[] highBound, Int32 colCount, object[] values)
        {
            UbiLog.Debug("IndexMap BOUNDS PROBLEM: factory=" + factory.Name + ", values=" + UbiArray.Format(values)
                         + ", resultCount="
                         + colCount + ", low=" + UbiArray.Format(lowBound)
                         + ", high=" + UbiArray.Format(highBound));
        }

        /// <summary>
        /// Joins the key components with a vertical bar and writes NULL for null components.
        /// Example: [5, null] gives 5|NULL.
        /// </summary>
        internal static string BoundToString(object[] bound)
        {
            string[] parts = new string[bound.Length];
            for (Int32 i = 0; i < bound.Length; i++)
            {
                if (bound[i] == null)
                {
                    parts[i] = "NULL";
                }
                else
                {
                    parts[i] = bound[i].ToString();
                }
            }
            return string.Join("|", parts);
        }

        /// <summary>
        /// Writes one ColRef element with its bounds and a child per entry, Marker or Object, each
        /// with a 1-based position and its key values.
        /// </summary>
        private void DumpColRef(XmlWriter writer, UbiCollectionReference colRef)
        {
            writer.WriteStartElement("ColRef");
            writer.WriteAttributeString("lowBound", BoundToString(colRef.LowBound));
            writer.WriteAttributeString("highBound", BoundToString(colRef.HighBound));
            using (var localContext = SbfContext.FromLazyScopeEvaluator())
            {
                for (Int32 i = 0; i < colRef.InnerCollection.Count; i++)
                {
                    object obj = colRef.InnerCollection[i];
                    SbfMarker marker = obj as SbfMarker;
                    if (marker != null)
                    {
                        writer.WriteStartElement("Marker");
                        writer.WriteAttributeString("pos", (i + 1).ToString());
                        writer.WriteAttributeString("values", BoundToString(marker.Values));
                        writer.WriteEndElement();
                    }
                    else
                    {
                        UbiBaseObject instance = (UbiBaseObject)obj;
                        object[] keys = _index.GetObjectKeyValues(localContext, instance);
                        writer.WriteStartElement("Object");
                        writer.WriteAttributeString("pos", (i + 1).ToString());
                        writer.WriteAttributeString("values", BoundToString(keys));
                        writer.WriteEndElement();
                    }
                }
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// The XmlWriter is disposed before the string is read, so all written XML is flushed
        /// before LoadXml parses it.
        /// </summary>
        internal XmlDocument GetXmlDebug()
        {
            XmlDocument dom = new XmlDocument();
            using (StringWriter builder = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(builder))
                {
                    DumpXml(xmlWriter);
                }
                dom.LoadXml(builder.ToString());
            }
            return dom;
        }

        /// <summary>
        /// Holds the map lock so the ranges cannot change during the dump.
        /// </summary>
        internal void DumpXml(XmlWriter writer)
        {
            using (new SbfLocker(_syncRoot))
            {
                writer.WriteStartElement("IndexMap");
                writer.WriteAttributeString("name", _index.Name);
                writer.WriteAttributeString("props", String.Join(", ", _index.PropertyNames));
                writer.WriteAttributeString("factory", _classMap.Factory.Name);
                for (Int32 i = 0; i < _collectionRefs.Count; i++)
                {
                    UbiCollectionReference colRef = (UbiCollectionReference)_collectionRefs[i];
                    DumpColRef(writer, colRef);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the indented dump to a file in the Log directory of the common application
        /// folder, named after factory, index and the current local time; on failure it logs the
        /// error and still returns the name.
        /// </summary>
        internal string DumpToFile()
        {
            System.DateTime now = System.DateTime.Now;
            var name = UbiApplicationData.CommonFolder + "\\Log\\dump." + ClassMap.Factory.Name
                    + "." + Index.Name + "-" + now.ToString("yyyy-MM-dd HH-mm-ss") + ".xml";
            try
            {
                using (TextWriter textWriter = new StreamWriter(name))
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    using (XmlWriter writer = XmlWriter.Create(textWriter, settings))
                    {
                        DumpXml(writer);
                    }
                }
            }
            catch (Exception e)
            {
                UbiLog.Error("DEBUG_SBF", "Could not dump index '" + ClassMap.Factory.Name
                                 + "." + Index.Name + "' into file '" + name + "', reason = " + UbiException.GetFullMessage(e));
                UbiLog.Exception(e);
            }
            return name;
        }

        /// <summary>
        /// Identifies an instance by its formatted index key, for debug messages.
        /// </summary>
        internal string GetIdForInstance(UbiBaseObject instance)
        {
            using (var context = SbfContext.FromLazyScopeEvaluator())
            {
                return BoundToString(_index.GetObjectKeyValues(context, instance));
            }
        }

        /// <summary>
        /// Adds every range that holds the instance itself or a marker with the same index key;
        /// each range is added at most once.
        /// </summary>
        public void FillColRefs(UbiBaseObject instance, List<UbiCollectionReference> colRefs)
        {
            object[] key = _index.GetObjectKeyValues(ClassMap.Cache.ContextWithNullScope, instance);
            foreach (UbiCollectionReference colRef in _collectionRefs)
            {
                UbiCollection col = colRef.InnerCollection;
                for (int i = 0; i < col.Count; i++)
                {
                    object val = col.GetRawValueAt(i);
                    if (val == instance)
                    {
                        colRefs.Add(colRef);
                        break;
                    }

                    SbfMarker mark = val as SbfMarker;
                    if (mark != null)
                    {
                        if (_index.CompareKeys(key, mark.Values) == 0)
                        {
                            // we have a marker with the same value as the instance passed as a parameter
                            // this may happen if a query split occured
                            colRefs.Add(colRef);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Purge the dead references of the index map
        /// </summary>
        internal void PurgeDeadReferences()
        {
            int i = 0;
            int count = 0;
            // The index advances only when a range is kept, because RemoveAt shifts the next range
            // into the current slot.
            while (i < _collectionRefs.Count)
            {
                var colRef = (UbiCollectionReference) _collectionRefs[i];
                if (colRef.IsDead)
                {
                    _collectionRefs.RemoveAt(i);
                    count++;
                }
                else
                {
                    i++;
                }
            }
        }

        #region Pubic properties

        /// <summary>Getter of original classMap containing this index map</summary>
        public UbiClassMap ClassMap
        {
            get { return _classMap; }
        }

        /// <summary>Getter of the index of this index map</summary>
        internal UbiIndex Index
        {
            get { return _index; }
        }

        /// <summary>Getter of the original index of this index map</summary>
        internal UbiIndex OriginalIndex
        {
            get { return _originalIndex; }
        }

        #endregion

        internal void ResetStats()
        {
        }

        #region Verrous de parallélisme

        /// <summary>
        /// Lève une exception si la serrure de cet objet n'est pas acquise.
        /// </summary>
        internal void CheckLockIsAcquired()
        {
            // These checks run only when VerifySynchronization is on; otherwise they return at
            // once.
            if (!SbfCacheConfigContainer.VerifySynchronization)
            {
                return;
            }

            if (!_syncRoot.IsAcquired)
            {
                throw new UbiException("Locking strategy violation : lock " + _syncRoot.Name + " should be acquired !!!");
            }
        }

        /// <summary>
        /// Lève une exception si la serrure de cet objet est acquise.
        /// </summary>
        internal void CheckLockIsNotAcquired()
        {
            if (!SbfCacheConfigContainer.VerifySynchronization)
            {
                return;
            }

            if (_syncRoot.IsAcquired)
            {
                throw new UbiException("Locking strategy violation : lock " + _syncRoot.Name + " should **NOT** be acquired !!!");
            }
        }

        /// <summary>
        /// Retourne l'objet de synchronisation de ce cachedIndex. La serrure de la cache NE DOIT PAS
        /// être acquise par le thread courant.
        /// </summary>
        internal UbiLock SyncRoot
        {
            get
            {
                _classMap.Cache.CheckLockIsNotAcquired();
                return _syncRoot;
            }
        }

        #endregion
    }
}
