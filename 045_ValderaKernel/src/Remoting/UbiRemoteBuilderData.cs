using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Remoting
{
  /// <summary>
  /// What a client sends to the server for one modified instance of a transaction: the action,
  /// the instance key, the builder, the values and the properties they cover.
  /// </summary>
  [Serializable]
  public sealed class UbiRemoteBuilderData
  {
    [Serializable]
    public sealed class ActionEnum : UbiEnum
    {
      private ActionEnum(int i) : base(i)
      {
      }

      public static readonly ActionEnum Create = new ActionEnum(1);
      public static readonly ActionEnum Update = new ActionEnum(2);
      public static readonly ActionEnum Delete = new ActionEnum(3);

      public static readonly Domain DefaultDomain = new Domain(typeof(ActionEnum), true);
    }

    public UbiRemoteBuilderData(ActionEnum action, UbiRemoteKey key, int builderId, object[] values, long tick, UbiBitSet propertyBits)
    {
      Action = action;
      Key = key;
      BuilderId = builderId;
      Values = values;
      Tick = tick;
      PropertyBits = propertyBits;
    }

    public ActionEnum Action { get; }

    public UbiRemoteKey Key { get; }

    public int BuilderId { get; }

    public object[] Values { get; }

    public long Tick { get; }

    public UbiBitSet PropertyBits { get; }
  }
}
