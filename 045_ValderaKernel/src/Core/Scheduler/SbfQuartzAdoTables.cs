/*
 * Describes ten scheduler tables, the QRTZ_ names, as factories in the kernel's meta model.
 * Constructing one manager factory with a world builds one factory for each table. Each table
 * factory inherits from a shared base that names it after its table, derives its registration key
 * from its own type and freezes it when verified. Each constructor declares the table's columns as
 * properties, each with a domain that sets type, length and nullability, and all but one then mark
 * a primary key made from some of those properties. No factory here creates objects, because every
 * NewInstance throws, and all table and column names are constants at the end of the class.
 */
using System;

using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core.Scheduler
{
  /// <summary>
  /// Business Factory of the QUARTZ ADO TABLES.
  /// </summary>
  internal sealed class SbfQuartzAdoTables
  {
    /// <summary>
    /// Manager-level factory registered under cQuartzManagerClassName with System.Object as its
    /// type. Other code reaches the table factories only through it, because they are all private.
    /// </summary>
    internal sealed class QuartzManagerObjectFactory : UbiBaseObject.Factory
    {
      internal QuartzManagerObjectFactory(UbiBaseWorld world)
        : base(world, typeof(System.Object), cQuartzManagerClassName)
      {
        // Marks this factory as a manager before any table factory is built in the same world.
        SetIsManager();

        // Each of the ten factories is created with the same world and is not stored anywhere, so
        // only what its constructor does has any effect. None of the table factories refers to
        // another, so their order here is not significant.
        new BlobTriggersFactory(world);
        new CronTriggersFactory(world);
        new FiredTriggersFactory(world);
        new JobDetailsFactory(world);
        new LocksFactory(world);
        new PausedTriggerGrpsFactory(world);
        new SchedulerStateFactory(world);
        new SimpleTriggersFactory(world);
        new SimPropTriggersFactory(world);
        new TriggersFactory(world);
      }

      /// <summary>
      /// Any call ends in a UbiException, because the manager never produces an object through this
      /// method.
      /// </summary>
      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        throw new UbiException("Invalid call !!!");
      }
    }

    #region Factory

    /// <summary>
    /// Shared base for the table factories. Each subclass passes its table name up, and that name
    /// becomes both the factory's class name and its TableName. The subclass constructor then
    /// declares the columns.
    /// </summary>
    private abstract class BaseFactory : UbiBaseObject.Factory
    {
      protected BaseFactory(UbiBaseWorld world, String tableName)
        : base(world, typeof(System.Object), tableName)
      {
        // The string passed to the base constructor is reused as TableName, so the factory's name
        // and its table name are always the same string.
        TableName = tableName;
      }

      /// <summary>
      /// The key is the constant prefix followed by the runtime type's full name, so each subclass
      /// gets a distinct key without overriding this method. For a nested class, .NET joins the
      /// outer and inner names with '+', so LocksFactory contributes
      /// "Valdera.Kernel.Core.Scheduler.SbfQuartzAdoTables+LocksFactory".
      /// </summary>
      protected internal override String GetDefaultRegistrationKey()
      {
        return cFactoriesNamespace + this.GetType().FullName;
      }

      /// <summary>
      /// Table factories hold only column definitions, so any attempt to create an instance through
      /// them throws.
      /// </summary>
      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        throw new UbiException("Invalid call !!!");
      }

      /// <summary>
      /// Verification adds no checks of its own and only freezes the factory. It can run only after
      /// the subclass constructor has declared every column and key.
      /// </summary>
      public override void Verify()
      {
        this.Freeze();
      }

      /// <summary>
      /// Builds the domain for every text column in this file. Only maxLength and isNullable vary
      /// between calls, while the CmpUpper comparison, the absence of a character constraint and
      /// the two fixed flags are the same everywhere. Callers pair isNullable false with
      /// Flags.Mandatory and isNullable true with no flag, for example (150, false) for
      /// TRIGGER_NAME and (250, true) for DESCRIPTION.
      /// </summary>
      protected static UbiDomain CreateUnicodeDomain(Int32 maxLength, Boolean isNullable)
      {
        return UbiString.Domain.Make(maxLength, UbiString.Domain.CmpEnum.CmpUpper,
          UbiString.Domain.CharConstraintEnum.None, false, isNullable, true);
      }

      /// <summary>
      /// Prefix for every key built by GetDefaultRegistrationKey. It ends with a dot, so the type's
      /// full name follows it directly.
      /// </summary>
      private const String cFactoriesNamespace = "Ubiquis.Kernel.Core.Scheduler.SbfQuartzAdoTables.";
    }

    #region Blob_Triggers

    [Serializable]
    private sealed class BlobTriggersFactory : BaseFactory
    {
      internal BlobTriggersFactory(UbiBaseWorld world)
        : base(world, cBlobTriggersClassName)
      {
        // SCHED_NAME is a mandatory text column of up to 100 characters in every table.
        // TRIGGER_NAME and TRIGGER_GROUP are always 150 characters.
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerName = new UbiProperty(this, cTriggerNameAttr, CreateUnicodeDomain(150, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerGroup = new UbiProperty(this, cTriggerGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        // BLOB_DATA uses a byte-array domain made with true and carries no Mandatory flag.
        UbiProperty aBlobData = new UbiProperty(this, cBlobDataAttr, UbiByteArray.Domain.Make(true));
      }
    }

    #endregion

    #region Cron_Triggers

    [Serializable]
    private sealed class CronTriggersFactory : BaseFactory
    {
      internal CronTriggersFactory(UbiBaseWorld world)
        : base(world, cCronTriggersClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerName = new UbiProperty(this, cTriggerNameAttr, CreateUnicodeDomain(150, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerGroup = new UbiProperty(this, cTriggerGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        // The cron expression is mandatory and limited to 120 characters. TIME_ZONE_ID may be null
        // and holds up to 80 characters.
        UbiProperty aCronExpression = new UbiProperty(this, cCronExpressionAttr, CreateUnicodeDomain(120, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTimeZoneId = new UbiProperty(this, cTimeZoneIdAttr, CreateUnicodeDomain(80, true));

        // The key order is SCHED_NAME, TRIGGER_NAME, TRIGGER_GROUP. The simple, simprop and main
        // trigger tables use the same three properties in the same order as their key.
        MakePrimaryKey(new UbiProperty[] { aSchedName, aTriggerName, aTriggerGroup });
      }
    }

    #endregion

    #region Fired_Triggers

    [Serializable]
    private sealed class FiredTriggersFactory : BaseFactory
    {
      internal FiredTriggersFactory(UbiBaseWorld world)
        : base(world, cFiredTriggersClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        // ENTRY_ID, up to 95 characters, stands in for the trigger in this table's key. Because of
        // that, one trigger name and group pair can appear on several rows.
        UbiProperty aEntryId = new UbiProperty(this, cEntryIdAttr, CreateUnicodeDomain(95, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerName = new UbiProperty(this, cTriggerNameAttr, CreateUnicodeDomain(150, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerGroup = new UbiProperty(this, cTriggerGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        UbiProperty aInstanceName = new UbiProperty(this, cInstanceNameAttr, CreateUnicodeDomain(200, false), UbiProperty.Flags.Mandatory);

        // FIRED_TIME and SCHED_TIME are mandatory 64-bit integers. Every time value in this file
        // uses an integer domain, never a text one.
        UbiProperty aFiredTime = new UbiProperty(this, cFiredTimeAttr, UbiInteger.Int64Domain, UbiProperty.Flags.Mandatory);

        UbiProperty aSchedTime = new UbiProperty(this, cSchedTimeAttr, UbiInteger.Int64Domain, UbiProperty.Flags.Mandatory);

        // PRIORITY is mandatory here, but it is nullable in the main triggers table.
        UbiProperty aPriority = new UbiProperty(this, cPriorityAttr, UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);

        // STATE is mandatory and limited to 16 characters, the same size as TRIGGER_STATE and
        // TRIGGER_TYPE in the triggers table.
        UbiProperty aState = new UbiProperty(this, cStateAttr, CreateUnicodeDomain(16, false), UbiProperty.Flags.Mandatory);

        // JOB_NAME and JOB_GROUP may be null in this table, while they are mandatory in the job
        // details and triggers tables.
        UbiProperty aJobName = new UbiProperty(this, cJobNameAttr, CreateUnicodeDomain(150, true));

        UbiProperty aJobGroup = new UbiProperty(this, cJobGroupAttr, CreateUnicodeDomain(150, true));

        // These two flags use the nullable boolean domain, whereas the job details table declares
        // the same columns with UbiBoolean.DefaultDomain.
        UbiProperty aIsNonconcurrent = new UbiProperty(this, cIsNonConcurrentAttr, UbiBoolean.NullableDomain);

        UbiProperty aRequestsRecovery = new UbiProperty(this, cRequestsRecoveryAttr, UbiBoolean.NullableDomain);

        // Only SCHED_NAME and ENTRY_ID form the key. Any duplicate check on the other columns,
        // trigger columns included, has to happen elsewhere.
        MakePrimaryKey(new UbiProperty[] { aSchedName, aEntryId });
      }
    }

    #endregion

    #region Job_Details

    [Serializable]
    private sealed class JobDetailsFactory : BaseFactory
    {
      internal JobDetailsFactory(UbiBaseWorld world)
        : base(world, cJobDetailsClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        UbiProperty aJobName = new UbiProperty(this, cJobNameAttr, CreateUnicodeDomain(150, false), UbiProperty.Flags.Mandatory);

        UbiProperty aJobGroup = new UbiProperty(this, cJobGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        UbiProperty aDescription = new UbiProperty(this, cDescriptionAttr, CreateUnicodeDomain(250, true));

        // JOB_CLASS_NAME is mandatory and up to 250 characters, the same length as the nullable
        // DESCRIPTION column above it.
        UbiProperty aJobClassName = new UbiProperty(this, cJobClassNameAttr, CreateUnicodeDomain(250, false), UbiProperty.Flags.Mandatory);

        // All four flags here use the default boolean domain and carry no Mandatory flag.
        UbiProperty aIsDurable = new UbiProperty(this, cIsDurableAttr, UbiBoolean.DefaultDomain);

        UbiProperty aIsNonconcurrent = new UbiProperty(this, cIsNonConcurrentAttr, UbiBoolean.DefaultDomain);

        UbiProperty aIsUpdateData = new UbiProperty(this, cIsUpdateDataAttr, UbiBoolean.DefaultDomain);

        UbiProperty aRequestsRecovery = new UbiProperty(this, cRequestsRecoveryAttr, UbiBoolean.DefaultDomain);

        // JOB_DATA uses the same byte-array domain arguments as BLOB_DATA and as JOB_DATA in the
        // triggers table.
        UbiProperty aJobData = new UbiProperty(this, cJobDataAttr, UbiByteArray.Domain.Make(true));

        // A job is identified by scheduler, name and group, in the same pattern as the trigger
        // tables' keys but with JOB_ columns.
        MakePrimaryKey(new UbiProperty[] { aSchedName, aJobName, aJobGroup });
      }
    }

    #endregion

    #region Locks

    [Serializable]
    private sealed class LocksFactory : BaseFactory
    {
      internal LocksFactory(UbiBaseWorld world)
        : base(world, cLocksClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        // LOCK_NAME holds at most 40 characters. Since both columns form the key, a lock name can
        // repeat only under a different SCHED_NAME.
        UbiProperty aLockName = new UbiProperty(this, cLockNameAttr, CreateUnicodeDomain(40, false), UbiProperty.Flags.Mandatory);

        MakePrimaryKey(new UbiProperty[] { aSchedName, aLockName });
      }
    }

    #endregion

    #region Triggers_Paused_Grp

    [Serializable]
    private sealed class PausedTriggerGrpsFactory : BaseFactory
    {
      internal PausedTriggerGrpsFactory(UbiBaseWorld world)
        : base(world, cPausedTriggerGrpsClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerGroup = new UbiProperty(this, cTriggerGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        // The table has only these two columns and both form the key, so a trigger group can be
        // listed at most once per scheduler name.
        MakePrimaryKey(new UbiProperty[] { aSchedName, aTriggerGroup });
      }
    }

    #endregion

    #region Scheduler_State

    [Serializable]
    private sealed class SchedulerStateFactory : BaseFactory
    {
      internal SchedulerStateFactory(UbiBaseWorld world)
        : base(world, cSchedulerStateClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        // INSTANCE_NAME is mandatory and up to 200 characters, the same definition used in the
        // fired triggers table.
        UbiProperty aInstanceName = new UbiProperty(this, cInstanceNameAttr, CreateUnicodeDomain(200, false), UbiProperty.Flags.Mandatory);

        // LAST_CHECKIN_TIME and CHECKIN_INTERVAL are both mandatory 64-bit integers.
        UbiProperty aLastCheckinTime = new UbiProperty(this, cLastCheckinTimeAttr, UbiInteger.Int64Domain, UbiProperty.Flags.Mandatory);

        UbiProperty aCheckinInterval = new UbiProperty(this, cCheckinIntervalAttr, UbiInteger.Int64Domain, UbiProperty.Flags.Mandatory);

        // Each scheduler name and instance name pair yields at most one row.
        MakePrimaryKey(new UbiProperty[] { aSchedName, aInstanceName });
      }
    }

    #endregion

    #region Simple_Triggers

    [Serializable]
    private sealed class SimpleTriggersFactory : BaseFactory
    {
      internal SimpleTriggersFactory(UbiBaseWorld world)
        : base(world, cSimpleTriggersClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerName = new UbiProperty(this, cTriggerNameAttr, CreateUnicodeDomain(150, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerGroup = new UbiProperty(this, cTriggerGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        // REPEAT_COUNT and TIMES_TRIGGERED are 32-bit integers, while REPEAT_INTERVAL is 64-bit.
        // All three are mandatory.
        UbiProperty aRepeatCount = new UbiProperty(this, cRepeatCountAttr, UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);

        UbiProperty aRepeatInterval = new UbiProperty(this, cRepeatIntervalAttr, UbiInteger.Int64Domain, UbiProperty.Flags.Mandatory);

        UbiProperty aTimesTriggered = new UbiProperty(this, cTimesTriggeredAttr, UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);

        MakePrimaryKey(new UbiProperty[] { aSchedName, aTriggerName, aTriggerGroup });
      }
    }

    #endregion

    #region SimProp_Triggers

    [Serializable]
    private sealed class SimPropTriggersFactory : BaseFactory
    {
      internal SimPropTriggersFactory(UbiBaseWorld world)
        : base(world, cSimPropTriggersClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerName = new UbiProperty(this, cTriggerNameAttr, CreateUnicodeDomain(150, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerGroup = new UbiProperty(this, cTriggerGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        // Three nullable text slots of 512 characters each, the longest text columns in this file.
        UbiProperty aStrProp1 = new UbiProperty(this, cStrProp1Attr, CreateUnicodeDomain(512, true));

        UbiProperty aStrProp2 = new UbiProperty(this, cStrProp2Attr, CreateUnicodeDomain(512, true));

        UbiProperty aStrProp3 = new UbiProperty(this, cStrProp3Attr, CreateUnicodeDomain(512, true));

        // The integer, long and boolean slots come in pairs that use nullable domains, and none of
        // them is mandatory.
        UbiProperty aIntProp1 = new UbiProperty(this, cIntProp1Attr, UbiInteger.NullableInt32Domain);

        UbiProperty aIntProp2 = new UbiProperty(this, cIntProp2Attr, UbiInteger.NullableInt32Domain);

        UbiProperty aLongProp1 = new UbiProperty(this, cLongProp1Attr, UbiInteger.NullableInt64Domain);

        UbiProperty aLongProp2 = new UbiProperty(this, cLongProp2Attr, UbiInteger.NullableInt64Domain);

        // Both decimal slots call UbiDecimal.Domain.Make with identical arguments (13, 4, true),
        // so the two columns are defined alike.
        UbiProperty aDecProp1 = new UbiProperty(this, cDecProp1Attr, UbiDecimal.Domain.Make(13, 4, true));

        UbiProperty aDecProp2 = new UbiProperty(this, cDecProp2Attr, UbiDecimal.Domain.Make(13, 4, true));

        UbiProperty aBoolProp1 = new UbiProperty(this, cBoolProp1Attr, UbiBoolean.NullableDomain);

        UbiProperty aBoolProp2 = new UbiProperty(this, cBoolProp2Attr, UbiBoolean.NullableDomain);

        MakePrimaryKey(new UbiProperty[] { aSchedName, aTriggerName, aTriggerGroup });
      }
    }

    #endregion

    #region Triggers

    [Serializable]
    private sealed class TriggersFactory : BaseFactory
    {
      internal TriggersFactory(UbiBaseWorld world)
        : base(world, cTriggersClassName)
      {
        UbiProperty aSchedName = new UbiProperty(this, cSchedNameAttr, CreateUnicodeDomain(100, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerName = new UbiProperty(this, cTriggerNameAttr, CreateUnicodeDomain(150, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerGroup = new UbiProperty(this, cTriggerGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        // Unlike in the fired triggers table, job name and group are mandatory here, so every row
        // names the job it belongs to.
        UbiProperty aJobName = new UbiProperty(this, cJobNameAttr, CreateUnicodeDomain(150, false), UbiProperty.Flags.Mandatory);

        UbiProperty aJobGroup = new UbiProperty(this, cJobGroupAttr, CreateUnicodeDomain(150, false),
          UbiProperty.Flags.Mandatory);

        UbiProperty aDescription = new UbiProperty(this, cDescriptionAttr, CreateUnicodeDomain(250, true));

        // NEXT_FIRE_TIME and PREV_FIRE_TIME are nullable 64-bit integers. Of the four time columns
        // in this table, only START_TIME is mandatory.
        UbiProperty aNextFireTime = new UbiProperty(this, cNextFireTimeAttr, UbiInteger.NullableInt64Domain);

        UbiProperty aPrevFireTime = new UbiProperty(this, cPrevFireTimeAttr, UbiInteger.NullableInt64Domain);

        UbiProperty aPriority = new UbiProperty(this, cPriorityAttr,UbiInteger.NullableInt32Domain);

        // TRIGGER_STATE and TRIGGER_TYPE are both mandatory and limited to 16 characters.
        UbiProperty aTriggerState = new UbiProperty(this, cTriggerStateAttr, CreateUnicodeDomain(16, false), UbiProperty.Flags.Mandatory);

        UbiProperty aTriggerType = new UbiProperty(this, cTriggerTypeAttr, CreateUnicodeDomain(16, false), UbiProperty.Flags.Mandatory);

        UbiProperty aStartTime = new UbiProperty(this, cStartTimeAttr, UbiInteger.Int64Domain, UbiProperty.Flags.Mandatory);

        UbiProperty aEndTime = new UbiProperty(this, cEndTimeAttr, UbiInteger.NullableInt64Domain);

        UbiProperty aCalendarName = new UbiProperty(this, cCalendarNameAttr, CreateUnicodeDomain(200, true));

        // MISFIRE_INSTR is a nullable 32-bit integer, like PRIORITY in this table.
        UbiProperty aMisfireInstr = new UbiProperty(this, cMisfireInstrAttr, UbiInteger.NullableInt32Domain);

        // This table's JOB_DATA shares its column name with the job details table and is built
        // from the same byte-array domain arguments.
        UbiProperty aJobData = new UbiProperty(this, cJobDataAttr, UbiByteArray.Domain.Make(true));

        MakePrimaryKey(new UbiProperty[] { aSchedName, aTriggerName, aTriggerGroup });
      }
    }

    #endregion

    #endregion

    #region Constantes

    /// <summary>
    /// The only internal constant, giving the manager's class name to other kernel code. All table
    /// and column names stay private.
    /// </summary>
    internal const String cQuartzManagerClassName = "QuartzManager";

    /// <summary>
    /// Each value is passed to a table factory's base constructor, so it serves as both the
    /// factory's class name and its TableName.
    /// </summary>
    private const String cBlobTriggersClassName = "QRTZ_BLOB_TRIGGERS";
    private const String cCronTriggersClassName = "QRTZ_CRON_TRIGGERS";
    private const String cFiredTriggersClassName = "QRTZ_FIRED_TRIGGERS";
    private const String cJobDetailsClassName = "QRTZ_JOB_DETAILS";
    private const String cLocksClassName = "QRTZ_LOCKS";
    private const String cPausedTriggerGrpsClassName = "QRTZ_PAUSED_TRIGGER_GRPS";
    private const String cSchedulerStateClassName = "QRTZ_SCHEDULER_STATE";
    private const String cSimpleTriggersClassName = "QRTZ_SIMPLE_TRIGGERS";
    private const String cSimPropTriggersClassName = "QRTZ_SIMPROP_TRIGGERS";
    private const String cTriggersClassName = "QRTZ_TRIGGERS";

    /// <summary>
    /// Column names are shared by every table that declares a property with that constant. Renaming
    /// one here changes that column in all of those tables at once.
    /// </summary>
    private const String cBlobDataAttr = "BLOB_DATA";
    private const String cBoolProp1Attr = "BOOL_PROP_1";
    private const String cBoolProp2Attr = "BOOL_PROP_2";
    private const String cCalendarNameAttr = "CALENDAR_NAME";
    private const String cCheckinIntervalAttr = "CHECKIN_INTERVAL";
    private const String cCronExpressionAttr = "CRON_EXPRESSION";
    private const String cDecProp1Attr = "DEC_PROP_1";
    private const String cDecProp2Attr = "DEC_PROP_2";
    private const String cDescriptionAttr = "DESCRIPTION";
    private const String cEndTimeAttr = "END_TIME";
    private const String cEntryIdAttr = "ENTRY_ID";
    private const String cFiredTimeAttr = "FIRED_TIME";
    private const String cInstanceNameAttr = "INSTANCE_NAME";
    private const String cIntProp1Attr = "INT_PROP_1";
    private const String cIntProp2Attr = "INT_PROP_2";
    private const String cIsDurableAttr = "IS_DURABLE";
    private const String cIsNonConcurrentAttr = "IS_NONCONCURRENT";
    private const String cIsUpdateDataAttr = "IS_UPDATE_DATA";
    private const String cJobClassNameAttr = "JOB_CLASS_NAME";
    private const String cJobDataAttr = "JOB_DATA";
    private const String cJobGroupAttr = "JOB_GROUP";
    private const String cJobNameAttr = "JOB_NAME";
    private const String cLastCheckinTimeAttr = "LAST_CHECKIN_TIME";
    private const String cLockNameAttr = "LOCK_NAME";
    private const String cLongProp1Attr = "LONG_PROP_1";
    private const String cLongProp2Attr = "LONG_PROP_2";
    private const String cMisfireInstrAttr = "MISFIRE_INSTR";
    private const String cNextFireTimeAttr = "NEXT_FIRE_TIME";
    private const String cPrevFireTimeAttr = "PREV_FIRE_TIME";
    private const String cPriorityAttr = "PRIORITY";
    private const String cRepeatCountAttr = "REPEAT_COUNT";
    private const String cRepeatIntervalAttr = "REPEAT_INTERVAL";
    private const String cRequestsRecoveryAttr = "REQUESTS_RECOVERY";
    /// <summary>
    /// SCHED_NAME is the first property declared in every table, and the first column of every key
    /// this file declares.
    /// </summary>
    private const String cSchedNameAttr = "SCHED_NAME";
    private const String cSchedTimeAttr = "SCHED_TIME";
    private const String cStartTimeAttr = "START_TIME";
    private const String cStateAttr = "STATE";
    private const String cStrProp1Attr = "STR_PROP_1";
    private const String cStrProp2Attr = "STR_PROP_2";
    private const String cStrProp3Attr = "STR_PROP_3";
    private const String cTimesTriggeredAttr = "TIMES_TRIGGERED";
    private const String cTimeZoneIdAttr = "TIME_ZONE_ID";
    private const String cTriggerGroupAttr = "TRIGGER_GROUP";
    private const String cTriggerNameAttr = "TRIGGER_NAME";
    private const String cTriggerStateAttr = "TRIGGER_STATE";
    private const String cTriggerTypeAttr = "TRIGGER_TYPE";

    #endregion
  }
}
