/*
 * Defines history records for another entity: each record holds that entity's property values plus
 * a MinTime/MaxTime interval and an alive flag, all stored as ordinary properties. The nested
 * Factory adds the three history properties, copies a velnefen-layer instance into a new alive
 * record, builds not-alive records for a given interval, and tracks historized properties.
 * EndOfHistoryFactoryDeclaration must run after the entity's key properties exist on this factory,
 * since it looks them up by name.
 */
namespace Valdera.Kernel.Meta {
  using System;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.DateTime;

  public abstract class UbiHistorizedObject : UbiBaseObject, IUbiHistorizedObject {
    public const String ColumnNameMinTime = "HISTORY_MinTime";
    public const String ColumnNameMaxTime = "HISTORY_MaxTime";
    public const String PropertyNameMinTime = "HistoryMinTime";
    public const String PropertyNameMaxTime = "HistoryMaxTime";
    public const String PropertyNameIsAlive = "HistoryIsAlive";

    public UbiHistorizedObject(Factory factory, UbiMainManager mainMng)
      : base(factory, mainMng) { }

    /// <summary>
    /// The cast requires the object's factory to be this nested Factory type; any other factory
    /// throws InvalidCastException.
    /// </summary>
    private Factory Model() {
      return (Factory)GetFactory();
    }

    public bool HistoryIsAlive {
      get { return BooleanPropertyValue(Model().HistoryIsAliveProperty); }
      set { SetBooleanPropertyValue(Model().HistoryIsAliveProperty, value); }
    }

    public override UbiTimestamp HistoryMinTime {
      get { return TimestampPropertyValue(Model().HistoryMinTimeProperty); }
      set { SetTimestampPropertyValue(Model().HistoryMinTimeProperty, value); }
    }

    public override UbiTimestamp HistoryMaxTime {
      get { return TimestampPropertyValue(Model().HistoryMaxTimeProperty); }
      set { SetTimestampPropertyValue(Model().HistoryMaxTimeProperty, value); }
    }

    public override String ToString() {
      return base.ToString();
    }

    [System.Serializable]
    public abstract class Factory : UbiBaseObject.Factory, ISbfSystemFactory {
      #region MODEL

      protected internal readonly UbiProperty HistoryMinTimeProperty;

      protected internal readonly UbiProperty HistoryMaxTimeProperty;

      protected internal readonly UbiProperty HistoryIsAliveProperty;
      protected internal readonly UbiBaseObject.Factory CurrentInstanceFactory;
      protected internal UbiIndex HistorizedFactoryPkIdx;

      #endregion

      /// <summary>
      /// The history factory is placed in the same world as the entity factory, so
      /// currentInstanceFactory must not be null.
      /// </summary>
      public Factory(UbiBaseObject.Factory currentInstanceFactory, string name, System.Type type)
        : base(currentInstanceFactory.WorldObject, type, name) {
        HistoryMinTimeProperty = new UbiProperty(this, PropertyNameMinTime, ColumnNameMinTime,
                                                 UbiTimestamp.DefaultDomain);
        HistoryMaxTimeProperty = new UbiProperty(this, PropertyNameMaxTime, ColumnNameMaxTime,
                                                 UbiTimestamp.DefaultDomain);
        // Unlike the two time properties, the alive flag is given no explicit column name.
        HistoryIsAliveProperty = new UbiProperty(this, PropertyNameIsAlive, UbiBoolean.DefaultDomain);
        CurrentInstanceFactory = currentInstanceFactory;
      }

      internal UbiHistorizedObject CreateInstanceFromVelnefenInstance(UbiBaseObject velnefenInstance) {
        velnefenInstance.AssertVelnefenLayer();
        VelnefenContextClass velnefenCtx = velnefenInstance.VelnefenContext;
        var result = (UbiHistorizedObject)NewInstance(velnefenInstance.MainManager);
        result.Init(velnefenCtx.Cache, velnefenCtx.ObjectBuilder);
        // The flag is set before the copy loop, which skips it, so a new record is always alive
        // whatever the source holds.
        result.HistoryIsAlive = true;
        UbiBaseObject.Factory velnefenFactory = velnefenInstance.GetFactory();
        foreach (UbiProperty hprop in Properties) {
          if (!ReferenceEquals(hprop, HistoryIsAliveProperty)) {
            // Every other property, including the time bounds, is copied from the source property
            // of the same name, so the source factory must declare each of them.
            result.SetPropertyValue(hprop, velnefenInstance.GetPropertyValue(velnefenFactory.GetPropertyByName(hprop.Name)));
          }
        }

        return result;
      }

      public UbiProperty[] HistorizedProperties {
        get { return _historizedProperties; }
      }

      private UbiProperty[] _historizedProperties = UbiProperty.EmptyArray;

      internal void RegisterHistorizedProperty(UbiProperty property) {
        // Each registration replaces the array with a copy one longer, e.g. two entries grow to
        // three, and an array already returned by HistorizedProperties keeps its old contents. The
        // stored entry is this factory's property with that name, not the argument itself.
        var newProps = new UbiProperty[_historizedProperties.Length + 1];
        System.Array.Copy(_historizedProperties, 0, newProps, 0, _historizedProperties.Length);
        newProps[_historizedProperties.Length] = GetPropertyByName(property.Name);
        _historizedProperties = newProps;
      }

      public UbiHistorizedObject CreateInstanceForHole(UbiBaseObject instance, UbiTimestamp minTime,
                                                       UbiTimestamp maxTime) {
        instance.AssertVelnefenLayer();

        var result = (UbiHistorizedObject)NewInstance(instance.MainManager);
        result.Init(instance.VelnefenContext.Cache, instance.ObjectBuilder);
        UbiBaseObject.Factory instanceFactory = instance.GetFactory();
        // Only the primary-key values are copied; other properties keep whatever NewInstance and
        // Init leave them.
        foreach (UbiProperty prop in PrimaryKey.Properties) {
          result.SetPropertyValue(prop, instance.GetPropertyValue(instanceFactory.GetPropertyByName(prop.Name)));
        }

        result.HistoryMinTime = minTime;
        result.HistoryMaxTime = maxTime;
        result.HistoryIsAlive = false;
        return result;
      }

      protected void EndOfHistoryFactoryDeclaration() {
        // For an entity key (Id, Version) this yields the primary key (Id, Version,
        // HistoryMinTime), so one entity can have many records differing by start time, and
        // IdxEntityPK over (Id, Version) alone.
        UbiIndex currPk = CurrentInstanceFactory.PrimaryKey;
        var pkCols = new UbiProperty[currPk.Properties.Length + 1];
        var histPkCols = new UbiProperty[currPk.Properties.Length];
        for (int i = 0; i < currPk.Properties.Length; i++) {
          pkCols[i] = GetPropertyByName(currPk.Properties[i].Name);
          histPkCols[i] = pkCols[i];
        }

        pkCols[pkCols.Length - 1] = HistoryMinTimeProperty;
        MakePrimaryKey("IdxPrimaryKey", pkCols, "");
        HistorizedFactoryPkIdx = new UbiIndex(this, "IdxEntityPK", histPkCols, false, true);
      }
    }
  }
}
