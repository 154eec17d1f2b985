/*
 * Caches the variant that UbiCustomizableManager picks for a customizable item, keyed by the first
 * variant's Key, so each key is resolved once until Invalidate or Clean empties the cache. Every
 * cache access locks on the table's SyncRoot.
 */
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Util
{
	public class UbiCustomizableProvider
	{
		private UbiCustomizableManager _cm = null;
		private UbiHashtable _variantCache = null;

		public UbiCustomizableProvider()
		{
			this._cm = UbiCustomizableManager.Instance;
			this._variantCache = new UbiHashtable();
		}

		public void Invalidate()
		{
			lock(_variantCache.SyncRoot)
			{
				_variantCache.Clear();
			}
		}
  
		public void Clean()
		{
			lock(_variantCache.SyncRoot)
			{
				_variantCache.Clear();
			}
		}

		public object GetCurrentVariant(UbiCustomizableSelector selector, UbiCustomizable firstVariante, object selectorParam)
		{
			// A null selector returns firstVariante without caching it. The key ignores selector
			// and selectorParam, so a later call with another param gets the cached variant. A
			// null result is stored, but null reads as a miss, so it is resolved again on the next
			// call.
			if(selector==null)		return firstVariante;
			if(firstVariante==null) return null;
    
			string key = firstVariante.Key;
			object val = null;

			lock(_variantCache.SyncRoot)
			{
				val = _variantCache[key];
				if(val!=null) return val;

				val = this._cm.GetCurrentVariant(selector, firstVariante, selectorParam);
				_variantCache[key] = val;
				return val;
			}
		}
	}
}
