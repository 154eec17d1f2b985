/*
 * Serializable snapshot of changes as of a given tick, tagged with a cache id and cache session id
 * and broken down per interface.
 */
using System;

namespace Valdera.Kernel.Remoting
{
  [Serializable]
  public class UbiRemotingChangeInfo
  {
    internal UbiRemotingChangeInfo(long currentTick, ClassInfo[] classDetails, string cacheId, long cacheSessionId)
    {
      CurrentTick = currentTick;
      ClassDetails = classDetails;
      CacheId = cacheId;
      CacheSessionId = cacheSessionId;
    }

    public long CurrentTick { get; }

    public ClassInfo[] ClassDetails { get; }

    public string CacheId { get; }

    public long CacheSessionId { get; }
    
    /// <summary>
    /// One entry per interface, giving its total entry count and the indices that changed.
    /// </summary>
    [Serializable]
    public class ClassInfo
    {
      public ClassInfo(string interfaceName, int entryCount, int[] modifiedIndices)
      {
        InterfaceName = interfaceName;
        EntryCount = entryCount;
        ModifiedIndices = modifiedIndices;
      }

      public string InterfaceName { get; }

      public int EntryCount { get; }

      public int[] ModifiedIndices { get; }
    }
  }
}
