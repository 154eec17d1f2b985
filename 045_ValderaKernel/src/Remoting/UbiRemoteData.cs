/*
 * Immutable serializable record that carries one remote object's key, interface name, property
 * values, tick and tracking hash together.
 */
using System;

namespace Valdera.Kernel.Remoting
{
  [Serializable]
  public sealed class UbiRemoteData
  {
    public UbiRemoteKey Key { get; }
    public string InterfaceName { get; }
    public object[] Values { get;}
    public long Tick { get; }
    public int TrackingHash { get; }

    public UbiRemoteData(string interfaceName, UbiRemoteKey key, object[] values, long tick, int trackingHash)
    {
      InterfaceName = interfaceName;
      Key = key;
      Values = values;
      Tick = tick;
      TrackingHash = trackingHash;
    }
  }
}
