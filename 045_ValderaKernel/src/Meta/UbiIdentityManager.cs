/*
 * Resolves business-object identities for an interface: the interface name selects a factory from
 * the cache's world, the key string is parsed into primary-key values, and the object is looked up
 * in the cache inside a short-lived session. Enumeration goes through the nested iterator. It
 * either walks a query collection once, or pages through an index in chunks, resuming each chunk
 * just after the last object seen and optionally filtering objects with a parsed predicate. All
 * state comes from the cache passed to the constructor.
 */
using System;
using System.Collections;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Meta
{
	public sealed class UbiIdentityManager : IUbiIdentityManager
	{
		private readonly UbiCache _cache;

		internal UbiIdentityManager(UbiCache cache)
		{
			_cache = cache;
		}

		#region Private Methods

		/// <summary>
		/// The factory is located by matching the interface name against a domain's remote name,
		/// and the result is cast to a factory.
		/// </summary>
		private UbiBaseObject.Factory FindFactory(UbiInterface interf)
		{
			return (UbiBaseObject.Factory)_cache.World.FindDomainByRemoteName(interf.Name);
		}

		#endregion Private Methods

		#region Public Methods
		
		/// <summary>
		/// Goes through FindIdentity, so a missing key throws instead of returning a null
		/// description.
		/// </summary>
		public string GetIdentityDescription(UbiInterface interf, string key)
		{
			UbiTransactable ubiObject = FindIdentity(interf, key);

			return ubiObject.FriendlyName;
		}

		/// <summary>
		/// No window is opened here; the first MoveNext fetches the first chunk of the primary-key
		/// index and later chunks follow.
		/// </summary>
		public IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf)
		{
			UbiBaseObject.Factory factory = FindFactory(interf);

			return new VelnefenIterator(_cache, factory.PrimaryKey);
		}

		/// <summary>
		/// The query result is enumerated once; because the iterator's scan flag stays false,
		/// nothing is fetched after the collection ends.
		/// </summary>
		public IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf, string suchThat, string sortedBy, string distinctOn, bool interactive)
		{
			UbiCollection coln = _cache.QueryInterface(interf.Name, suchThat, sortedBy, distinctOn, interactive);

			return new VelnefenIterator(_cache, coln);
		}

		public IUbiIdentityEnumerator GetIdentityEnumerator(UbiInterface interf, string startKey, int max, string filter)
		{
			UbiBaseObject.Factory factory = FindFactory(interf);
			// A null or empty filter leaves the predicate null, and then every object passes.
			UbiExpression predicate = (null == filter || 0 == filter.Length) ? null : interf.ParsePredicate(filter);

			// A null start key becomes an array of nulls, one per key property, the same shape the
			// iterator uses to begin a fresh scan.
			object[] start = (null == startKey) ? new object[factory.PrimaryKey.Properties.Length] : interf.ParseIdentity(startKey);
			
			// The max value bounds only the first window; after it is used up, further chunks of
			// QueryChunkSize are fetched because the scan flag is set.
			return new VelnefenIterator(_cache, factory.PrimaryKey, start, max, predicate);
		}

		public bool IdentityExists(Kernel.Meta.UbiInterface interf, string key)
		{
			using (SbfContext ubiSession = SbfContext.FromLazyScopeEvaluator())
			{
				UbiBaseObject.Factory factory = FindFactory(interf);

                return !(_cache.VelnefenLookupObject(ubiSession, factory, interf.ParseIdentity(key)) is null);
			}
		}

		public UbiTransactable GetIdentity(UbiInterface interf, string key)
		{
			using (SbfContext ubiSession = SbfContext.FromLazyScopeEvaluator())
			{
				UbiBaseObject.Factory factory = FindFactory(interf);
				return _cache.VelnefenLookupObject(ubiSession, factory, interf.ParseIdentity(key));
			}
		}

		/// <summary>
		/// Version of GetIdentity that throws exception on not found.
		/// </summary>
		/// <param name="interf"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public UbiTransactable FindIdentity(UbiInterface interf, string key)
		{
			UbiTransactable ubiObject = GetIdentity(interf, key);
			if (ubiObject is null)
            {
                throw new UbiException("identity not found: " + interf.Name + "/" + key);
            }

            return ubiObject;
		}

		public int GetIdentityCount(UbiInterface interf)
		{
			UbiBaseObject.Factory factory = FindFactory(interf);
			
			return _cache.MainManager.GetRowCount(factory);
		}

		public UbiObjectBuilder CreateBuilder(UbiInterface interf, Kernel.Meta.UbiTransactable obj)
		{
			return interf.CreateBuilder(_cache.MainManager, obj);
		}

		public UbiObjectBuilder CreateBuilder()
		{
			return new UbiObjectBuilder(_cache.MainManager);
		}
		
		#endregion Public Methods

		#region Public Properties
		public UbiBaseWorld Model
		{
			get { return _cache.World; }
		}

		public UbiMainManager UbiMainManager
		{
			get { return _cache.RootObject; }
		}
		#endregion Public Properties

		#region UbiIdentityEnumerator

		/// <summary>
		/// This is a window over an index of a business object class.
		/// This enumerator manages the window.  It can walk the entire index
		/// if you wish, or stop at a given stopping instance.
		/// This window is limited in size to prevent excessive memory costs.
		/// </summary>
		public class VelnefenIterator : IUbiIdentityEnumerator
		{
			private readonly UbiCache _cache;
			private readonly UbiIndex _index;
			private readonly UbiExpression _filter;

			private IEnumerator _window;
			private readonly bool _scanAll;
			private readonly SbfQueryContext _queryContext = new SbfQueryContext();


			/// <summary>
			/// With no window yet, the first MoveNextInstance builds an all-null key array and
			/// fetches the opening chunk.
			/// </summary>
			public VelnefenIterator(UbiCache cache, UbiIndex index)
			{
				_cache = cache;
				_index = index;
				_scanAll = true;
			}

			public VelnefenIterator(UbiCache cache, UbiCollection coln)
			{
				_cache = cache;
				_window = coln.GetEnumerator();
			}

			public VelnefenIterator(UbiCache cache, UbiIndex index, object[] startValues, int max, UbiExpression filter)
			{
				_cache = cache;

				_index = index;
				_window = _cache.VelnefenLookupObjects(_index, UbiBaseObject.PositionEnum.GreaterOrEqual, startValues, max).GetEnumerator();
				_scanAll = true;
				_filter = filter;
			}

			/// <summary>
			/// Skips objects the filter rejects and returns false only when no instances remain;
			/// the filter must evaluate to a bool or the cast throws.
			/// </summary>
			public bool MoveNext()
			{
				while (true)
				{
					if (MoveNextInstance())
					{
						if (null == _filter || (bool)_filter.GetValue(_queryContext.Context, Current))
						{
							return true;
						}
					}
					else
					{
						return false;
					}
				}
			}

			private bool MoveNextInstance()
			{
				UbiBaseObject lastObject=null;
				
				if (null != _window)
				{
					// The current object is saved before advancing, so when the window runs out
					// its key becomes the resume point.
					lastObject = (UbiBaseObject)_window.Current;
					
					if (_window.MoveNext())
					{					
						return true;
					}
				}
				
				// Collection-based iterators stop here, since they have no index to fetch more
				// from.
				if (!_scanAll)
				{
					return false;
				}

				object[] values;
				if (null == lastObject)
				{
					values = new object[_index.Properties.Length];
				}
				else
				{
					using (SbfContext ubiSession = SbfContext.FromLazyScopeEvaluator())
					{
                        values = _index.GetObjectKeyValues(ubiSession, lastObject);
					}
				}
				
				// GreaterThan starts strictly after the last object's key, so the object is not
				// returned twice; if a chunk ended at key 50, the next one starts at the first key
				// above 50. An empty chunk ends the scan.
				_window = _cache.VelnefenLookupObjects(_index, UbiBaseObject.PositionEnum.GreaterThan, values, SbfCacheConfigContainer.QueryChunkSize).GetEnumerator();
				return _window.MoveNext();
			}

			public object Current
			{
				get { return _window.Current; }
			}

			public string CurrentValue
			{
				get { return ((UbiBaseObject)_window.Current).IdentityValue; }
			}

			public string CurrentDescription
			{
				get { return ((UbiBaseObject)_window.Current).FriendlyName; }
			}

			/// <summary>
			/// For index scans, the next MoveNext restarts from the beginning with null key values.
			/// A collection iterator has no index, so it returns false from then on.
			/// </summary>
			public void Reset()
			{
				_window = null;
			}
		}
		#endregion
	}
}
