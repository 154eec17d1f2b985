/*
 * Stands in for a remote object on the wire. FillSerializationInfo lets a type's serialization
 * write only a resolver id and a UbiRemoteKey under this type. On deserialization the formatter
 * builds this class, which finds the registered resolver, resolves the key to a local object and
 * applies any updated property values. GetRealObject then hands that object to the formatter in
 * place of the reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Remoting
{
  /// <summary>
  /// Reference to a remote object of arbitrary type
  /// </summary>
  [Serializable]
  public class UbiRemoteReference : IObjectReference, ISerializable
  {
    private readonly UbiBaseObject _deserialized;
    private const string KeyTag = "Key";
    private const string ResolverIdTag = "ResolverId";

    protected internal UbiRemoteReference(SerializationInfo info, StreamingContext context)
    {
      // get the transient id and fetch the resolver instance
      string id = info.GetString(UbiRemoteReference.ResolverIdTag);
      UbiRemoteKey key = (UbiRemoteKey)info.GetValue(UbiRemoteReference.KeyTag, typeof(UbiRemoteKey));
      // Throws when the resolver id is unknown or its resolver has been garbage collected.
      _deserialized = (UbiBaseObject)UbiRemotingRegistry.Resolve(id, key);

      // load updated values, if there are any
      try
      {
        // When the stream has no UpdatedOffsets entry, GetValue throws and the empty catch leaves
        // the resolved object as it is; a failure partway through the loop keeps the values
        // already set.
        List<int> offsets = (List<int>)info.GetValue("UpdatedOffsets", typeof(List<int>));
        UbiBaseObject.Factory factory = _deserialized.GetFactory();
        foreach (int offset in offsets)
        {
          UbiProperty property = factory.GetPropertyByIndex(offset);
          object value = info.GetValue("val." + offset, typeof(object));
          _deserialized.SetPropertyValue(property, value);
        }
      }
      catch {}
    }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Instances are never serialized themselves; FillSerializationInfo writes the data instead.
      throw new UbiException("invalid call to GetObjectData");
    }

    /// <summary>
    /// Implements custom deserialization behavior
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public object GetRealObject(StreamingContext context)
    {
      return _deserialized;
    }

    public static void FillSerializationInfo(SerializationInfo info, string resolverId, UbiRemoteKey remoteKey)
    {
      // SetType makes the formatter construct UbiRemoteReference on the receiving side instead of
      // the type being serialized.
      info.SetType(typeof(UbiRemoteReference));
      info.AddValue(UbiRemoteReference.KeyTag, remoteKey);
      info.AddValue(UbiRemoteReference.ResolverIdTag, resolverId);
    }
  }
}
