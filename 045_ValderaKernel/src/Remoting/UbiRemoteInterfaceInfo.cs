/*
 * Serializable holder for the default property values of one remote interface.
 */
using System;

namespace Valdera.Kernel.Remoting
{
  [Serializable]
  public sealed class UbiRemoteInterfaceInfo
  {
    public object[] DefaultValues { get; }

    public UbiRemoteInterfaceInfo(object[] defaultValues)
    {
      DefaultValues = defaultValues;
    }
  }
}
