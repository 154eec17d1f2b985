/*
 * Identifies a remote object by interface name and key string, and also carries the builder id,
 * deletion stamp and transient flag. Equality, ordering and hashing use only the interface name
 * and the key. A key linked to a UbiRemoteCollection forwards property read counts there, so the
 * collection can trigger preloading. That link is not serialized.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Remoting
{
  [Serializable]
  public class UbiRemoteKey : UbiValue, IComparable
  {
    private readonly string _key;

    [NonSerialized]
    private UbiRemoteCollection _remoteCollection;

    private string _uniqueIndexName;
    
    private int _indexInIssuedCollection = -1;

    private UbiRemoteKey(string interfaceName, string key, int builderId, UbiTimestamp deletedStamp, bool isTransient)
    {
      InterfaceName = interfaceName;
      _key = key;
      BuilderId = builderId;
      DeletedStamp = deletedStamp;
      IsTransient = isTransient;
    }

    public UbiRemoteKey(string interfaceName, string key, int builderId)
    : this(interfaceName, key, builderId, null, false)
    {
    }
    
    /// <summary>
    /// Unlike the private constructor, this overload does not set IsTransient, so it stays false.
    /// </summary>
    public UbiRemoteKey(string interfaceName, string key, int builderId, UbiTimestamp deletedStamp)
    {
      InterfaceName = interfaceName;
      _key = key;
      BuilderId = builderId;
      DeletedStamp = deletedStamp;
    }

    public string InterfaceName { get; }

    public bool IsTransient { get; }

    public string Key { get { return _key; } }

    public int BuilderId { get; }

    public UbiTimestamp DeletedStamp { get; }

    internal UbiRemoteCollection RemoteCollection
    {
      get { return _remoteCollection; }
      set { _remoteCollection = value; }
    }

    internal string UniqueIndexName
    {
      get { return _uniqueIndexName; }
      set { _uniqueIndexName = value; }
    }

    internal int IndexInIssuedCollection
    {
      get { return _indexInIssuedCollection; }
      set { _indexInIssuedCollection = value; }
    }

    /// <summary>
    /// Orders by interface name first and then by key, both with culture-sensitive string
    /// comparison; this key sorts after any object that is not a key, including null.
    /// </summary>
    public int CompareTo(object obj)
    {
      UbiRemoteKey remoteKey = obj as UbiRemoteKey;
      if(remoteKey == null)
        return 1;
      int comp = InterfaceName.CompareTo(remoteKey.InterfaceName);
      if(comp != 0)
        return comp;
      return Key.CompareTo(remoteKey.Key);
    }

    public override bool Equals(object obj)
    {
      return CompareTo(obj) == 0;
    }

    /// <summary>
    /// Sums the two string hashes, which matches Equals because Equals also looks only at the
    /// interface name and the key.
    /// </summary>
    public override int GetHashCode()
    {
      return InterfaceName.GetHashCode() + Key.GetHashCode();
    }

    internal void IncrementQueryCount(SbfRelay relay, UbiProperty[] properties, ref bool allPropertyHasBeenPreloaded)
    {
      UbiRemoteCollection remoteCollection = RemoteCollection;
      // Keys created outside a collection, or received through deserialization, have no collection
      // and skip counting.
      if (remoteCollection == null)
        return;
      remoteCollection.IncrementQueryCount(relay, this, properties, ref allPropertyHasBeenPreloaded);
    }

    internal UbiRemoteKey MakeTransient()
    {
      // Copies the identifying values but not the collection link, unique index name or collection
      // index, which start fresh on the copy.
      return new UbiRemoteKey(InterfaceName, Key, BuilderId, DeletedStamp, true);
    }

    public override string ToString()
    {
      return InterfaceName + "/" + Key;
    }
  }
}
