/*
 * Holds the values of a remotely queried collection together with its sort and restriction
 * settings, and counts how often each property is read through its keys. Each key passed in is
 * linked back to this collection, so UbiRemoteKey.IncrementQueryCount reports reads here. Once a
 * property has been read more often than the configured threshold, the relay is asked to preload
 * it for a segment of following keys. The index ranges already preloaded are remembered. None of
 * this tracking state is serialized, so it starts empty on each side.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Proxy;
using Valdera.Kernel.Quantities;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Remoting
{
  [Serializable]
  public class UbiRemoteCollection
  {
    
    [NonSerialized]
    private UbiBitSet _propertyBitsToPreload;

    [NonSerialized]
    private Dictionary<UbiProperty, int> _queryCountByProperty = null;

    [NonSerialized]
    private UbiLineRegion<int> _preloadedRange;

    [NonSerialized]
    private UbiCollection _issuedCollection;

    private readonly string _indexName;

    internal UbiRemoteCollection(string domainName, string indexName, object[] values, string[] sortStrings, int sortBits, object[] restrictingValues)
    {
      _indexName = indexName;
      DomainName = domainName;
      Values = values;
      SortStrings = sortStrings;
      SortBits = sortBits;
      RestrictingValues = restrictingValues;
      // Only the first element is tested; when it is a UbiRemoteKey, every element must be one,
      // because the foreach cast throws otherwise.
      if(values.Length > 0 && values[0] is UbiRemoteKey)
      { foreach (UbiRemoteKey remoteKey in values)
        { remoteKey.RemoteCollection = this;
        }
      }
    }

    public string DomainName { get; }

    
    public object[] Values { get; private set; }

    internal void RemoveKey(UbiRemoteKey keyToRemove)
    {
      List<object> values = new List<object>(Values);
      // Removal matches by equality, which for keys means the same interface name and key, and
      // drops only the first match; Values is replaced only when something was removed.
      if (!values.Remove(keyToRemove)) return;
      Values = values.ToArray();
    }

    internal void RemoveKeys(IEnumerable<UbiRemoteKey> keysToRemove)
    {
      bool removed = false;
      List<object> values = new List<object>(Values);
      foreach (UbiRemoteKey keyToRemove in keysToRemove)
        if (values.Remove(keyToRemove)) removed = true;
      if (!removed) return;
      Values = values.ToArray();
    }
    
    public string[] SortStrings { get; }

    public int SortBits { get; }

    public object[] RestrictingValues { get; }
    
    public int Count { get { return Values.Length; } }


    internal string IndexName { get { return _indexName; } }

    internal UbiCollection IssuedCollection
    {
      get { return _issuedCollection; }
      set { _issuedCollection = value; }
    }

    internal void IncrementQueryCount(SbfRelay relay, UbiRemoteKey remoteKey, UbiProperty[] properties, ref bool allPropertyHasBeenPreloaded)
    {
      if (!SbfProxyConfigContainer.RelayAutoPreloadPropertiesEnabled)
        return;
      if (_queryCountByProperty == null)
        _queryCountByProperty = new Dictionary<UbiProperty, int>();
      int queryCount = 0;
      int numberOfPropertiesThatExceedThreshold = 0;
      foreach (UbiProperty property in properties)
      {
        // A property seen for the first time leaves queryCount at 0, so its count starts at 1.
        _queryCountByProperty.TryGetValue(property, out queryCount);
        queryCount++;
        if (queryCount > SbfProxyConfigContainer.RelayAutoPreloadPropertiesThreshold)
        {
          if (_propertyBitsToPreload == null)
            _propertyBitsToPreload = UbiBitSet.Empty;
          _propertyBitsToPreload = _propertyBitsToPreload.Union(property.ValueOffset);
          // Exactly when a property first crosses the threshold, for example on its fourth read
          // with a threshold of 3, the preloaded ranges are forgotten, so rows already preloaded
          // are fetched again with the new property included.
          if (queryCount == SbfProxyConfigContainer.RelayAutoPreloadPropertiesThreshold + 1)
            _preloadedRange = null;
          numberOfPropertiesThatExceedThreshold++;
        }
        _queryCountByProperty[property] = queryCount;
      }
      if (numberOfPropertiesThatExceedThreshold > 0)
        PreloadProperties(relay, remoteKey);
      // True only when every requested property is over the threshold, whether or not a preload
      // actually ran; an empty properties array also gives true. When auto-preload is disabled,
      // the flag is left untouched.
      allPropertyHasBeenPreloaded = numberOfPropertiesThatExceedThreshold == properties.Length;
    }

    private void PreloadProperties(SbfRelay relay, UbiRemoteKey remoteKey)
    {
      if (_preloadedRange == null)
        _preloadedRange = UbiLineRegion<int>.Empty;
      int index = remoteKey.IndexInIssuedCollection;
      // Keys never placed in the issued collection keep the default -1 and trigger no preload.
      if (index == -1)
        return;
      if (_preloadedRange.Contains(index))
        return;
      // The segment starts at the key being read and is clipped at the end of the collection:
      // index 10, segment size 50 and 30 values give keys 10 to 29.
      int stop = index + SbfProxyConfigContainer.RelayAutoPreloadPropertiesSegmentSize;
      if (stop > Values.Length)
        stop = Values.Length;
      UbiRemoteKey[] keyToPreload = new UbiRemoteKey[stop - index];
      for (int i = 0; i < keyToPreload.Length; i++)
        keyToPreload[i] = (UbiRemoteKey)Values[i + index];
      relay.PreloadProperties(_issuedCollection, this, keyToPreload, _propertyBitsToPreload);
      // Recording the segment stops later reads inside it from sending another preload request.
      _preloadedRange = _preloadedRange.Union(new UbiLineRegion<int>(index, stop));
    }
  }
}
