using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Security;

namespace Valdera.Kernel.Meta
{
  /// <summary>
  /// This is the root of all business classes that can be stored in a database.
  ///
  /// </summary>
  public abstract partial class UbiBaseObject : UbiKernelObject, UbiTransactable
  {

    /// <summary>
    /// Just to call the constructor which takes a VelnefenContext instance.
    /// It is here to get around the restriction of passing more than one parameter
    /// from <see cref="SbfContext.ConstructObject"/>.
    /// </summary>
    public sealed partial class VelnefenContextClass : AbstractContext
    {
      /// <summary>
      /// Creates a <see cref="UbiRemoteData"/> by applying the provided bitset to this instance.
      /// </summary>
      /// <param name="propertyBits">Objects of different types can share the same remote type.
      /// In order to encode this context into a <see cref="UbiRemoteData"/>, we only encode
      /// the properties whose bits are set to 1 in this bitset.  For example, consider
      /// <c>ElectronicOrder extends Order</c>, and both have a required property <c>Quantity</c>.
      /// If an instance of <c>Order</c> is set as the destination of a <c>RequiredReference</c>
      /// from another class, then this bitset must have a flag set for <c>Order.Quantity</c>.
      /// </param>
      /// <param name="tick">The cutoff tick value.</param>
      /// <returns>A newly created remote data.</returns>
      public UbiRemoteData GetRemoteData(UbiBitSet propertyBits, long tick)
      {
        // Nothing is encoded unless this object changed after the caller's cutoff tick. In that
        // case the values array stays null and the client keeps what it already has.
        var transactionTick = TransactionTick;

        Factory factory = Factory;
        object[] values = null;

        if (transactionTick > tick)
        {
          values = new object[factory.Properties.Length];

          foreach (UbiProperty _prop in factory.Properties)
          {
            // Variant and volatile properties are never sent, so their slots stay null in the
            // array. The null check below runs only after Domain has already been dereferenced.
            if ((_prop.Domain is UbiVariant.Domain)
                || _prop.IsVolatile)
            {
              continue;
            }
            else if (_prop != null)
            {
              // A null bitset means every non-skipped property is encoded. Otherwise only the bits
              // set for this remote type are sent, so that subtypes sharing a remote type send the
              // same shape.
              if ((propertyBits == null) || propertyBits[_prop.ValueOffset])
              {
                object val;
                if (_prop.Domain is UbiVariant.RawValueDomain)
                {
                  val = Instance.GetPropertyValue(_prop);
                }
                else
                {
                  // We call this wherever we create or gather collections, etc because it is told to...
                  val = _prop.GetInstanceValue(Instance);
                }

                val = _prop.Domain.ToRemote(val);

                values[_prop.ValueOffset] = val;
              }
            }
          }
        }

        // Unlike GetRemoteDatas, this sends a hash of the object key, and it sends a transient key
        // while the object is still new.
        var objectKey = factory.PrimaryKey.GetObjectKey(Instance).GetHashCode();
        UbiRemoteKey key = this.RemoteKey;
        // A new object has no persisted identity yet, so the client gets a transient key rather
        // than the permanent one.
        if (this.IsNew)
        {
          key = key.MakeTransient();
        }

        var remoteData = new UbiRemoteData(factory.Name, key, values, transactionTick, objectKey);

        return remoteData;
      }

      /// <summary>
      /// Creates a <see cref="UbiRemoteData"/> by applying the provided bitset to this instance.
      /// </summary>
      /// <param name="propertyBits">Objects of different types can share the same remote type.
      /// In order to encode this context into a <see cref="UbiRemoteData"/>, we only encode
      /// the properties whose bits are set to 1 in this bitset.  For example, consider
      /// <c>ElectronicOrder extends Order</c>, and both have a required property <c>Quantity</c>.
      /// If an instance of <c>Order</c> is set as the destination of a <c>RequiredReference</c>
      /// from another class, then this bitset must have a flag set for <c>Order.Quantity</c>.
      /// </param>
      /// <param name="tick">The cutoff tick value.</param>
      /// <returns>A newly created remote data.</returns>
      public UbiRemoteData GetRemoteDatas(UbiBitSet propertyBits, long tick)
      {
        long transactionTick = TransactionTick;

        Factory factory = this.Factory;
        object[] values = null;
        if (transactionTick > tick)
        {
          values = new object[factory.Properties.Length];
          foreach (UbiProperty _prop in factory.Properties)
          {
            if ((_prop.Domain is UbiVariant.Domain) || _prop.IsVolatile)
            {
              continue;
            }
            else if (_prop != null)
            {
              if ((propertyBits == null) || propertyBits[_prop.ValueOffset])
              {
                object val;
                if (_prop.Domain is UbiVariant.RawValueDomain)
                {
                  val = Instance.GetPropertyValue(_prop);
                }
                else
                {
                  // We call this wherever we create or gather collections, etc because it is told to...
                  val = _prop.GetInstanceValue(Instance);
                }

                val = _prop.Domain.ToRemote(val);

                values[_prop.ValueOffset] = val;
              }
            }
          }
        }

        // Same encoding as GetRemoteData, except that the object-key hash is always 0 and the key
        // is never made transient.
        var remoteData = new UbiRemoteData(factory.Name, RemoteKey, values, transactionTick, 0);

        return remoteData;
      }

      /// <summary>
      /// Decides which properties a remote client may write back. Read-only properties are writable
      /// only when they belong to the primary key, so identity can still be set. Collections,
      /// interfaces and variants are never writable. Object references are writable only when the
      /// referenced factory stands for a value.
      /// </summary>
      private static bool IsRemoteAssignable(UbiProperty property)
      {
        if (property == null)
        {
          return false;
        }

        if (property.IsReadOnly && !property.BelongsToPrimaryKey)
        {
          return false;
        }
        if (property.Domain is UbiCollection.Domain)
        {
          return false;
        }
        var factory = property.Domain as UbiBaseObject.Factory;
        if (factory != null)
        {
          if (factory.StandsForValue)
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        var ubiInt = property.Domain as UbiInterface;
        if (ubiInt != null)
        {
          return false;
        }
        var variant = property.Domain as UbiVariant.Domain;
        if (variant != null)
        {
          return false;
        }

        return true;
      }

      /// <summary>
      /// Sets this context using the specified context (remote data).
      /// </summary>
      /// <param name="agent">The agent.</param>
      /// <param name="data">The data.</param>
      public void SetRemoteData(SbfRemoteAgent agent, UbiRemoteBuilderData data)
      {
        Factory factory = this.Factory;
        UbiProperty[] properties = factory.Properties;
        object[] values = data.Values;
        UbiBitSet propertyBits = data.PropertyBits;
        // Incoming values are matched to properties by position. A length mismatch means the
        // client built the data against a different property layout, so nothing is applied.
        if (properties.Length != values.Length)
        {
          throw new UbiException("length mismatch between properties and values");
        }

        for (int i = 0; i < values.Length; i++)
        {
          UbiProperty property = properties[i];
          // Computed (expression) properties and properties whose bit is clear are left unchanged.
          // propertyBits is indexed without a null check, so the incoming data must carry a
          // bitset.
          if (string.IsNullOrEmpty(property.ExpressionStr) &&
              IsRemoteAssignable(property) &&
              propertyBits[property.ValueOffset])
          {
            object val = property.Domain.FromRemote(agent, values[i]);

            property.SetInstanceValue(Instance, val);

            // When using ubiguid as the primary key we need to make sure
            // the instance GUID property is also added. It uses a standard Guid rather
            // than a UbiGuid though so we must unbox it first.
            if (property.BelongsToPrimaryKey && factory.UseGuidAsPK)
            {
              // This cast assumes FromRemote yields a boxed Guid for a primary-key property when
              // UseGuidAsPK is set. Any other type throws here.
              Instance.InstanceIdValue = (Guid)val;
            }
          }
        }
      }

      /// <summary>
      /// Builds the full value array for a client, with no tick or bitset filtering. Collections
      /// are not remote-assignable, so instead of their contents they get an empty remote
      /// collection of the element type.
      /// </summary>
      public object[] GetInitialData()
      {
        Factory factory = Factory;
        UbiProperty[] properties = factory.Properties;
        object[] values = new object[factory.Properties.Length];
        foreach (UbiProperty prop in properties)
        {
          if (IsRemoteAssignable(prop))
          {
            object val = prop.GetInstanceValue(Instance);
            val = prop.Domain.ToRemote(val);

            values[prop.ValueOffset] = val;
          }
          // we need this in case a collection of collections is specified as a remote type and it doesn't fit
          //  in the remotable set that IsRemoteAssignable allows
          else if (prop.Domain is UbiCollection.Domain)
          {
            UbiDomain elementDomain = ((UbiCollection.Domain) prop.Domain).ElementDomain;
            values[prop.ValueOffset] = elementDomain.NewCollection().ToRemoteCollection();
          }
        }
        return values;
      }

      internal bool SupportsHistorization
      {
        get
        {
          return Factory.VelnefenSupportsHistorization;
        }
      }

      /// <summary>
      /// Initializes the values of this context from the current row of a SQL result set.
      /// </summary>
      internal void InitFromSql(SbfSqlDialect dialect, ref int colIndex, UbiSqlResultSet rs, UbiProperty[] properties, long transactionTick)
      {
        var factory = Factory;
        foreach (UbiProperty property in properties)
        {
          if (SkipColumn(Cache, property, dialect))
          {
            // A value never stored (volatile, result) starts from its default, as on a new instance.
            if ((property.IsVolatile || property.IsResult) && ReadRawValue(property) == null)
            {
              WritePropertyDefaultValue(property);
            }
            continue;
          }

          object val;

          if (property.ShouldBeLoadedOnDemand && dialect.HasExtraColumns())
          {
            val = LoadOnDemandMarker;
          }
          else
          {
            val = property.GetSqlValue(Cache, dialect, rs, colIndex);
          }

          if (!string.IsNullOrEmpty(property.DomainParameterName))
          {
            // Domain parameters are stored as integers, so the value read for such a property has
            // to box an int. Any other type fails the cast here.
            Cache.SetDomainParameterValue(property.DomainParameterName, (int) val);
          }

          WriteBasicValue(property, val);

          // A load-on-demand property consumed no columns, so the column cursor only advances
          // after a real read. Otherwise the following properties would read from the wrong
          // columns.
          if (val != LoadOnDemandMarker)
          {
            // Nothing was read from the result-set when using the load on demand path
            colIndex += property.SqlColumnCount;
          }
        }

        // The state and tick are set only after every column has been read. If a read throws, the
        // context is not marked Cached with half its values filled.
        TransactionState = UbiBaseObject.StateEnum.Cached;
        TransactionTick = transactionTick;
      }

      internal void InitFromSql(SbfSqlDialect dialect, UbiSqlResultSet rs, UbiProperty[] properties, long transactionTick)
      {
        var colIndex = 0;
        InitFromSql(dialect, ref colIndex, rs, properties, transactionTick);
      }

      /// <summary>
      /// Decomposes a flattened result set to its initial form and sets the properties of
      /// this big container object.
      /// </summary>
      /// <param name="dialect">The <c>SQLDialect</c>.</param>
      /// <param name="rs">The result set.</param>
      /// <param name="flatI">The flattened index.</param>
      internal void InitFromFlatSql(SbfSqlDialect dialect, UbiSqlResultSet rs, int flatI)
      {
        var colIndex = 0;
        Factory factory = this.Factory;

        // first loop to find out how many columns to skip
        foreach (UbiProperty property in factory.Properties)
        {
          if (SkipColumn(Cache, property, dialect))
          {
            continue;
          }

          if (!property.IsFlatIndex)
          {
            colIndex += property.SqlColumnCount;
          }
        }

        // Flattened rows repeat the same column group once per element, and flatI is 1-based. With
        // a group width of 4 columns, flatI = 3 starts reading at column 8. Flat-index properties
        // occupy no columns of their own within that group, since their value is flatI itself.
        var indexBase = (flatI - 1) * colIndex;

        // second loop to set the values
        foreach (UbiProperty property in factory.Properties)
        {
          if (SkipColumn(Cache, property, dialect))
          {
            continue;
          }

          object val;

          if (property.IsFlatIndex)
          {
            val = UbiInteger.Box(flatI);
          }
          else
          {
            try
            {
              val = property.Domain.GetSqlValue(Cache, dialect, rs, indexBase);
              indexBase += property.SqlColumnCount;
            }
            catch (Exception e)
            {
                throw new UbiException(e, "Cannot read property: " + property.FullName);
            }
          }

          WriteBasicValue(property, val);
        }


        TransactionState = UbiBaseObject.StateEnum.Cached;
      }

      /// <summary>
      /// Returns an instance of business logic object. The instance is created
      /// out of the database select result-set.<br />
      /// Note that a priori it is a <c>Book</c> instance that is returned,
      /// even if this is a <c>ManagedBook</c> result-set.<br />
      /// Indeed, the object-key resulting from the projections and selections of
      /// the result-set is that of the general business-logic class the <c>AbstractContext</c>
      /// serves. We still access the specialized object from the result-set.
      /// </summary>
      /// <param name="context">The handling <see cref="SbfContext"/>.</param>
      /// <param name="classMap">Where to look for the instance before creating it and where
      /// it is registered.</param>
      /// <returns>The interned instance.</returns>
      internal UbiBaseObject InternInstance(SbfContext context, UbiClassMap classMap)
      {
        object[] pks = GetPrimaryKeyValues(context);

        // The lookup happens before the deleted check, so that a stale cached copy with the same
        // key can be evicted.
        UbiBaseObject retVal = classMap.VelnefenGetObjectAtKey(pks);

        // For a deleted row, the freshly loaded instance replaces any cached one in the map, but
        // the caller gets null so the row is not treated as live.
        if (Instance.ECommerceIsDeleted)
        {
          if (retVal != null)
          {
            classMap.TryRemoveObject(retVal);
          }

          classMap.AddInstance(Instance);

          return null;
        }

        // An already-interned object wins, so the caller always shares one instance per key. The
        // freshly built instance is then discarded without OnSqlLoad.
        if (retVal != null)
        {
          return retVal;
        }

        if (classMap != null)
        {
          classMap.AddInstance(context, this.Instance);
        }

        Instance.OnSqlLoad();

        TransactionState = UbiBaseObject.StateEnum.Cached;

        return Instance;
      }


      /// <summary><em>
      ///     This method is part of the framework I/O API.
      ///     It is invoked by the object builder at commit time in order to setup context pointers to the
      ///     newly created context instances. It is called for all the types along the type hierarchy,
      ///     which each have a different factory and declaring class.
      ///     It is guaranteed not to be called when in the context of a cache, so the logic may rely on that.
      /// </em></summary>
      /// <remarks>
      ///     Velnefen and I/O semantics, like for this method, are as follows: <br />
      ///     <c>_context</c> and <c>_instance</c> are never null. They both point to newly created instances. <br />
      ///     There are no other objects in the system with the same primary key. <br />
      /// </remarks>

      internal void RegisterNewInstanceIntoBuilder(UbiObjectBuilder builder)
      {
        Factory factory = this.Factory;
        using (var accessControlGate = UbiAccessControlGate.GetAccessControlGate(factory))
        {
          UbiAccessControlGate.Demand(accessControlGate, factory?.CreatePermission, Instance);
          _builder = builder;

          // we'd just love to use the SetDefaults mehtod, but we can't
          //  because we need to be able to distinguish between
          //  defaults and modified values.
          // NOTE: we use ReadBasicValue instead of ReadPropertyValue, so that the code does nothing for user-extended
          //    properties.  Those will be handled by ApplyPendingConstructorChanges.
          foreach (UbiProperty property in Factory.Properties)
          {
            if (ReadBasicValue(property) == null)
            {
              WritePropertyDefaultValue(property);
            }
          }
        }
      }

      internal void UpdateFromEditClone(VelnefenContextClass velnefenContext)
      {
        Values = UbiArray.Clone(velnefenContext.Values);
      }

      /// <summary>
      /// When we want to edit a persistent object, we create a clone of it first (see <see cref="UbiBaseObject.Clone"/>).
      /// When we then change a propery of the clone, the object tree below gets replicated so that the tree upto the root
      /// is replicated and persisted.
      /// </summary>
      internal void InitClone(UbiObjectBuilder builder, UbiBaseObject objToClone, bool forEdit)
      {
        objToClone.AssertVelnefenLayer();

        VelnefenContextClass source = objToClone.VelnefenContext;
        // check for circular situations
        for (UbiBaseObject current = objToClone; null != current; current = current.Context.ClonedFrom)
        {
          if (current == this.Instance)
          {
            throw UbiCore.InternalError("circularity in clone chain: " + objToClone);
          }
        }

        _builder = builder;
        TransactionTick = source.TransactionTick;

        // ECP TransactionState defines if an object was modified, for ECP cached values
        // aren't modified but, the object could have been modified after being inserted or updated
        // if the object have to be updated again in the future, the state is already not Up to date when
        // Update is called so we have to update it directly, the state is set to UpToDate at the end of this method
        if (source.TransactionState == UbiBaseObject.StateEnum.Cached)
        {
          // if it's cached, the object can't be previously modified because it's read only
          // the default state right now is UpToDate so no need to change anything
          TransactionState = UbiBaseObject.StateEnum.UpToDate;
        }
        else if (source.TransactionState == UbiBaseObject.StateEnum.Inserted)
        {
          TransactionState = UbiBaseObject.StateEnum.UpToDate;
        }
        else if (source.TransactionState == UbiBaseObject.StateEnum.Updated)
        {
          TransactionState = UbiBaseObject.StateEnum.UpToDate;
        }
        else
        {
          TransactionState = source.TransactionState;
        }

        if (forEdit)
        {
          // Editing a cached object snapshots it as BeforeUpdates. Cloning a clone reuses the
          // existing snapshot, so BeforeUpdates always refers to the original pre-edit state.
          if (source.IsCached)
          {
            BeforeUpdates = objToClone.Clone(builder, false);
            BeforeUpdates.VelnefenContext._isBeforeUpdates = true;
          }
          else
          {
            BeforeUpdates = source.BeforeUpdates;
            Instance.CopyVolatileFieldsFrom(objToClone);
          }
        }

        // primary key values should be set BEFORE copying the values,
        // because the latter may contain object that are equal to ourselves
        // somewhere along the relationship in which case it would set
        // _context properly.
        _primaryKeyValue = source._primaryKeyValue;
        ClonedFrom = objToClone;

        // Values are copied into the existing array, which must already be at least as long as the
        // source's. The copy is shallow, so referenced objects are shared with the source.
        Array.Copy(source.Values, Values, Values.Length);

        foreach (var kvp in source.CachedIndexValues)
        {
          CachedIndexValues.Add(kvp.Key, kvp.Value);
        }

        // Computed values belonged to the source and may depend on state that edits will change.
        ResetComputedProperties();
      }

      internal bool DeletedByCascade { get; set; }
      internal SbfBulkDeleteInfos BulkDeleteAction { get; set; }
      internal UbiLockManager.Lock Lock { get; set; }

      internal object GetLocalKey(SbfContext context)
      {
        if (_localKey == null)
        {
          // The key is computed once and then memoised. If primary-key values change afterwards,
          // the stale key is still returned.
          _localKey = Factory.UseGuidAsPK ? GetPrimaryKey(context) : UbiHashKey.BuildLocalKey(Factory, GetPrimaryKeyValues(context));
        }
        return _localKey;
      }

      internal void ResetDirty()
      {
        IsDirty = false;
      }

      internal void MarkDirty()
      {
        IsDirty = true;
      }

      /// <summary>
      /// Gets a value indicating if the current velnefen instance has been modified or not.
      /// </summary>
      /// <value>True if the object is dirty, false otherwise.</value>
      /// <remarks>
      /// This field is handled by a set of coordinated method calls.
      /// Whenever a property on a velnefen object is set via one of the SetXXXPropertyValue
      /// methods, the InternalSetInstanceValue method is called to update the relevant context
      /// instance.  InternalSetInstanceValue will mark the context of dirty through MarkDirty.
      /// When an object is write backed IsDirty is reset via ResetDirty.
      /// </remarks>
      internal bool IsDirty { get; private set; }

      public UbiBaseObject BeforeUpdates { get; private set; }

      internal bool IsBeforeUpdates
      {
        get { return _isBeforeUpdates; }
      }

      internal long TransactionTick { get; set; }

      internal UbiClassMap ClassMap { get; }

      public UbiCache Cache { get; }

      public override UbiMainManager DefaultMainManager
      {
        get
        {
          if (Cache == null)
          {
            return null;
          }

          return Cache.MainManager;
        }
      }

      internal override string SerializationResolverId
      {
        get
        {
          if (Cache == null)
          {
            return null;
          }

          return Cache.Id;
        }
      }

      private object ReadPropertyValueFromDatabase(SbfContext context, UbiProperty prop)
      {
        object rawValue = ReadRawValue(prop);
        var sourceTransactionTick = TransactionTick;

        var cache = Cache;

        // A cached object reference gets its own source tick, computed from the reference rather
        // than from this context's tick.
        if (cache != null && !string.IsNullOrEmpty(prop.ExpressionStr) && prop.Domain is UbiBaseObject.Factory)
        {
          sourceTransactionTick = UbiObjectReference.ComputeSourceTransactionTick(this, prop);
        }

        object value = prop.EvaluateExpression(context, Instance);

        UbiBaseObject valueAsUbiObject = value as UbiBaseObject;
        long targetTransactionTick;

        Factory propertyDomainAsFactory = prop.Domain as Factory;
        Factory retrievalFactory = context.QueryContext.MainFactory;

        if (propertyDomainAsFactory != null)
        {
          retrievalFactory = valueAsUbiObject != null ? valueAsUbiObject.GetFactory() : propertyDomainAsFactory;

          // The target tick comes from the class map of the actual value's factory, which may be a
          // subclass of the declared domain.
          targetTransactionTick = cache != null ? cache.GetClassMap(retrievalFactory).TransactionTick : 0;
        }
        else
        {
          targetTransactionTick = 0;
        }


        // Results are only memoised when the query does not target the database directly. Any
        // factory patcher on the target disables caching for the whole query.
        if (context.QueryContext.QueryTarget != SbfQueryContext.QueryTargetEnum.Database)
        {
          if (cache != null && cache.HasFactoryPatcher(retrievalFactory))
          {
            context.QueryContext.SetCanResultsBeCached(false);
          }

          if (context.QueryContext.CanResultsBeCached)
          {
            WriteExpressionValue(prop, value, sourceTransactionTick, targetTransactionTick);
          }
        }

        if (value is UbiCollection)
        {
          //assume when rawValue==null that a collection is read from the DB for the
          //  the first time for the given UbiBaseObject
          if (rawValue == null)
          {
            UbiCache.IncrementCollectionDbLoadCount();
          }
          else
          {
            UbiCache.IncrementCollectionDbReloadCount();
          }
        }

        return value;
      }

      private void WriteExpressionValue(UbiProperty prop, object val, long sourceTick, long targetTick)
      {
        Valdera.Kernel.Core.UbiCore.Assert(IsCached);

        object storedVal;

        // A null reference result is still stored as an object reference, which records the ticks.
        // That way a later lookup can tell "known to be null" apart from "never loaded". Other
        // domains store a shared null marker for the same reason.
        if (val == null)
        {
          if (prop.Domain is UbiBaseObject.Factory propertyFactory)
          {
            storedVal = new UbiObjectReference(this, propertyFactory, null, sourceTick, targetTick, prop);
          }
          else
          {
            storedVal = UbiBaseObject._NULL_OBJECT;
          }
        }
        else if (val is UbiCollection)
        {
          storedVal = new UbiCollectionReference(Instance, (UbiCollection)val, sourceTick);
        }
        else if (val is UbiBaseObject)
        {
          storedVal = new UbiObjectReference(this, ((UbiBaseObject)val).GetFactory(), ((UbiBaseObject)val).VelnefenContext, sourceTick, targetTick, prop);
        }
        else
        {
          storedVal = val;
        }
        WriteRawValue(prop, storedVal);
      }

      private UbiCollection GetAllHistorizedObjects(UbiHistorizedObject.Factory historizedObjectsFactory)
      {
          var coll = historizedObjectsFactory.HistorizedFactoryPkIdx.EvalCollection(this.Instance, this.PrimaryKeyValues);

          // Sorted by HistoryMinTime, so FirstElement and LastElement in the callers mean earliest
          // and latest period.
          return coll.Sorted(historizedObjectsFactory.HistoryMinTimeProperty);
      }

      internal UbiCollection GetHistorizedObjects(UbiHistorizedObject.Factory historizedObjectsFactory)
      {
        Factory _defaultHistorizedObjectFactory = Factory.DefaultHistorizedObjectFactory;

        var isDefaultFactory = (historizedObjectsFactory == _defaultHistorizedObjectFactory);

        var allHistorizedObjects = GetAllHistorizedObjects(historizedObjectsFactory);

        // Alive and dead periods are only tracked on the default historized factory. A non-default
        // factory borrows them to find the last deletion.
        var eternityAllHistorizedObjects = isDefaultFactory ? allHistorizedObjects : GetAllHistorizedObjects(Factory.DefaultHistorizedObjectFactory);

        var pastAllHistorizedObjects = eternityAllHistorizedObjects.SuchThat("HistoryIsAlive = false");

        var lastInThePast = (IUbiHistorizedObject)pastAllHistorizedObjects.SuchThat("HistoryMinTime <= timestamp(\"" + Cache.HistoryValidityTime.ToCanonicalString() + "\")").LastElement;

        var condition = "(HistoryMaxTime < timestamp(\"" + Cache.HistoryValidityTime.ToCanonicalString() + "\"))";

        if (lastInThePast != null)
        {
          // Periods that start before the last deletion in the past are excluded. Only history
          // since the object last came back to life is returned.
          condition += " AND (HistoryMinTime > timestamp(\"" + lastInThePast.HistoryMaxTime.ToCanonicalString() + "\"))";
        }

        return allHistorizedObjects.SuchThat(condition);
      }

      internal UbiCollection GetHistorizedObjects(UbiHistorizedObject.Factory historizedObjectsFactory, UbiTimestamp historyValidityTime)
      {
        var allHistorizedObjects = GetAllHistorizedObjects(historizedObjectsFactory);

        // Both bounds are inclusive. A period with min = max = validity time therefore matches.
        var condition = "HistoryMinTime <= timestamp(\"" + historyValidityTime.ToCanonicalString()
          + "\") AND timestamp(\"" + historyValidityTime.ToCanonicalString() + "\") <= HistoryMaxTime";

        var r = allHistorizedObjects.SuchThat(condition);
        return r;
      }

      private UbiHistorizedObject GetFirstHistorizedObject(UbiHistorizedObject.Factory historizedObjectsFactory, UbiTimestamp historyValidityTime)
      {
        var allHistorizedObjects = GetHistorizedObjects(historizedObjectsFactory, historyValidityTime);

        return (UbiHistorizedObject)allHistorizedObjects.FirstElement;
      }

      private UbiHistorizedObject GetLastHistory(UbiHistorizedObject.Factory historizedObjectsFactory, UbiTimestamp historyValidityTime)
      {
        var allHistorizedObjects = GetAllHistorizedObjects(historizedObjectsFactory);

        var history = allHistorizedObjects.SuchThat("HistoryMaxTime < timestamp(\"" + historyValidityTime.ToCanonicalString() + "\")").Sorted(historizedObjectsFactory.HistoryMinTimeProperty);

        return (UbiHistorizedObject)history.LastElement;
      }

      internal UbiHistorizedObject GetCurrentHistory(UbiHistorizedObject.Factory historizedObjectsFactory)
      {
        return GetFirstHistorizedObject(historizedObjectsFactory, Cache.HistoryValidityTime);
      }

      internal UbiHistorizedObject GetCurrentDefaultHistory()
      {
        var FactoryDefaultHistorizedObjectFactory = Factory.DefaultHistorizedObjectFactory;
        if (FactoryDefaultHistorizedObjectFactory == null)
        {
          return null;
        }
        return GetCurrentHistory(FactoryDefaultHistorizedObjectFactory);
      }

      internal UbiTimestamp HistoryMaxTime
      {
        get
        {
          var property = Factory.GetPropertyByName("HistoryMaxTime");

          return Instance.TimestampPropertyValue(property);
        }
        set
        {
          var property = Factory.GetPropertyByName("HistoryMaxTime");

          Instance.SetTimestampPropertyValue(property, value);
        }
      }

      internal UbiTimestamp HistoryMinTime
      {
        get
        {
          var property = Factory.GetPropertyByName("HistoryMinTime");

          return Instance.TimestampPropertyValue(property);
        }
        set
        {
          var property = Factory.GetPropertyByName("HistoryMinTime");

          Instance.SetTimestampPropertyValue(property, value);
        }
      }

      internal UbiBaseObject LookupDeletedHistorizedObject(SbfContext context)
      {
        object[] pkValues = PrimaryKeyValues;

        UbiBaseObject deletedHistorizedObject = Cache.VelnefenLookupObject(context, Factory, pkValues, true);

        if (deletedHistorizedObject != null)
        {
          if (deletedHistorizedObject.HistoryMaxTime < Cache.HistoryValidityTime)
          {
            return deletedHistorizedObject;
          }
        }

        return null;
      }

      internal bool IsDefinedInHistory(UbiCache cache, UbiTimestamp historyValidityTime)
      {
        var defaultHistorizedObjectFactory = this.Factory.DefaultHistorizedObjectFactory;
        {
          if (defaultHistorizedObjectFactory == null)
          {
            return true;
          }

          // A limit of -1 is passed, so all periods for the key are scanned. The first one
          // covering the time decides, and if none covers it the object counts as defined.
          var historizacedObjects = cache.VelnefenLookupObjects(defaultHistorizedObjectFactory.HistorizedFactoryPkIdx, PositionEnum.Equal, PrimaryKeyValues, -1);

          foreach (IUbiHistorizedObject historizedObject in historizacedObjects)
          {
            if (historyValidityTime >= historizedObject.HistoryMinTime && historyValidityTime <= historizedObject.HistoryMaxTime)
            {
              return historizedObject.HistoryIsAlive;
            }
          }

          return true;
        }
      }

      /// <summary>
      /// Resurrects a deleted object.
      /// </summary>
      /// <param name="objToResurrect">The object to resurrect.</param>
      internal void ResurrectDeletedHistorizedObject(UbiBaseObject objToResurrect)
      {
        // The resurrected object is valid from the deleted object's start time onward, and has no
        // end.
        HistoryMinTime = objToResurrect.HistoryMinTime;
        HistoryMaxTime = UbiTimestamp.MaxValue;

        var historizedObjectsFactories = Factory.HistorizedObjectFactories;

        var defaultHistorizedObjectFactory = Factory.DefaultHistorizedObjectFactory;

        foreach (UbiHistorizedObject.Factory historizedObjectsFactory in historizedObjectsFactories)
        {
          var lastHistory = GetLastHistory(historizedObjectsFactory, Cache.HistoryValidityTime);

          var newHost = historizedObjectsFactory.CreateInstanceFromVelnefenInstance(objToResurrect);

          // Each historized factory gets a period ending 1 ms before the deleted object's end
          // time. That period starts right after the last earlier period, or at the deleted
          // object's start if there is none. For example, a last period ending at 10:00:00.000
          // gives a new start of 10:00:00.001.
          newHost.HistoryMaxTime = objToResurrect.HistoryMaxTime.MinusMillis(1);

          if (lastHistory == null)
          {
            newHost.HistoryMinTime = objToResurrect.HistoryMinTime;
          }
          else
          {
            newHost.HistoryMinTime = lastHistory.HistoryMaxTime.PlusMillis(1);
          }

          ObjectBuilder.Add(newHost);

          // Only the default factory records the dead gap, from just after the restored period up
          // to 1 ms before the validity time.
          if (historizedObjectsFactory == defaultHistorizedObjectFactory)
          {
            var hole = historizedObjectsFactory.CreateInstanceForHole(Instance, newHost.HistoryMaxTime.PlusMillis(1), Cache.HistoryValidityTime.MinusMillis(1));
            ObjectBuilder.Add(hole);
          }
        }
        TransactionState = UbiBaseObject.StateEnum.Updated;
      }

      internal void RunHistorizationProcess(SbfContext context)
      {
        // A new object or one outside a cache has no cached state to compare against, so no
        // history is written.
        if (Cache == null || IsNew)
        {
          return;
        }

        var validTS = Cache.HistoryValidityTime;  // the validTS

        var currentVelnefenObject = CurrentInCache;   // the velnefen object as in the cache

        var cachedMinTS = currentVelnefenObject.HistoryMinTime; // minTS built during the process

        Dictionary<UbiHistorizedObject.Factory, List<UbiProperty>> changedProperties = new Dictionary<UbiHistorizedObject.Factory, List<UbiProperty>>();

        // take modified properties and sort them by the historized object factories
        foreach (UbiProperty prop in Factory.Properties)
        {
          if (prop.HistorizedObjectFactory == null)
          {
            continue;
          }

          // Each historized property's new value is compared with the cached one, skipping
          // historization so the current value is read, not the historic one. Unchanged properties
          // are dropped, and the changed ones are grouped per historized factory.
          object newValue = PropertyValue(context, prop, VelnefenContextClass.GetValueSkipOptionsEnum.SkipHistorization);

          object oldValue = CurrentInCache.VelnefenContext.GetPropertyValue(context, prop);

          if (prop.Domain.AreValuesEqual(newValue, oldValue))
          {
            continue;
          }

          List<UbiProperty> list;
          if (changedProperties.ContainsKey(prop.HistorizedObjectFactory))
          {
            list = changedProperties[prop.HistorizedObjectFactory];
          }
          else
          {
            list = new List<UbiProperty>();
            changedProperties[prop.HistorizedObjectFactory] = list;
          }
          list.Add(prop);
        }

        foreach (UbiHistorizedObject.Factory HistorizedObjectFactory in changedProperties.Keys)
        {
          List<UbiProperty> changedByDefaultFactory = changedProperties[HistorizedObjectFactory];

          var allHistorizedObjects = currentVelnefenObject.VelnefenContext.GetAllHistorizedObjects(HistorizedObjectFactory);

          UbiHistorizedObject currentHistory = (UbiHistorizedObject)allHistorizedObjects.SuchThat("HistoryMinTime <= timestamp(\"" + validTS.ToCanonicalString() + "\") AND timestamp(\"" + validTS.ToCanonicalString() + "\") <= HistoryMaxTime").LastElement;

          UbiHistorizedObject nextHistory = (UbiHistorizedObject)allHistorizedObjects.SuchThat("HistoryMinTime > timestamp(\"" + validTS.ToCanonicalString() + "\")").FirstElement;

          UbiHistorizedObject oldHistory = null;

          if (currentHistory == null)
          {
            oldHistory = (UbiHistorizedObject)allHistorizedObjects.SuchThat("HistoryMinTime <= timestamp(\"" + validTS.ToCanonicalString() + "\")").LastElement;
          }
          else
          {
            oldHistory = (UbiHistorizedObject)allHistorizedObjects.SuchThat("HistoryMaxTime < timestamp(\"" + currentHistory.HistoryMinTime.ToCanonicalString() + "\")").LastElement;
          }

          UbiHistorizedObject modifiedObjToUpdate = null;
          UbiHistorizedObject newObjToInsert = null;

          // When no period covers the validity time, the cached state is recorded as a gap-filling
          // period. It ends 1 ms before the next period or before the validity time, and starts
          // after the previous period or at the object's minimum time. If the start falls after
          // the end, nothing is inserted.
          if (currentHistory == null)
          {
            newObjToInsert = HistorizedObjectFactory.CreateInstanceFromVelnefenInstance(currentVelnefenObject);

            if (nextHistory == null)
            {
              newObjToInsert.HistoryMaxTime = validTS.MinusMillis(1);
            }
            else
            {
              newObjToInsert.HistoryMaxTime = nextHistory.HistoryMinTime.MinusMillis(1);
            }

            modifiedObjToUpdate = null;

            if (oldHistory == null)
            {
              newObjToInsert.HistoryMinTime = cachedMinTS;
            }
            else
            {
              newObjToInsert.HistoryMinTime = oldHistory.HistoryMaxTime.PlusMillis(1);
            }

            if (newObjToInsert.HistoryMinTime > newObjToInsert.HistoryMaxTime)
            {
              newObjToInsert = null;
            }
          }
          else
          {
            // A zero-length period, or one starting exactly at the validity time, is edited in
            // place.
            if (currentHistory.HistoryMinTime == currentHistory.HistoryMaxTime)
            {
              modifiedObjToUpdate = (UbiHistorizedObject)currentHistory.Clone(ObjectBuilder, true);
            }
            else if (validTS == currentHistory.HistoryMinTime)
            {
              modifiedObjToUpdate = (UbiHistorizedObject)currentHistory.Clone(ObjectBuilder, true);
            }
            else
            {
              // must shift history: insert a new history
              newObjToInsert = HistorizedObjectFactory.CreateInstanceFromVelnefenInstance(currentHistory);

              newObjToInsert.HistoryMinTime = validTS;
              newObjToInsert.HistoryMaxTime = currentHistory.HistoryMaxTime;

              UbiBaseObject toTruncate = currentHistory.Clone(ObjectBuilder, true);
              toTruncate.HistoryMaxTime = validTS.MinusMillis(1);
              ObjectBuilder.Update(toTruncate);

              modifiedObjToUpdate = newObjToInsert;
            }
          }

          if (newObjToInsert != null)
          {
            ObjectBuilder.Add(newObjToInsert);
          }

          if (modifiedObjToUpdate != null)
          {
            foreach (UbiProperty prop in changedByDefaultFactory)
            {
              UbiProperty propRef = prop.HistorizedObjectFactory.GetPropertyByName(prop.Name);

              modifiedObjToUpdate.SetPropertyValue(propRef, PropertyValue(context, prop, VelnefenContextClass.GetValueSkipOptionsEnum.SkipHistorization));
            }

            // A new object was already added above, so only existing periods need an explicit
            // update.
            if (!modifiedObjToUpdate.IsNew)
            {
              ObjectBuilder.Update(modifiedObjToUpdate);
            }
          }

          // The cached values are only overwritten when the validity time is not the current time
          // and the affected period ends at or after the validity time.
          bool updateCache = (Cache.HistoryValidityTime != UbiTimestamp.UtcNow);

          UbiTimestamp beforeUpdatedMaxTime;
          if (newObjToInsert != null)
          {
            beforeUpdatedMaxTime = newObjToInsert.HistoryMaxTime;
          }
          else if (currentHistory != null)
          {
            beforeUpdatedMaxTime = currentHistory.HistoryMaxTime;
          }
          else if (oldHistory != null)
          {
            beforeUpdatedMaxTime = oldHistory.HistoryMaxTime;
          }
          else
          {
            beforeUpdatedMaxTime = UbiTimestamp.MinValue;
          }

          // A period that ended before the validity time is history only, so the current cached
          // values must not change.
          if (updateCache && beforeUpdatedMaxTime < Cache.HistoryValidityTime)
          {
            updateCache = false;
          }

          if (updateCache)
          {
            foreach (UbiProperty prop in changedByDefaultFactory)
            {
              WriteBasicValue(prop, currentVelnefenObject.VelnefenContext.PropertyValue(context, prop, VelnefenContextClass.GetValueSkipOptionsEnum.SkipHistorization));
            }
          }
        }
      }

      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty)
      {
        return (UbiCollection)Instance.GetPropertyValue(context, collectionProperty);
      }

      /// <summary>
      /// Get the value that this collection property holds, which will be a
      /// <c>UbiCollection</c>, and evaluate a such-that expression over it
      /// restricting the result, if the <paramref name="suchThat"/> is not empty.
      /// </summary>
      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy)
      {
        return CollectionPropertyValue(context, collectionProperty, suchThat, distinctOn, sortedBy, -1, -1);
      }

      internal override UbiCollection CollectionPropertyValue(SbfContext context, UbiProperty collectionProperty,
        string suchThat, string distinctOn, string sortedBy, int maximumRows, int startRowIndex)
      {
        UbiCollection.Domain collDomain = (UbiCollection.Domain)collectionProperty.Domain;

        Factory factory = (Factory)collDomain.ElementDomain;

        UbiExpression expression = collectionProperty.Expression;
        UbiPropertyExpression propertyExpression = expression as UbiPropertyExpression;
        // Only collection properties defined as a property over an index expression can be
        // queried. Their index arguments are evaluated against this instance and become the query
        // key.
        if (propertyExpression == null)
        {
          throw new UbiException("unsupported expression type: " + expression + " type=" + expression.GetType().FullName);
        }

        UbiIndexExpression indexExpression = propertyExpression.SubExpression as UbiIndexExpression;
        if (indexExpression == null)
        {
          throw new UbiException("unsupported expression type: " + expression + " type=" + expression.GetType().FullName);
        }

        UbiClassMap localClassMap = Cache.GetClassMap(indexExpression.Index.DeclaringClass);
        object[] vars = indexExpression.EvalArguments(context, Instance);

        // The query context is shared, and each call overwrites its target, root instance and
        // filters before running the query. The -1 row limits passed by the shorter overload mean
        // no paging.
        context.QueryContext.SetMainManager(Instance.MainManager).SetRootInstance(Instance).SetMainFactory(factory).SetIndexToQuery(indexExpression.Index).
          SetValuesForIndex(vars).SetWhereExpression(suchThat).SetDistinctOnExpression(distinctOn).SetOrderByExpression(sortedBy);

        var result = context.QueryContext.Query();

        return result;
      }
    }
  }
}
