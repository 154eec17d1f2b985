using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using Valdera.Kernel.Sql;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta.Information
{
  /// <summary>
  /// System record for one business model, keyed by model name, holding the stored business-model
  /// version and the stored framework version.
  /// </summary>
  [Serializable()]
  [DebuggerDisplay("UbiInformationObject {ToString()}")]
  public sealed class UbiInformationObject : UbiBaseObject, IUbiInformation
  {
    [Serializable()]
	  public sealed class Factory : UbiBaseObject.Factory, ISbfSystemFactory		// SYSTEM OBJECT FACTORY
    {
      /// <summary>
      /// These strings are the physical table and column names, and the schema patch below writes
      /// them straight into SQL.
      /// </summary>
      internal static string Tablename = "UbiInformation";
      internal static string VelnefenMetaModelVersionColumnName = "VelnefenMetaModelVersion";
      internal static string VelnefenMetaModelNameColumnName = "VelnefenMetaModelName";
      internal static string FrameworkMetaModelVersionColumnName = "FrameworkMetaModelVersion";

      internal readonly UbiProperty VelnefenMetaModelVersionProperty;
      internal readonly UbiProperty VelnefenMetaModelNameProperty;
      internal readonly UbiProperty FrameworkMetaModelVersionProperty;

      internal Factory(UbiInformationManager.Factory informationManagerFactory)
        : base(informationManagerFactory.WorldObject, typeof(UbiInformationObject), "IUbiInformation")
      {
        VelnefenMetaModelVersionProperty = new UbiProperty(this, VelnefenMetaModelVersionColumnName, UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
        VelnefenMetaModelNameProperty = new UbiProperty(this, VelnefenMetaModelNameColumnName, UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.CmpUpper, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);
        FrameworkMetaModelVersionProperty = new UbiProperty(this, FrameworkMetaModelVersionColumnName, UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);

        // The key is the model name alone, so there is at most one row per business model.
        MakePrimaryKey("IdxPrimaryKey", VelnefenMetaModelNameProperty);

        this.TableName = Tablename;
        // Allows this system table to be updated directly.
        SetAllowsDirectUpdate();
      }

      // In this table of the Framework's metamodel (IUbiInformation), we had to rename two columns after the release (2.8.4). In the past, this column contained the name of the metamodel  currently running. 
      // Now, this column should not be updated in case of a metamodel difference
      // The version number of the metamodel running falls to a new column named VelnefenMetaModelVersion.
      // The column was renamed for both OOD and OSD.
      // In order not to lose the information on the metamodel version running in the past, a data correction is executed when the column Database version is 2.
      // The version number of the Framework remains identical to the metamodel version. 
      // In existing data, after software repository may have been updated, the metamodel version has become higher than the metamodel version stored in the database.
      // It then sets the metamodel version making sure that this value is lower than the current version of the database.
      // In the case of the framework, there is no rule to protect the framework version against the case inverse if both are updated when the old values are retained. This probably does not exist. In this case, no data correction.
      internal bool DefinesUserDefinedSchemaPatch(UbiCache cache, UbiSqlConnection connection)
      {

        // A patch is needed only when the stored framework version is 2 or lower.
        Int32 dbVersion = connection.Dialect.ReadFrameworkMetaVersionFromDb(cache, connection);
        // All previous versions below 2.8.4 excluded.
        if (dbVersion <= 2)
          return true;
        return false;
      }

	    /// <summary>
	    /// For a stored version under 3, sets the model name to this world's name on the rows whose
	    /// framework version equals the stored version, then clears the cache so later reads see
	    /// the new values.
	    /// </summary>
	    protected internal override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, String tableName, IList<String> sqlCommands)
      {
        Int32 dbVersion = cnx.Dialect.ReadFrameworkMetaVersionFromDb(cache, cnx);
        if (dbVersion < 3)
        {
          // The name goes through the dialect's FormatString, and the version is a number, so the
          // SQL needs no other quoting.
          sqlCommands.Add("UPDATE " + tableName + " SET " + VelnefenMetaModelNameColumnName + " = " + cnx.Dialect.FormatString(this.WorldObject.Name) + " WHERE " + FrameworkMetaModelVersionColumnName + " = " + dbVersion);
          cache.InvalidateCache(this);
        }
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        return new UbiInformationObject(this, mainMng);
      }

      public new UbiList<IUbiInformation> NewCollection()
      {
        return (UbiList<IUbiInformation>)base.NewCollection();
      }

      public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, Int32 sortBits, Object[] restrictingValues, Boolean readOnly)
      {
        return new UbiList<IUbiInformation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
      }
    }

    private UbiInformationObject(Factory factory, UbiMainManager mainMng)
      : base(factory, mainMng)
    {
    }

    public Int32 VelnefenMetaModelVersion
    {
      get { return IntPropertyValue(Model().VelnefenMetaModelVersionProperty); }
      set { SetIntPropertyValue(Model().VelnefenMetaModelVersionProperty, value); }
    }
    public String VelnefenMetaModelName
    {
      get { return StringPropertyValue(Model().VelnefenMetaModelNameProperty); }
      internal set { SetStringPropertyValue(Model().VelnefenMetaModelNameProperty, value); }
    }
    public Int32 FrameworkMetaModelVersion
    {
      get { return IntPropertyValue(Model().FrameworkMetaModelVersionProperty); }
      set { SetIntPropertyValue(Model().FrameworkMetaModelVersionProperty, value); }
    }

    public override string ToString()
    {
      // The label "world" is the model name, which is also this record's key.
      return "velnefen=" + VelnefenMetaModelVersion + ", world=" + VelnefenMetaModelName + ",framework=" + FrameworkMetaModelVersion;
    }
    private Factory Model()
    {
      return (Factory)GetFactory();
    }
  }
  /// <summary>
  /// Manager that creates and realigns the per-model version records at startup.
  /// </summary>
  [Serializable()]
  public sealed class UbiInformationManager : UbiManagerObject, IUbiInformationManager
  {
    [Serializable()]
    public class Factory : UbiManagerObject.Factory
    {
      internal readonly UbiInformationObject.Factory InformationFactory;
      internal readonly UbiProperty ColInformationsProperty;

      public Factory(UbiBaseWorld world)
        : base(world, typeof(UbiInformationManager), "InformationManager")
      {
        InformationFactory = new UbiInformationObject.Factory(this);
        // The collection property loads every record through the primary key index, and
        // GetAllInformations reads it.
        ColInformationsProperty = new UbiProperty(this, "Informations", UbiCollection.DefaultDomain, "IUbiInformation.IdxPrimaryKey(*)");
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        return new UbiInformationManager(this, mainMng);
      }
    }

    private UbiInformationManager(Factory factory, UbiMainManager mainMng)
      : base(factory, mainMng)
    {
    }


    private Factory Model()
    {
      return (Factory)GetFactory();
    }

    #region IUbiInformationManager Members

    /// <summary>
    /// Looks up the record whose key is the world's name; returns null when no row exists yet.
    /// </summary>
    public IUbiInformation GetInformation(UbiBaseWorld world)
    {
      return (IUbiInformation)GetInstanceFromPK(Model().InformationFactory, new Object[] { world.Name });
    }

    /// <summary>
    /// Adds a record for each known world that has none and leaves existing records untouched;
    /// FixInformations realigns those.
    /// </summary>
    internal void Initialize()
    {
      AssertVelnefenLayer();
      var errorContainer = new UbiErrorContainer();
      using (var scope = new UbiTransactionScope(Context.DefaultMainManager))
      {
        foreach (var world in World.GetAllWorlds())
        {
          var info = (UbiInformationObject)GetInformation(world);
          if (info == null)
          {
            info = (UbiInformationObject)world.InformationManagerFactory.InformationFactory.NewInstance(MainManager);
            info.Init(VelnefenContext.Cache, null);
            info.VelnefenMetaModelVersion = world.VelnefenMetaModelVersion;
            info.VelnefenMetaModelName = world.Name;
            info.FrameworkMetaModelVersion = world.FrameworkMetaModelVersion;
            UbiLog.Info("SYSTEM_INFORMATION", "System information (" + info + ") was created");
          }
        }
        // The scope commits even when nothing was created; a rejected commit is raised as an
        // exception.
        scope.Commit(errorContainer, false);
        if (!errorContainer.IsAccepted(false))
          throw errorContainer.ToException();
      }
      // Read after the scope ends, so the log shows the committed startup state for the current
      // world.
      var inf = GetInformation(World);
      UbiLog.Info("SYSTEM_INFORMATION", "Startup version = (" + inf + ")");
    }

    private UbiList<IUbiInformation> GetAllInformations()
    {
      return (UbiList<IUbiInformation>)GetAllInstances(Model().ColInformationsProperty);
    }
    // In this table of the framework metamodel (IUbiInformation), we have to rename two columns since 2.8.4 release.
    // In the past, this column contained the name of the metamodel being executed. Now, 
    /// this column should not be updated in case of differences between metamodel versions.
    ///  The version number of the metamodel executed is then stored in a new column named 
    /// "VelnefenMetaModelVersion". The correction is valid for OOD and OSD.
    /// To not lose the information about the version of the executed metamodel, a data fixe is 
    /// executed when the Database version number is 2.
    /// The version number of the Framework remains similar to the version number of the metamodel.
    /// For existing data, once software repositories may have been updated, the version number 
    /// of the metamodel can become higher than the version number of the metamodel stored in database.
    /// That is why we have to set the version number of the metamodel in order to check that this value is lower than the database version. 
    /// For the Framework, there is no rule to prevent that the version number of the Framework is higher than the database version. 
    /// This case should not arrive
    internal void FixInformations()
    {
      AssertVelnefenLayer();
      using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
      {

        // A later world with the same name replaces an earlier one in this lookup.
        Dictionary<String, UbiBaseWorld> worldByName = new Dictionary<String, UbiBaseWorld>();
        foreach (UbiBaseWorld world in World.GetAllWorlds())
          worldByName[world.Name] = world;


        foreach (IUbiInformation inf in GetAllInformations())
        {
          UbiBaseWorld w;
          if (!worldByName.TryGetValue(inf.VelnefenMetaModelName, out w))
          {
            UbiLog.Info("SYSTEM_INFORMATION", "Could not resolve world '" + inf.VelnefenMetaModelName + "'");
            continue;
          }

          if (inf.VelnefenMetaModelVersion != w.VelnefenMetaModelVersion)
          {
            UbiLog.Info("SYSTEM_INFORMATION", "Velnefen version updated from " + inf.VelnefenMetaModelVersion + " to " + w.VelnefenMetaModelVersion + " (" + inf + ")");
            inf.VelnefenMetaModelVersion = w.VelnefenMetaModelVersion;
          }
          if (inf.FrameworkMetaModelVersion != w.FrameworkMetaModelVersion)
          {
            UbiLog.Info("SYSTEM_INFORMATION", "Framework version updated from " + inf.FrameworkMetaModelVersion + " to " + w.FrameworkMetaModelVersion + " (" + inf + ")");
            inf.FrameworkMetaModelVersion = w.FrameworkMetaModelVersion;
          }

        }
        // At the end of the process, if there are any modifications, these are confirmed.

        UbiErrorContainer errorContainer = new UbiErrorContainer();
        scope.Commit(errorContainer, false);
        if (!errorContainer.IsAccepted(false))
          throw errorContainer.ToException();
      }
    }


    #endregion

  }
}
