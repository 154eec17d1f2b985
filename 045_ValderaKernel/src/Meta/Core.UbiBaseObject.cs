/*
 * Carries UbiBaseObject instances across serialization and manages the proxy-side context that
 * mirrors server objects. On the sending side the nested Serializable writes an instance's remote
 * key and transaction state. For created, inserted or updated instances it also writes the values
 * of plain writable properties, and for updated ones only the values that differ from the
 * original. On the receiving side it rebuilds or looks up the instance and replays those values.
 * ProxyContextClass holds a proxy's values, loaded-property bits, tick and remote key. Reads go
 * through Refresh, which asks the relay for missing or stale data that SetProxyData then stores,
 * and writes check edit rules, push key changes to vital relations and register the update with
 * the mapping context.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Meta
{
    public abstract partial class UbiBaseObject : UbiKernelObject, UbiTransactable, ISerializable
    {
        /// <summary>
        /// Stands in for a UbiBaseObject during serialization. On the sending side it is built from
        /// a live instance. On the receiving side it is built from SerializationInfo, and the
        /// instance is only obtained later through ResolveInstanceAndApplyChanges.
        /// </summary>
        [System.Serializable]
        internal class Serializable : ISerializable
        {
            /// <summary>
            /// These four fields are filled only by the deserialization constructor; the
            /// instance-based constructor leaves them at their defaults and GetObjectData reads
            /// everything from _instance instead.
            /// </summary>
            private readonly UbiRemoteKey _remoteKey;
            private readonly List<int> _updatedOffsets;
            private readonly StateEnum _transactionState;
            /// <summary>
            /// Maps a property value offset to the value read from its "val.&lt;offset&gt;" entry;
            /// its keys are exactly the offsets in _updatedOffsets.
            /// </summary>
            private readonly Dictionary<int, object> _newValues;

            /// <summary>
            /// Null after deserialization until ResolveInstanceAndApplyChanges runs; once set,
            /// later calls return it without looking it up or applying changes again.
            /// </summary>
            private UbiBaseObject _instance;

            /// <summary>
            /// Sending-side constructor; nothing is captured here, so GetObjectData sees the
            /// instance's state at the moment serialization happens.
            /// </summary>
            internal Serializable(UbiBaseObject instance)
            {
                _instance = instance;
            }

            /// <summary>
            /// Receiving-side counterpart of GetObjectData: the entry names RemoteKey, State,
            /// UpdatedOffsets and val.&lt;offset&gt; must match what that method writes.
            /// </summary>
            internal Serializable(SerializationInfo info, StreamingContext context)
            {
                _remoteKey =
                    (UbiRemoteKey) info.GetValue("RemoteKey", typeof (UbiRemoteKey));
                _transactionState =
                    (StateEnum) info.GetValue("State", typeof (StateEnum));

                _newValues = new Dictionary<int, object>();

                // GetObjectData writes no UpdatedOffsets entry for deleted or forgotten instances,
                // so reading one would throw; an empty list keeps the later replay loop a no-op.
                if (_transactionState == StateEnum.Deleted ||
                    _transactionState == StateEnum.Forgotten)
                {
                    _updatedOffsets = new List<int>();
                }
                else
                {
                    _updatedOffsets = (List<int>) info.GetValue("UpdatedOffsets", typeof (List<int>));
                    foreach (int offset in _updatedOffsets)
                    {
                        // Example: offset 7 is read from "val.7"; string.Concat formats the int
                        // the same way as the string concatenation used when writing.
                        string valueName = string.Concat("val.", offset);

                        object value = info.GetValue(valueName, typeof (object));
                        _newValues[offset] = value;
                    }
                }
            }

            /// <summary>
            /// Turns the surrogate into a real instance in the given main manager's cache. Created
            /// or Inserted states build a fresh instance from the factory named in the remote key.
            /// Updated, Deleted and Forgotten states look the existing object up in the cache, then
            /// in the transaction scopes. New and updated instances then get each transmitted value
            /// written through its property.
            /// </summary>
            internal UbiBaseObject ResolveInstanceAndApplyChanges(SbfBaseMainManager mainManager)
            {
                if (_instance == null)
                {
                    // Becomes true for new and updated instances; deleted or forgotten ones are
                    // only marked deleted and receive no values.
                    bool updateNeeded = false;

                    UbiCache cache = mainManager.Cache;
                    if (_transactionState == StateEnum.Created || _transactionState == StateEnum.Inserted)
                    {
                        var factory = (Factory) cache.World.FindDomainByRemoteName(_remoteKey.InterfaceName);
                        _instance = factory.NewInstance(mainManager);
                        // The key string is parsed against the primary key properties and the
                        // first element is cast to Guid, so this path needs a Guid as the leading
                        // key value, or the cast throws.
                        object[] identity = UbiInterface.ParseIdentity(_remoteKey.Key, factory.PrimaryKey.Properties);
                        var guid = (Guid) (identity[0]);
                        _instance.Init(cache, guid);
                        updateNeeded = true;
                    }
                    else
                    {
                        // Existing objects are looked up by remote key in the cache first; the
                        // scopes are searched only if the cache has no entry.
                        _instance = (UbiBaseObject) cache.Resolve(_remoteKey);
                        if (_instance == null)
                        {
                            // Try to resolve from current ubiquis transaction scopes
                            for (UbiTransactionScope scope = mainManager.ScopeToUse;
                                 scope != null;
                                 scope = scope.ParentScope)
                            {
                                // Walks from the current scope outward through its parent scopes,
                                // matching modified objects by remote key; the innermost scope
                                // with a match wins and the search stops there.
                                UbiBaseObject[] instances = scope.GetFilteredModifiedObjects(
                                    transactable =>
                                        transactable.RemoteKey == _remoteKey);

                                // Two modified objects sharing one key within a single scope break
                                // primary-key uniqueness, so the call fails instead of picking
                                // one.
                                if (instances.Length > 1)
                                {
                                    throw new UbiException("PK integrity violation !!");
                                }
                                if (instances.Length == 1)
                                {
                                    _instance = instances[0];
                                    break;
                                }
                            }

                            // Neither the cache nor any scope knows the key; the exception message
                            // carries the key.
                            if (_instance == null)
                            {
                                throw new UbiException("Could not resolve remote key : " + _remoteKey);
                            }
                        }

                        // Created and Inserted were handled above, so only Deleted, Forgotten and
                        // Updated are valid here; any other state reaches the exception.
                        if (_transactionState == StateEnum.Deleted
                            || _transactionState == StateEnum.Forgotten)
                        {
                            _instance.Delete();
                        }
                        else if (_transactionState == StateEnum.Updated)
                        {
                            updateNeeded = true;
                        }
                        else
                        {
                            throw new UbiException("Invalid instance state : " + _transactionState);
                        }
                    }

                    // Values are applied by offset through the receiving factory's property table,
                    // so sender and receiver must agree on the property offsets of that factory.
                    if (updateNeeded)
                    {
                        Factory factory = _instance.GetFactory();
                        // Offsets arrive in the sender's Properties order, because GetObjectData
                        // appended them while iterating factory.Properties.
                        foreach (int offset in _updatedOffsets)
                        {
                            object value = _newValues[offset];
                            UbiProperty property = factory.GetPropertyByIndex(offset);
                            property.SetInstanceValue(_instance, value);
                        }
                    }
                }

                return _instance;
            }

            /// <summary>
            /// Always writes the remote key and transaction state. Property values are written only
            /// for Created, Inserted or Updated instances. New instances send every eligible
            /// property. Updated ones compare each value with the context they were cloned from and
            /// send only those the property's domain reports as different.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                VelnefenContextClass velnefenContext = _instance.VelnefenContext;

                info.AddValue("RemoteKey", _instance.RemoteKey);
                info.AddValue("State", velnefenContext.TransactionState);

                bool needsUpdate = false;
                VelnefenContextClass serverContext = null;
                // A new instance has no server copy to compare against, so serverContext stays
                // null and every eligible value is sent.
                if (velnefenContext.TransactionState == StateEnum.Created
                    || velnefenContext.TransactionState == StateEnum.Inserted)
                {
                    needsUpdate = true;
                    serverContext = null;
                }
                else if (velnefenContext.TransactionState == StateEnum.Updated)
                {
                    // An updated instance is an edit clone; ClonedFrom is the original, whose
                    // context holds the values last known from the server.
                    needsUpdate = true;
                    serverContext = velnefenContext.ClonedFrom.VelnefenContext;
                }

                if (needsUpdate)
                {
                    var updatedOffsets = new List<int>();

                    SbfContext sbfContext = SbfContext.FromScope(null);
                    // The same sbfContext is used to read both the edited and the original value,
                    // so the comparison is made under one context.
                    Factory factory = _instance.GetFactory();

                    foreach (UbiProperty property in factory.Properties)
                    {
                        // Result, read-only and expression-backed properties are skipped. Only
                        // plain stored values travel, and the receiver writes them back through
                        // SetInstanceValue.
                        if (!property.IsResult && !property.IsReadOnly)
                        {
                            if (string.IsNullOrEmpty(property.ExpressionStr))
                            {
                                object val = velnefenContext.GetPropertyValue(sbfContext, property);
                                bool needToUpdate;

                                if (serverContext != null)
                                {
                                    object valueInServer = serverContext.GetPropertyValue(sbfContext, property);
                                    // Example: Name is "A" in the original and "B" in the clone,
                                    // so AreValuesEqual returns false and the offset and value are
                                    // written; equal values are left out.
                                    needToUpdate = !property.RawDomain.AreValuesEqual(val, valueInServer);
                                }
                                else
                                {
                                    needToUpdate = true;
                                }

                                if (needToUpdate)
                                {
                                    updatedOffsets.Add(property.ValueOffset);
                                    info.AddValue("val." + property.ValueOffset, val);
                                }
                            }
                        }
                    }
                    // Written after the loop so the list matches exactly the val.<offset> entries
                    // added above; it may be empty when nothing changed.
                    info.AddValue("UpdatedOffsets", updatedOffsets);
                }
            }
        }

        public sealed partial class ProxyContextClass : AbstractContext
        {
            /// <summary>
            /// The main manager, resolver id and identity manager are all taken from the relay this
            /// proxy context is attached to.
            /// </summary>
            public override UbiMainManager DefaultMainManager
            {
                get { return Relay.UbiMainManager; }
            }

            internal override string SerializationResolverId
            {
                get { return Relay.CacheId; }
            }

            /// <summary>
            /// Always creates a UbiProxyMappingContext over the relay and the given builder,
            /// whatever trackModified says.
            /// </summary>
            internal override IUbiMappingContext CreateMappingContext(UbiObjectBuilder builder, bool trackModified)
            {
                return new UbiProxyMappingContext(Relay, builder);
            }

            /// <summary>
            /// Null when the proxy has no mapping context, so callers must handle a missing
            /// builder.
            /// </summary>
            internal override UbiObjectBuilder ObjectBuilder
            {
                get
                {
                    if (_mappingContext != null)
                        return _mappingContext.Builder;

                    return null;
                }
            }

            /// <summary>
            /// Inside a scope, a proxy without a remote key or with a transient one is new.
            /// Otherwise an edit clone defers to its original. Any remaining proxy is new exactly
            /// when it has a mapping context.
            /// </summary>
            internal override bool IsNew
            {
                get
                {
                    if (ScopeToUse != null)
                    {
                        if (_remoteKey == null || _remoteKey.IsTransient)
                            return true;
                    }

                    if (ClonedFrom != null)
                        return ClonedFrom.IsNew;

                    return _mappingContext != null;
                }
            }

            internal override IUbiIdentityManager IdentityManager
            {
                get { return Relay.IdentityManager; }
            }

            /// <summary>
            /// Tick of the last server data stored by SetProxyData; -1 makes the next Refresh
            /// request data from the server.
            /// </summary>
            internal long Tick
            {
                get { return _tick; }
                set { _tick = value; }
            }

            /// <summary>
            /// Bits indexed by property value offset that mark which properties have been loaded
            /// from the server or written locally.
            /// </summary>
            internal UbiBitSet PropertyBits
            {
                get { return _propertyBits; }
            }

            /// <summary>
            /// Detaches the proxy from its builder's mapping context, which also changes IsNew and
            /// ObjectBuilder.
            /// </summary>
            internal void ResetMappingContext()
            {
                _mappingContext = null;
            }

            internal UbiProxyMappingContext MappingContext
            {
                get { return _mappingContext; }
            }

            /// <summary>
            /// Reads each identity property through the instance; CopyFrom calls this on the source
            /// before copying its Values, so the key values read here are part of what gets copied.
            /// </summary>
            private void RefreshPrimaryKey()
            {
                Factory factory = Factory;
                foreach (UbiProperty property in factory.IdentityProperties)
                {
                    Instance.GetPropertyValue(property);
                }
            }

            /// <summary>
            /// Turns this context into an edit clone of sourceContext under a different mapping
            /// context, recording the source as ClonedFrom and copying its bits, tick and values.
            /// The assertion rejects cloning into the source's own mapping context. This context's
            /// Values.Length sets the copy length, so the source array must be at least that long.
            /// </summary>
            internal void CopyFrom
                (UbiProxyMappingContext mappingContext,
                    ProxyContextClass sourceContext)
            {
                UbiCore.Assert(sourceContext.MappingContext != mappingContext);
                _mappingContext = mappingContext;
                sourceContext.RefreshPrimaryKey();
                ClonedFrom = sourceContext.Instance;
                _propertyBits = sourceContext._propertyBits;
                _tick = sourceContext._tick;
                Array.Copy(sourceContext.Values, 0, Values, 0, Values.Length);
            }

            /// <summary>
            /// Taken from the last server reply in SetProxyData.
            /// </summary>
            internal int TrackingHash
            {
                get { return _trackingHash; }
            }

            /// <summary>
            /// Builds a remote key from the factory name, the formatted identity values and the
            /// mapping context's builder id (0 without one). propertyToForce replaces one identity
            /// value before formatting. byPassTransient keeps a key for a new object from being
            /// marked transient.
            /// </summary>
            private UbiRemoteKey MakeRemoteKey
                (UbiProperty propertyToForce, object valueToForce, bool byPassTransient)
            {
                Factory factory = Factory;
                UbiProperty[] identityProperties = factory.IdentityProperties;
                int length = identityProperties.Length;
                object[] mixedValues = new object[length];

                int mapperContextId = MappingContext == null ? 0 : MappingContext.Builder.Id;

                for (int i = 0; i < length; i++)
                {
                    // Identity properties are matched by name. Example: with identity (Id, Code)
                    // and propertyToForce Code, mixedValues becomes [current Id, valueToForce].
                    if (propertyToForce != null &&
                        identityProperties[i].Name == propertyToForce.Name)
                    {
                        mixedValues[i] = valueToForce;
                    }
                    else
                    {
                        mixedValues[i] = identityProperties[i].GetInstanceValue(Instance);
                    }
                }

                string pkIdentity = factory.FormatIdentity(mixedValues);
                UbiRemoteKey remoteKey = new UbiRemoteKey(factory.Name, pkIdentity, mapperContextId);

                // Keys of new objects become transient. SetProxyData and IsNew both check for
                // this: transient keys are looked up in the mapping context instead of the relay.
                if (!byPassTransient)
                {
                    if (IsNew)
                    {
                        remoteKey = remoteKey.MakeTransient();
                    }
                }
                return remoteKey;
            }

            /// <summary>
            /// The parameterless overload both builds the key and stores it as this context's
            /// RemoteKey.
            /// </summary>
            internal UbiRemoteKey MakeRemoteKey()
            {
                return MakeRemoteKey(true);
            }

            internal
                UbiRemoteKey MakeRemoteKey(bool assignRemoteKey)
            {
                UbiRemoteKey remoteKey = MakeRemoteKey(null, null, false);

                if (assignRemoteKey)
                {
                    FixRemoteKey(remoteKey);
                }
                return remoteKey;
            }

            /// <summary>
            /// Only replaces the stored key; nothing derived from it is recomputed.
            /// </summary>
            internal void FixRemoteKey(UbiRemoteKey remoteKey)
            {
                _remoteKey = remoteKey;
            }

            /// <summary>
            /// Proxy contexts do not support editing through these base operations; each call
            /// throws.
            /// </summary>
            internal override UbiBaseObject EditLoad()
            {
                throw new UbiException("EditLoad is not implement on proxy layer");
            }

            internal override void EditSave()
            {
                throw new UbiException("EditSave is not implement on proxy layer");
            }

            internal override UbiRemoteKey 
                RemoteKey
            {
                get { return _remoteKey; }
            }

            /// <summary>
            /// Throws on every call for proxy contexts.
            /// </summary>
            internal override UbiRemoteKey GetRemoteKey(UbiIndex uniqueIndex, UbiProperty[] properties)
            {
                throw new UbiException("NIY");
            }

            /// <summary>
            /// Uses the formatted identity held in the remote key, so a key must have been assigned
            /// before this is read.
            /// </summary>
            internal override string IdentityValue
            {
                get { return RemoteKey.Key; }
            }

            /// <summary>
            /// Throws on every call for proxy contexts.
            /// </summary>
            internal override string FormatPropertyValues(UbiProperty[] properties)
            {
                throw new UbiException("NIY");
            }

            /// <summary>
            /// Decides whether a read needs a server round trip. Inside a scope, it returns early
            /// when the proxy's builder isn't the scope's builder or the mapping context reports
            /// the key as current. Outside a scope, a proxy with a mapping context is never
            /// refreshed. Otherwise it fetches when there is no tick, when a requested property
            /// isn't loaded, or when the relay reports staleness; if none holds, it only touches
            /// the proxy.
            /// </summary>
            private void Refresh(UbiBitSet propertyBits, UbiProperty[] properties, bool forceRelation)
            {
                _relay.TrackRemoteChanges(false);
                var scopeToUse = ScopeToUse;
                if (scopeToUse != null)
                {
                    //Built scope is not up to date : no need to refresh proxy
                    if (MappingContext != null)
                    {
                        if (!ReferenceEquals(MappingContext.Builder, scopeToUse.Builder))
                        {
                            return;
                        }

                        if (!MappingContext.NeedsRefresh(RemoteKey))
                        {
                            return;
                        }
                    }
                    
                }
                else
                {
                    if (MappingContext != null)
                    {
                        return; // cannot refresh out-of-the-sky proxy
                    }
                }

                // if Bit set to update is totally included in the local BitSet and if the server
                // state is up to date, no need to trigger a network request
                bool someOfTheReadChecked = !PropertyBits.Inter(propertyBits).Equals(propertyBits);

                // The preceding flag is true when the loaded bits intersected with the requested
                // bits differ from the requested bits. Example: loaded {0,2} and requested {2,3}
                // intersect to {2}, which is unequal to the request, so a request is made.
                if (Tick == -1 || someOfTheReadChecked ||
                    _relay.NeedsRefresh(Instance, forceRelation))
                {
                    // Tick -1 replaces the known tick whenever unloaded properties are requested
                    // or relations are forced; otherwise the current tick is passed on.
                    long tickToUse = (someOfTheReadChecked || forceRelation) ? -1 : Tick;
                    // proxy is out-of-date : needs refresh
                    bool skipRefresh = false;
                    if (_remoteKey != null)
                    {
                        // update the depth of each property to limit the amount of recursion upon server side serialization 
                        _remoteKey.IncrementQueryCount(_relay, properties, ref skipRefresh);
                    }
                    // IncrementQueryCount may set skipRefresh, in which case this read sends no
                    // request at all.
                    if (!skipRefresh)
                    {
                        // Requests everything already loaded plus the new bits, so one reply
                        // refreshes the whole known state.
                        _relay.RefreshProxy(Instance,
                            PropertyBits.Union(propertyBits),
                            tickToUse);
                    }
                }
                else
                {
                    // just touch the proxy
                    _relay.TouchProxy(Instance, propertyBits);
                }
            }

            /// <summary>
            /// Entry point for a single property. Locking on the instance serialises refreshes of
            /// the same proxy, and expression-backed properties force relation resolution.
            /// </summary>
            private void Refresh(UbiProperty property)
            {
                lock (Instance)
                {
                    UbiBitSet propertyBits = new UbiBitSet(property.ValueOffset);
                    Refresh(propertyBits, new[] {property}, !string.IsNullOrEmpty(property.ExpressionStr));
                }
            }

            /// <summary>
            /// Stores a server reply. Only properties whose bit is set and that aren't volatile are
            /// written. Remote keys among the values become proxies: transient keys are looked up
            /// in the mapping context, others in the relay, and a new proxy is created when neither
            /// has one. Afterwards the tick, loaded bits and the relay's tick are updated.
            /// </summary>
            internal void SetProxyData(UbiRemoteData data, UbiBitSet propertyBits)
            {
                UbiProperty[] properties = Factory.Properties;

                // A null reply means the server no longer has the object.
                if (data == null)
                {
                    throw new UbiException("cannot refresh proxy: deleted from server, key=" + RemoteKey);
                }

                _trackingHash = data.TrackingHash;
                object[] values = data.Values;
                // When the reply carries no values, the tracking hash, tick and loaded bits are
                // still updated below.
                if (values != null)
                {
                    // DeserializeHook is called with true before the values are stored and with
                    // false after them, bracketing the update.
                    Instance.DeserializeHook(values, true);
                    UbiObjectBuilder builder = MappingContext?.Builder;
                    // Reply values are indexed by position in Factory.Properties, while the bit
                    // test and SetValue use ValueOffset.
                    for (int i = 0; i < properties.Length; i++)
                    {
                        UbiProperty property = properties[i];
                        if (propertyBits[property.ValueOffset])
                        {
                            object val = values[i];

                            var remoteKey = val as UbiRemoteKey;
                            if (!property.IsVolatile)
                            {
                                if (remoteKey != null)
                                {
                                    // With no mapping context a transient key yields null here, so
                                    // a new proxy is created for it.
                                    UbiBaseObject instanceFromKey = remoteKey.IsTransient ? MappingContext?.LookupProxy(remoteKey) : Relay.GetProxy(remoteKey);

                                    if (instanceFromKey == null)
                                    {
                                        Factory factory = Relay.FindProxyFactory(remoteKey.InterfaceName);
                                        instanceFromKey = factory.NewInstance(Relay.UbiMainManager);
                                        instanceFromKey.Init(Relay, remoteKey, builder);
                                    }

                                    val = instanceFromKey;
                                }

                                // Plain properties convert the wire value through their domain.
                                // Relation values are stored as they are, except that a collection
                                // of remote keys first gets each key linked back to that
                                // collection.
                                if (string.IsNullOrEmpty(property.ExpressionStr))
                                {
                                    val = property.Domain.FromRemote(null, val);
                                }
                                else
                                {
                                    var collection = val as UbiRemoteCollection;
                                    if (collection != null && (collection.Values.Length != 0
                                        ) && collection.Values[0] is UbiRemoteKey)
                                    {
                                        // patch collection : explicit tree
                                        foreach (UbiRemoteKey key in collection.Values)
                                            key.RemoteCollection = collection;
                                    }
                                }
                                SetValue(property, val);
                                // With Guid primary keys, the instance id is kept equal to the key
                                // value.
                                if (property.BelongsToPrimaryKey && Factory.UseGuidAsPK)
                                {
                                    Instance._instanceId = (Guid) val;
                                }
                            }
                        }
                    }

                    Instance.DeserializeHook(values, false);
                }
                _tick = data.Tick;
                // Loaded bits only grow here; ClearInternalValues is what empties them.
                _propertyBits = PropertyBits.Union(propertyBits);
                Relay.TrackTick(Tick);
            }

            /// <summary>
            /// Writes straight into Values at the property's offset, with no bit update, change
            /// tracking or conversion.
            /// </summary>
            private void SetValue(UbiProperty property, object val)
            {
                int offset = property.ValueOffset;
                Values[offset] = val;
            }

            /// <summary>
            /// Handles a write on a proxy. Values equal after domain conversion are ignored. On an
            /// edit clone, plain read-only and primary-key properties cannot change. An existing
            /// object whose scope mapping context reports it stale first refreshes every property
            /// whose slot is still null. Then the bit is set, key changes reach vital relations,
            /// the value is stored (relations also through FixRelation) and the update is
            /// registered.
            /// </summary>
            protected override void
                WritePropertyValue(SbfContext context, UbiProperty property, object val)
            {
                object basicInstanceValue = ReadBasicValue(property);
                object newValue = property.Domain.ConvertValue(Instance, val);
                if (UbiCore.AreEqual(basicInstanceValue, newValue))
                    return;

                if (string.IsNullOrEmpty(property.ExpressionStr))
                {
                    if (ClonedFrom != null) // instance is currently edited
                    {
                        if (property.IsReadOnly)
                        {
                            throw new UbiException(
                                "invalid attempt to modify readonly property " + property.Name);
                        }
                        if (property.BelongsToPrimaryKey)
                        {
                            throw new UbiException(
                                "invalid attempt to modify primary key property " + property.Name);
                        }
                    }
                }

                // Null when there is no scope; otherwise the cast requires the scope builder's
                // mapping context to be a UbiProxyMappingContext.
                var scopeMappingContext = (UbiProxyMappingContext) ScopeToUse?.Builder.MappingContext;

                if (!IsNew && scopeMappingContext != null
                    && scopeMappingContext.NeedsRefresh(RemoteKey))
                {
                    UbiBitSet propertySet = UbiBitSet.Empty;
                    bool doPropertySetRefresh = false;
                    bool forceRelationResolution = false;
                    List<UbiProperty> refreshablePropertiesList = new List<UbiProperty>();
                    // Position in Factory.Properties serves both as the Values slot and as the bit
                    // index. Example: null slots 1 and 4, where 4 is a relation, give a refresh of
                    // bits {1,4} with relation resolution forced.
                    for (int index = 0; index < Factory.Properties.Length; index++)
                    {
                        if (Values[index] == null)
                        {
                            UbiProperty refreshableProperty = Factory.Properties[index];
                            propertySet = propertySet.Union(index);
                            refreshablePropertiesList.Add(refreshableProperty);
                            doPropertySetRefresh = true;
                            if (!string.IsNullOrEmpty(refreshableProperty.ExpressionStr))
                            {
                                forceRelationResolution = true;
                            }
                        }
                    }

                    if (doPropertySetRefresh)
                    {
                        Refresh(propertySet, refreshablePropertiesList.ToArray(), forceRelationResolution);
                    }
                }

                // Setting the bit marks the written property as loaded, so a later read of it does
                // not count it as missing.
                _propertyBits = PropertyBits.Union(property.ValueOffset);
                // A primary key change is pushed to dependent vital objects before the new value
                // is stored.
                if (property.BelongsToPrimaryKey)
                {
                    FixVitalRelations(context, property, newValue);
                }

                if (string.IsNullOrEmpty(property.ExpressionStr))
                {
                    SetValue(property, newValue);
                }
                else
                {
                    // Setting a collection-valued relation is rejected; only single-object
                    // relations can be assigned.
                    if (property.Domain is UbiCollection.Domain)
                    {
                        throw new UbiException("operation not supported: set on collection property");
                    }

                    UpdateObjectProperty(context, property, newValue);
                    // Force referenced object to stay in memory
                    SetValue(property, newValue);
                }
                // Passes the written object's key and factory to the scope's mapping context.
                if (scopeMappingContext != null)
                {
                    scopeMappingContext.AddIfNew(RemoteKey, Factory);
                }


                // Uses the proxy's own mapping context, which must be present for the write to be
                // recorded; the flag reports whether a key property changed.
                MappingContext.AutoAddUpdate(Instance, property.BelongsToPrimaryKey);
            }

            /// <summary>
            /// Handles each property that references keyProp through an index expression and finds
            /// the index arguments that are keyProp itself. A vital object relation gets its
            /// matching index property set to the new key. A collection relation gets its matching
            /// restricting value replaced and, when vital, each member updated. Example: Id becomes
            /// 42 and vital Lines is indexed by OrderId = Id, so every line gets OrderId 42.
            /// </summary>
            private void FixVitalRelations(SbfContext context, UbiProperty keyProp, object newKeyValue)
            {
                foreach (UbiProperty referencingProperty in keyProp.ReferencingProperties)
                {
                    if (referencingProperty.Expression != null &&
                        referencingProperty.Expression.SubExpression is UbiIndexExpression)
                    {
                        UbiIndexExpression indexExpression =
                            referencingProperty.IndexExpression;
                        UbiIndex index = indexExpression.Index;
                        // Index argument jj pairs with index property jj, so the position tells
                        // which property of the related object carries the key.
                        for (int jj = 0; jj < index.Properties.Length; jj++)
                        {
                            UbiExpression expression = indexExpression.Args[jj];
                            UbiProperty indexProp = index.Properties[jj];
                            var propertyExpression = expression as UbiPropertyExpression;
                            if (propertyExpression != null)
                            {
                                UbiProperty subProperty = propertyExpression.Property;
                                if (ReferenceEquals(subProperty, keyProp))
                                {
                                    // this is a key differentiator to a vital object
                                    // Update them right away
                                    if (referencingProperty.Domain is Factory)
                                    {
                                        if (referencingProperty.IsVitalRelationship)
                                        {
                                            UbiBaseObject subObject =
                                                (UbiBaseObject)
                                                    Instance.GetPropertyValue(referencingProperty);
                                            subObject.SetPropertyValue(context, indexProp, newKeyValue);
                                            // The relation slot is rewritten with the same object
                                            // so Values stays in step with the value just read.
                                            SetValue(referencingProperty, subObject);
                                        }
                                    }
                                    else if (referencingProperty.Domain is UbiCollection.Domain)
                                    {
                                        UbiCollection source =
                                            (UbiCollection) Instance
                                                                .GetPropertyValue(referencingProperty);
                                        // A restricting value is replaced only when both arrays
                                        // reach position jj and the sort expression there targets
                                        // the same index property.
                                        if (
                                            source.SortExpressions.Length > jj &&
                                            source.RestrictingValues.Length > jj)
                                        {
                                            var uExpression = source.SortExpressions[jj] as UbiPropertyExpression;
                                            if (uExpression != null)
                                            {
                                                UbiProperty restrictingProp =
                                                    uExpression.Property;
                                                if (ReferenceEquals(restrictingProp, indexProp))
                                                    source.RestrictingValues[jj] = newKeyValue;
                                            }
                                        }
                                        if (referencingProperty.IsVitalRelationship)
                                        {
                                            foreach (UbiBaseObject baseObject in source)
                                            {
                                                baseObject.SetPropertyValue
                                                    (context, indexProp, newKeyValue);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Only object values are accepted for relation writes; null or any other value throws.
            /// Sub-objects are auto-created only when the world allows it and the relation is
            /// vital.
            /// </summary>
            private void UpdateObjectProperty(SbfContext context, UbiProperty prop, object val)
            {
                UbiBaseObject baseObject = val as UbiBaseObject;
                if (baseObject == null)
                {
                    throw new UbiException
                        ("bad value for UpdateObjectRelation: " + (val != null ? val.ToString() : null));
                }

                Instance.FixRelation
                    (context, prop, baseObject,
                        Instance.World.AutoCreateSubObjects &&
                        prop.IsVitalRelationship);
            }

            /// <summary>
            /// Packs this proxy's plain property values to send with the given action. Volatile
            /// properties transmit ToRemote(null) but are still read when mandatory, so a missing
            /// value is caught. Stored properties are read through GetDirectPropertyValue, which
            /// may refresh from the server first. Expression properties always send null. Key,
            /// builder id, tick and loaded bits travel along.
            /// </summary>
            internal UbiRemoteBuilderData
                GetRemoteBuilderData(UbiRemoteBuilderData.ActionEnum action)
            {
                bool transmitsValues = action != UbiRemoteBuilderData.ActionEnum.Delete;
                object[] values = new object[Values.Length];
                using (SbfContext context = SbfContext.FromMainManager(Instance.MainManager))
                {
                    for (int i = 0; i < Values.Length; i++)
                    {
                        UbiProperty property = Factory.Properties[i];
                        object instanceValue;
                        object readValue;
                        // mandatory is always false for Delete, so deleted objects skip the
                        // mandatory check.
                        bool mandatory = transmitsValues && property.IsMandatory;
                        if (string.IsNullOrEmpty(property.ExpressionStr))
                        {
                            if (property.IsVolatile)
                            {
                                instanceValue = null;
                                readValue = mandatory
                                    ? property.GetInstanceValue(context, Instance)
                                    : null;
                            }
                            else
                            {
                                instanceValue = GetDirectPropertyValue
                                    (context, property, false);
                                readValue = instanceValue;
                            }
                            if (mandatory && readValue == null)
                            {
                                throw new UbiException
                                    (Instance.World.ErrorMessageProvider
                                        .MandatoryPropertyIsNotSet(Instance, property), Instance);
                            }
                            values[i] = (property.Domain.ToRemote(instanceValue));
                        }
                        else
                        {
                            values[i] = null;
                        }
                    }
                }
                // Needs a mapping context, since its builder id identifies where the data belongs.
                return new UbiRemoteBuilderData(action, RemoteKey,
                    MappingContext.Builder.Id, values, Tick, PropertyBits);
            }

            /// <summary>
            /// Evaluates an index-based relation only when every property argument of the index has
            /// a value. A null key, or a string key that is the domain's default value, returns
            /// null without querying. A remote-key result is replaced by its relay proxy.
            /// </summary>
            private object QueryIndexValueIfNeeded(SbfContext context, UbiProperty property)
            {
                // Relations not defined through an index are never queried here.
                if (!(property.Expression.SubExpression is UbiIndexExpression))
                {
                    return null;
                }

                foreach (UbiExpression expr in property.IndexExpression.Args)
                {
                    var propertyExpression = expr as UbiPropertyExpression;
                    if (propertyExpression != null)
                    {
                        object key = GetDirectPropertyValue(context, propertyExpression.Property, false);
                        bool hasValidKey = true;
                        if (key == null)
                        {
                            hasValidKey = false;
                        }
                        else if (propertyExpression.Property.Domain is UbiString.Domain && key == propertyExpression.Property.Domain.DefaultValue)
                        {
                            hasValidKey = false;
                        }

                        if (!hasValidKey)
                        {
                            return null;
                        }
                    }
                }

                object value = property.Expression.GetValue(context, Instance);

                var remoteKey = value as UbiRemoteKey;
                if (remoteKey != null)
                {
                    value = Relay.GetProxy(remoteKey);
                }
                return value;
            }

            /// <summary>
            /// Sort expressions are all of the index's expressions, but restricting values stop at
            /// the first null argument. Constants are evaluated without an instance, and every
            /// other argument must be a property expression. Example: arguments (propX, 5, null)
            /// yield [value of propX, 5].
            /// </summary>
            private void ComputeSortExpressionsAndRestrictingValues(
                SbfContext context, UbiIndexExpression indexExpression,
                out UbiExpression[] sortExpressions, out object[] restrictingValues)
            {
                // We can create the proxy instance with restricing criteria
                sortExpressions = indexExpression.Index.Expressions;
                UbiExpression[] indexArgs = indexExpression.Args;
                var proxyRestrictingValuesList = new List<object>();
                for (int jj = 0; jj < sortExpressions.Length; jj++)
                {
                    if (indexArgs[jj] == null)
                        break;

                    object value;
                    var expression = indexArgs[jj] as UbiConstantExpression;
                    if (expression != null)
                    {
                        value = expression.GetValue(context, null);
                    }
                    else
                    {
                        value = GetDirectPropertyValue
                            (context, ((UbiPropertyExpression) indexArgs[jj]).Property);
                    }
                    proxyRestrictingValuesList.Add(value);
                }
                restrictingValues = proxyRestrictingValuesList.ToArray();
            }

            /// <summary>
            /// Reads a property for the proxy: existing objects refresh first, then the stored slot
            /// is read. Plain properties return it directly. A relation is recomputed when, inside
            /// a scope, the held object no longer matches its index, or when a new object has none;
            /// otherwise a scope evaluates the expression. Collections are completed from scopes,
            /// mirrored into an edit clone and optionally turned into proxy collections.
            /// </summary>
            private object GetDirectPropertyValue
                (SbfContext context, UbiProperty property, bool processRemoteCollections)
            {
                UbiTransactionScope scope = context.Scope;
                if (!IsNew)
                {
                    Refresh(property);
                }
                object value = ReadBasicValue(property);

                if (!string.IsNullOrEmpty(property.ExpressionStr))
                {
                    bool needsRecompute = false;
                    // Inside a scope, a held related object is checked against its index
                    // arguments; a mismatch means a key changed since it was stored.
                    if (scope != null && property.Domain is Factory) // serverobject:checkrelation
                    {
                        UbiBaseObject baseValue = value as UbiBaseObject;
                        if (value != null)
                        {
                            var indexExpression = property.Expression.SubExpression as UbiIndexExpression;
                            if (indexExpression != null)
                            {
                                if (!indexExpression.MatchesResult(context, Instance, baseValue))
                                {
                                    needsRecompute = true;
                                }
                            }
                        }
                    }
                    // A new object has no server data, so an empty relation slot must be computed
                    // locally.
                    if (IsNew && value == null)
                    {
                        needsRecompute = true;
                    }

                    // With no recompute needed, a mapping scope supplies the value by evaluating
                    // the expression in a context built on that scope, bypassing the stored slot.
                    if (!needsRecompute)
                    {
                        var mappingScope = ScopeToUse;
                        if (mappingScope != null)
                        {
                            using (var virtualContext = SbfContext.FromScope(mappingScope))
                            {
                                var val = property.EvaluateExpression(virtualContext, Instance);
                                return val;
                            }
                        }
                    }

                    // _NULL_OBJECT marks a relation that was computed and found empty, so the slot
                    // is no longer null for the IsNew check; it is mapped back to null before
                    // returning.
                    if (needsRecompute)
                    {
                        value = QueryIndexValueIfNeeded(context, property);
                        if (value == null)
                        {
                            value = _NULL_OBJECT;
                        }
                        SetValue(property, value);
                    }

                    if (value == _NULL_OBJECT)
                    {
                        value = null;
                    }

                    var collectionDomain = property.Domain as UbiCollection.Domain;

                    if (collectionDomain != null)
                    {
                        var remoteCollection = (UbiRemoteCollection) value;
                        var proxyDomain = (Factory) collectionDomain.ElementDomain;
                        List<UbiRemoteKey> newKeys = null;

                        // Inside a scope with an index-based collection, an empty remote
                        // collection is built when none is stored. It uses the index name, element
                        // domain, formatted sort expressions and restricting values. Every scope
                        // from GetScopesToUpdateFrom then patches it and collects keys of new
                        // objects.
                        if (scope != null)
                        {
                            if (property.Expression.SubExpression is UbiIndexExpression)
                            {
                                ComputeSortExpressionsAndRestrictingValues(context, property.IndexExpression,
                                    out var sortExpressions, out var restrictingValues);

                                if (remoteCollection == null)
                                {
                                    var sortStrings = new string[sortExpressions.Length];
                                    for (int index = 0; index < sortExpressions.Length; index++)
                                    {
                                        sortStrings[index] = sortExpressions[index].Format(true);
                                    }

                                    remoteCollection = new UbiRemoteCollection
                                        (property.IndexExpression.Index.Name,
                                            collectionDomain.ElementDomain.Name,
                                            new object[0],
                                            sortStrings, 0, restrictingValues);
                                }
                                // find builder in the stack which hasn't got the value
                                // patch the stack
                                // let the target transaction resolve the context request
                                Stack<UbiTransactionScope> scopes =
                                    AbstractContext
                                        .GetScopesToUpdateFrom(-1, ScopeToUse, proxyDomain);

                                while (scopes.Count > 0)
                                {
                                    scope = scopes.Pop();

                                    var newScope = (UbiProxyMappingContext) scope.Builder.MappingContext;
                                    if (newKeys == null) // lazy instantiation
                                    {
                                        newKeys = new List<UbiRemoteKey>();
                                    }

                                    newScope.PatchRemoteKeys
                                        (proxyDomain, remoteCollection,
                                            sortExpressions, newKeys);
                                }
                            }
                        }

                        // do we already have an edit clone for this values
                        UbiTransactionScope currentScope = ScopeToUse;
                        // An edit clone of this instance in the current scope gets the same remote
                        // collection, so both contexts see one value.
                        if (currentScope != null)
                        {
                            var cloneInstance =
                                (UbiBaseObject) currentScope.Builder.LookupEditClone(Instance);
                            if (cloneInstance != null)
                            {
                                var cloneContext = (ProxyContextClass) cloneInstance.Context;
                                cloneContext.SetValue(property, remoteCollection);
                            }
                        }

                        // Callers that pass false get the remote collection with keys, not
                        // proxies.
                        if (!processRemoteCollections)
                        {
                            return remoteCollection;
                        }

                        // Keys of objects created in scopes are turned into proxies and appended
                        // to the proxies for the stored keys.
                        UbiCollection objectCollection = Relay.GetProxies(remoteCollection);
                        if (newKeys != null && newKeys.Count > 0)
                        {
                            // append new ones ?
                            string domainName = remoteCollection.DomainName;
                            string indexName = remoteCollection.IndexName;
                            object[] remoteValues = newKeys.ToArray();
                            UbiRemoteCollection newRemoteCollection = new UbiRemoteCollection
                                (domainName, indexName, remoteValues,
                                    remoteCollection.SortStrings,
                                    remoteCollection.SortBits,
                                    remoteCollection.RestrictingValues);

                            UbiCollection newlyCreatedInstanceCollection = Relay.GetProxies(newRemoteCollection);

                            foreach (object obj in newlyCreatedInstanceCollection)
                            {
                                objectCollection.Add(obj);
                            }
                        }
                        // Outside any scope the returned collection is read-only.
                        if (scope == null)
                        {
                            // context state to update
                            objectCollection = objectCollection.MakeReadOnly();
                        }
                        return objectCollection;
                    }
                }

                return value;
            }

            /// <summary>
            /// Copies values, volatile fields, loaded bits and remote key from another proxy
            /// context; the source's Values length sets the copy size. The tick and mapping context
            /// stay as they were.
            /// </summary>
            internal override void
                CopyContextValues(AbstractContext sourceContext)
            {
                ProxyContextClass proxyContextSource = (ProxyContextClass) sourceContext;
                Array.Copy(proxyContextSource.Values, 0, Values, 0, proxyContextSource.Values.Length);
                Instance.CopyVolatileFieldsFrom(proxyContextSource.Instance);
                _propertyBits = proxyContextSource._propertyBits;
                _remoteKey = proxyContextSource._remoteKey;
            }

            /// <summary>
            /// Full context copies are not supported for proxies; every call throws.
            /// </summary>
            internal override void
                CopyContext(AbstractContext sourceContext)
            {
                throw new UbiException("Not implemented");
            }

            /// <summary>
            /// Drops every cached value and resets the tick to -1 with empty bits, so Refresh
            /// treats the proxy as needing a fetch; the values that can be recovered from the
            /// remote key are then put back.
            /// </summary>
            internal void ClearInternalValues()
            {
                this.Values = new object[this.Values.Length];

                _tick = -1;
                _propertyBits = UbiBitSet.Empty;

                ExtractValuesFromRemoteKey(this.Relay, this.RemoteKey);
            }
        }

        /// <summary>
        /// Integer-backed enumeration whose only instances are the static fields below, because the
        /// constructor is private.
        /// </summary>
        [Serializable]
        public class PositionEnum : UbiEnum
        {
            PositionEnum(int i) : base(i)
            {
            }

            /// <summary>
            /// Returns the same integer as the implicit conversion to int.
            /// </summary>
            public int Operator
            {
                get { return I; }
            }

            public static implicit operator int(PositionEnum position)
            {
                return position.I;
            }

            public static readonly PositionEnum
                LessThan = new PositionEnum(3);

            public static readonly PositionEnum
                LessOrEqual = new PositionEnum(4);

            public static readonly PositionEnum
                Equal = new PositionEnum(1);

            public static readonly PositionEnum
                GreaterOrEqual = new PositionEnum(6);

            public static readonly PositionEnum
                GreaterThan = new PositionEnum(5);

            /// <summary>
            /// Domain object that lets PositionEnum values be handled like other property domains.
            /// </summary>
            public static readonly UbiEnum.Domain DefaultDomain =
                new UbiEnum.Domain(typeof(PositionEnum), true);
        }
    }
}
