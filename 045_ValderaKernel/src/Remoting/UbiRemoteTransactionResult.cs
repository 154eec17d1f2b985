/*
 * Serializable result of a remote transaction that pairs its error container with a key map, both
 * stored exactly as given.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Remoting
{
  [Serializable]
  public class UbiRemoteTransactionResult
  {
    public UbiRemoteTransactionResult(UbiErrorContainer errorContainer, UbiHashtable keyMap)
    {
      ErrorContainer = errorContainer;
      KeyMap = keyMap;
    }

    public UbiErrorContainer ErrorContainer { get; }

    public UbiHashtable KeyMap { get; }
  }
}
