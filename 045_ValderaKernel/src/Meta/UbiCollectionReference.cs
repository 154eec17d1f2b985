/*
 * Caches read-only query and index results and drops them when they go stale or when memory runs
 * short. Each instance holds a strong reference to one collection and sits in a static circular
 * doubly linked list whose sentinel is _syncRoot: new or touched entries go in just before the
 * sentinel, so _syncRoot._next is always the least recently used. A static _totalCost sums every
 * linked entry's cost, and Add may evict from the head when memory exceeds the target. All list
 * and cost changes run under the static _syncLock. GetCollection runs Patch first, so
 * transaction-tick or history changes discard the result before it is returned.
 */
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Diagnostics;
using System;

namespace Valdera.Kernel.Meta
{
	public sealed class UbiCollectionReference
	{		
		#region internals
				
		/// <summary>
		/// Strong reference that keeps the cached collection alive; null means the entry is dead.
		/// </summary>
		UbiCollection _strongRef = null;
		
		// circular list used for LRU management
		UbiCollectionReference _prev, _next;
		/// <summary>
		/// Sentinel of the LRU ring; built by the private constructor, so it links to itself and
		/// the ring starts empty.
		/// </summary>
		static readonly UbiCollectionReference _syncRoot = new UbiCollectionReference ();

		static UbiLock _syncLock;
		static UbiCollectionReference ()
		{
			_syncLock = new UbiLock (_syncRoot);
		}

		private UbiCollectionReference ()
		{
			_prev = this;
			_next = this;
			InitHistorization();
		}

		/// <summary>
		/// Unlinks and unregisters every reference whose element class map differs from
		/// sequencesClassMap, then logs how many went and how long it took.
		/// </summary>
		static internal void InvalidateCollectionReferences(IEnumerable <UbiCollectionReference> collectionReferences, UbiClassMap sequencesClassMap)
		{
			using (new SbfLocker(_syncLock))
			{
				int count = 0;
				System.DateTime start = System.DateTime.Now;
				foreach (UbiCollectionReference collectionReference in collectionReferences)
				{
					if (collectionReference.EltClassMap != sequencesClassMap)
					{
						collectionReference.Remove(true);
						count ++;
					}
				}
				UbiLog.Info("COLLECTION_REFERENCE", "Released " + count + " collectionReference in " + (System.DateTime.Now - start).TotalMilliseconds + " ms");
			}
		}
		
		// The caller has to synchronize access using the static lock (_syncLock)
		void Add(UbiCollection coln)
		{
			_totalCost += _cost;
			// The delay converts minutes to milliseconds and then to 100 ns ticks, for example 5
			// minutes gives 300000 ms, or 3,000,000,000 ticks, between memory checks.
			if (System.DateTime.Now.Ticks - _logTicks >= (SbfCacheConfigContainer.MemoryCheckSizeDelayInMinutes * 60 * 1000) * 10000L)
			{	
				_logTicks = System.DateTime.Now.Ticks;
				long usedMemory = UbiMemory.UsedMemory;
				if (!UbiCache.IsPurging && usedMemory > _targetSize)
				{
					UbiCore.Assert(SbfCacheConfigContainer.TargetReducedPercent <= 100);
					UbiLog.Info("Mem", "COLLECTION_PURGE", "cost=" + _totalCost + ", memory=" + usedMemory/1024 + " KB");
					// The purge shrinks the cost to a percentage of its current total, for example
					// a cost of 2000 at 60 percent evicts least recently used entries until it is
					// 1200 or less.
					long targetSize = _totalCost * SbfCacheConfigContainer.TargetReducedPercent / 100;
					while (_totalCost > targetSize && _syncRoot._next != _syncRoot)
					{
						UbiCollectionReference lru = _syncRoot._next;
						lru.Remove(true);
					}
					UbiCache.WakeupPurge(true); 
				}
			}
			
			_strongRef = coln;
			// plug at end of queue (== _syncRoot)
			_next = _syncRoot;
			_prev = _syncRoot._prev;
			_prev._next = this;
			_next._prev = this;
		}
		
		// the caller must be locking
		void Remove()
		{
			Remove(true);
		}

		// the caller must be locking
		void Remove (bool unregisterInCache)
		{
			// not already removed
			if (_next != null)
			{
				// With false, the entry stays registered in the cache and keeps its velnefen
				// origin, which lets GetCollection move it within the ring.
				if (unregisterInCache)
					_fromVelnefenObject = null;
				_strongRef = null;
				_totalCost -= _cost;
				_next._prev = _prev;
				_prev._next = _next;
				_next = null;
				_prev = null;
				if (unregisterInCache)
					EltClassMap.Cache.UnregisterCollectionReference(this);
			}
		}	
		#endregion internals

		#region Ctors

		internal UbiCollectionReference (UbiBaseObject fromVelnefenObject, UbiCollection collection, long fromTick)
		{
			fromVelnefenObject.AssertVelnefenLayer();
			UbiCore.Assert(collection.IsReadOnly);
			// One is added so that even an empty result has a cost, for example 10 elements cost
			// 11.
			_cost = collection.Count + 1; // weighted with size of container
			_fromVelnefenObject = fromVelnefenObject;
			EltClassMap = fromVelnefenObject.VelnefenContext.Cache.GetClassMap((UbiBaseObject.Factory)collection.ElementDomain);
			EltTransactionTick = EltClassMap.TransactionTick;
			_fromTransactionTick = fromTick;
			
			InitHistorization();
			using (new SbfLocker(_syncLock))
			{
				Add(collection);
			}
			EltClassMap.Cache.RegisterCollectionReference(this);
		}

		private void InitHistorization()
		{
			if (EltClassMap != null && EltClassMap.Cache != null && EltClassMap.Factory.VelnefenSupportsHistorization)
				HistoryVersion = EltClassMap.Cache.HistoryValidityTime;
			else
				HistoryVersion = UbiTimestamp.MinValue;
		}

		public UbiCollectionReference(UbiCache cache, UbiCollection coln, string queryKey) :
			this(cache, coln, queryKey, true)
		{
		}

		public UbiCollectionReference(UbiCache cache, UbiCollection coln, string queryKey, bool checkTransactionTick)
		{
			UbiCore.Assert(coln.IsReadOnly);
			_cost = coln.Count + 1; // weighted with size of container
			EltClassMap = cache.GetClassMap((UbiBaseObject.Factory)coln.ElementDomain);
			EltTransactionTick = EltClassMap.TransactionTick;
			_fromTransactionTick = EltTransactionTick;
			QueryKey = queryKey;
			_checkTransactionTick = checkTransactionTick;
			
			InitHistorization();
			using (new SbfLocker(_syncLock))
			{
				Add(coln);
			}
			cache.RegisterCollectionReference(this);
		}
		
		internal UbiCollectionReference(UbiCache cache, UbiCollection coln, UbiIndex index, object[] lowBound, object[] highBound)
		{
			_cost = coln.Count + 1;
			EltClassMap = cache.GetClassMap((UbiBaseObject.Factory)coln.ElementDomain);
			EltTransactionTick = EltClassMap.TransactionTick;
			_fromTransactionTick = EltTransactionTick;
			_index = index;
			// Index range results skip the transaction-tick check.
			_checkTransactionTick = _index == null;
			LowBound = lowBound;
			HighBound = highBound;
			InitHistorization();
			
			using (new SbfLocker(_syncLock))
			{
				Add(coln);
			}
			cache.RegisterCollectionReference(this);
		}
		#endregion Ctors
	
	public UbiCollection GetCollection (bool touch)
		{
			Patch();
			if (_strongRef != null)
			{
				UbiCollection result = _strongRef;
				if (touch)
				{
					// An entry already at the tail is left alone, so that path needs no lock.
					if (_next != _syncRoot)
					{	// plug at end of queue (== _syncRoot)
						using (new SbfLocker(_syncLock))
						{
							// Checked again under the lock, because another thread may have
							// unlinked the entry since Patch ran.
							if (_next != null)
							{
								Remove(false);
								Add(result);
							}
						}
					}
				}
				return result;
			}
			else
				return null;
		}

		/// <summary>
		/// Drops the cached result when it is stale. For abstract element classes, any class-map
		/// tick change counts. With historization, a change in history validity counts. Otherwise
		/// only tick checks apply: the class-map tick, and also the context tick if built from a
		/// velnefen object.
		/// </summary>
		internal void Patch ()
		{
			if (_strongRef == null)
				return;

			bool removeConditionMet = false;

			if (EltClassMap.Factory.IsAbstract && EltClassMap.TransactionTick != EltTransactionTick)
				removeConditionMet = true;
			
			else if (EltClassMap.Factory.VelnefenSupportsHistorization && EltClassMap.Cache.HistoryValidityTime != HistoryVersion)
				removeConditionMet = true;

			else if (_checkTransactionTick)
			{
				// A change of the element class (a record added or removed) outdates the result, also one built from a velnefen object.
				if (EltClassMap.TransactionTick != EltTransactionTick
					|| (_fromVelnefenObject != null && _fromVelnefenObject.VelnefenContext.TransactionTick != _fromTransactionTick))
					removeConditionMet = true;
			}

			// Setting null unlinks the entry and unregisters it from the cache.
			if (removeConditionMet)
				InnerCollection = null;
		}
		
		readonly int _cost;
		internal long EltTransactionTick { get; set; }
		readonly long _fromTransactionTick;

		/// <summary>
		/// Sum of the costs of all linked entries; changed only by Add and Remove under _syncLock.
		/// </summary>
		static long _totalCost = 0;
		
		UbiBaseObject _fromVelnefenObject;
		
		internal UbiCollection InnerCollection
		{
			get { return _strongRef; }
			set
			{
				UbiCollection coln = value;
				// A non-null value replaces the reference but leaves the ring position and
				// _totalCost unchanged.
				if (coln != null)
				{
					_strongRef = coln;
				}
				else
				{
					_strongRef = null;
    				using (new SbfLocker(_syncLock))
    				{
						Remove(true);
					}
				}
			}
		}

		public UbiClassMap EltClassMap { get; }
		public string QueryKey{ get; }
		readonly bool _checkTransactionTick = true;
		public UbiTimestamp HistoryVersion { get; private set; }

		readonly UbiIndex _index;

		public object[] LowBound { get; internal set; }

		public object[] HighBound { get; internal set; }

		public bool IsDead => _strongRef == null;

		/// <summary>
		/// Also clears the strong reference of an entry that was already unlinked.
		/// </summary>
		internal void Release ()
		{
			using (new SbfLocker(_syncLock))
			{
				Remove (true);
				_strongRef = null;
			}
		}

		#region Memory check
		static readonly long _targetSize = SbfCacheConfigContainer.TargetMemorySize.ByteSize;
		static long _logTicks = System.DateTime.Now.Ticks;
		#endregion
	}		
}
