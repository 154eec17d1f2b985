/*
 * Manages three kinds of stored location records: database locations, cache locations and server
 * locations. For each kind it can list every record, list a filtered, distinct or sorted subset,
 * fetch one by its Guid key, or create a new one. Each of these calls hands the matching
 * sub-factory or collection property of the CacheManagerModel to a base-class helper and casts the
 * result to the typed interface. The nested Factory builds the three sub-factories and is the only
 * way to construct a manager, because the constructor is private. Static helpers map SQL dialects
 * to DialectType and format a world's version string.
 */
using System;
using Sage.Components.Tenant.Velnefen.Main;
using Sage.Components.Tenant.Model.Cache;
using Sage.Components.Tenant.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using Valdera.Kernel.Sql;

namespace Sage.Components.Tenant.Velnefen.Cache
{
  [ Serializable ]
  public sealed class CacheManagerObject : SbfTenantManagerObject, ICacheManager
  {
    #region Creation
    /// <summary>
    /// Private, so instances come only from Factory.NewInstance, which passes that factory in as
    /// the model.
    /// </summary>
    private CacheManagerObject( CacheManagerModel model, UbiMainManager mainManager ) : base( model, mainManager )
    {
      CommonInitializations(mainManager);
    }

    #endregion

    private void CommonInitializations( UbiMainManager mainManager )
    {
      ConstructorUserCode();
    }

    #region Methods
    #region GetCacheLocation

    #region 0 - GetCacheLocationById()

    /// <summary>
    /// Delegates to GetCacheLocationByIdImplementation, which scans every cache location, so the
    /// cost of each call grows with the number of stored records.
    /// </summary>
    public ISbfDbCacheLocation GetCacheLocationById( SbfCacheId cacheId )
    {
      return GetCacheLocationByIdImplementation(cacheId);
    }
    
    #endregion


    #endregion

    #region GetAllSbfDbLocations
    public UbiList<ISbfDbLocation> GetAllSbfDbLocations()
    {
      // The cast throws InvalidCastException if GetAllInstances returns anything other than a
      // UbiList<ISbfDbLocation>; every list getter below depends on the same kind of cast.
      return (UbiList<ISbfDbLocation>) GetAllInstances( this.Model.ColSbfDbLocationProperty );
    }

    public UbiList<ISbfDbLocation> GetAllSbfDbLocations( SbfQueryContext queryContext )
    {
      return (UbiList<ISbfDbLocation>) GetAllInstances( queryContext, this.Model.ColSbfDbLocationProperty );
    }

    // An instance from PK value...
    public ISbfDbLocation GetSbfDbLocation( Guid instanceId )
    {
      return (ISbfDbLocation) GetInstanceFromPK( this.Model.SbfDbLocationModel, instanceId );
    }

    /// <summary>
    /// suchThat, distinctOn and sortedBy are passed through unchanged, so their syntax and their
    /// handling of null are set by GetAllInstances.
    /// </summary>
    public UbiList<ISbfDbLocation> GetSbfDbLocations( string suchThat, string distinctOn, string sortedBy )
    {
      return (UbiList<ISbfDbLocation>) GetAllInstances( this.Model.ColSbfDbLocationProperty, suchThat, distinctOn, sortedBy );
    }

    public UbiList<ISbfDbLocation> GetSbfDbLocations( SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy )
    {
      return (UbiList<ISbfDbLocation>) GetAllInstances( queryContext, this.Model.ColSbfDbLocationProperty, suchThat, distinctOn, sortedBy );
    }
    #endregion

    #region GetAllSbfDbCacheLocations
    public UbiList<ISbfDbCacheLocation> GetAllSbfDbCacheLocations()
    {
      return (UbiList<ISbfDbCacheLocation>) GetAllInstances( this.Model.ColSbfDbCacheLocationProperty );
    }

    public UbiList<ISbfDbCacheLocation> GetAllSbfDbCacheLocations( SbfQueryContext queryContext )
    {
      return (UbiList<ISbfDbCacheLocation>) GetAllInstances( queryContext, this.Model.ColSbfDbCacheLocationProperty );
    }

    // An instance from PK value...
    public ISbfDbCacheLocation GetSbfDbCacheLocation( Guid instanceId )
    {
      return (ISbfDbCacheLocation) GetInstanceFromPK( this.Model.SbfDbCacheLocationModel, instanceId );
    }

    public UbiList<ISbfDbCacheLocation> GetSbfDbCacheLocations( string suchThat, string distinctOn, string sortedBy )
    {
      return (UbiList<ISbfDbCacheLocation>) GetAllInstances( this.Model.ColSbfDbCacheLocationProperty, suchThat, distinctOn, sortedBy );
    }

    public UbiList<ISbfDbCacheLocation> GetSbfDbCacheLocations( SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy )
    {
      return (UbiList<ISbfDbCacheLocation>) GetAllInstances( queryContext, this.Model.ColSbfDbCacheLocationProperty, suchThat, distinctOn, sortedBy );
    }
    #endregion

    #region GetAllSbfDbServerLocations
    public UbiList<ISbfDbServerLocation> GetAllSbfDbServerLocations()
    {
      return (UbiList<ISbfDbServerLocation>) GetAllInstances( this.Model.ColSbfDbServerLocationProperty );
    }

    public UbiList<ISbfDbServerLocation> GetAllSbfDbServerLocations( SbfQueryContext queryContext )
    {
      return (UbiList<ISbfDbServerLocation>) GetAllInstances( queryContext, this.Model.ColSbfDbServerLocationProperty );
    }

    // An instance from PK value...
    public ISbfDbServerLocation GetSbfDbServerLocation( Guid instanceId )
    {
      return (ISbfDbServerLocation) GetInstanceFromPK( this.Model.SbfDbServerLocationModel, instanceId );
    }

    public UbiList<ISbfDbServerLocation> GetSbfDbServerLocations( string suchThat, string distinctOn, string sortedBy )
    {
      return (UbiList<ISbfDbServerLocation>) GetAllInstances( this.Model.ColSbfDbServerLocationProperty, suchThat, distinctOn, sortedBy );
    }

    public UbiList<ISbfDbServerLocation> GetSbfDbServerLocations( SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy )
    {
      return (UbiList<ISbfDbServerLocation>) GetAllInstances( queryContext, this.Model.ColSbfDbServerLocationProperty, suchThat, distinctOn, sortedBy );
    }
    #endregion

    /// <summary>
    /// Each Create method builds a new instance from the sub-factory that Factory.InitSubFactories
    /// assigned.
    /// </summary>
    public ISbfDbLocation CreateSbfDbLocation()
    {
      return (ISbfDbLocation) CreateInstance( this.Model.SbfDbLocationModel );
    }
    public ISbfDbCacheLocation CreateSbfDbCacheLocation()
    {
      return (ISbfDbCacheLocation) CreateInstance( this.Model.SbfDbCacheLocationModel );
    }
    public ISbfDbServerLocation CreateSbfDbServerLocation()
    {
      return (ISbfDbServerLocation) CreateInstance( this.Model.SbfDbServerLocationModel );
    }

    #region MISC

    #endregion

    #endregion

    #region Storage on memory
    public override void ReleaseMemory()
    {
      base.ReleaseMemory();

    }
    #endregion

    /// <summary>
    /// GetFactory() is cast on every access, so it throws InvalidCastException if the factory is
    /// not a CacheManagerModel.
    /// </summary>
    private CacheManagerModel Model { get { return (CacheManagerModel)GetFactory(); } }
    #region UserCode
    // Methods for the Model.
    private void ConstructorUserCode()
    {
    }
    #endregion

    #region Services
    #endregion

    #region CacheManage
    /// <summary>
    /// Chooses by runtime type, so any subclass of SbfSqlServerDialect, SbfTenantSqlDialect among
    /// them, yields SqlServer and every other dialect throws. A null dialect throws
    /// NullReferenceException at GetType().
    /// </summary>
    public new static DialectType GetDialectType( SbfSqlDialect dialect )
    {
      Type dialectType = dialect.GetType();
      if ( typeof( SbfSqlServerDialect ).IsAssignableFrom( dialectType ) )
        return DialectType.SqlServer;

      throw new Exception( "NYI" );
    }

    /// <summary>
    /// Goes the other way, but a round trip does not give back the dialect that was passed in:
    /// SqlServer always maps to SbfSqlServerDialect.Instance, even when the input was
    /// SbfTenantSqlDialect.
    /// </summary>
    public new static SbfSqlDialect GetDialect( DialectType dialectType )
    {
      if ( dialectType == DialectType.SqlServer )
        return SbfSqlServerDialect.Instance;

      throw new Exception( "NYI" );
    }

    /// <summary>
    /// Builds the version from both meta-model versions. For example, Velnefen 3 and Framework 7 give
    /// "3.7".
    /// </summary>
    public static string GetStringWorldVersion( UbiBaseWorld world )
    {
      return String.Format( "{0}.{1}", world.VelnefenMetaModelVersion, world.FrameworkMetaModelVersion );
    }

    #endregion

    /// <summary>
    /// Loads the full cache-location list and returns the first record that matches, or null if
    /// none does. The world name and the cache name are compared in different ways, as shown below.
    /// </summary>
    private ISbfDbCacheLocation GetCacheLocationByIdImplementation( SbfCacheId cacheId )
    {
      foreach ( ISbfDbCacheLocation cl in GetAllSbfDbCacheLocations() )
      {   
        // The world name uses ordinal, case-sensitive ==, while the cache name ignores case under
        // the current culture. For example, cache "Orders" in world "W1" matches a record with
        // CacheName "ORDERS" and WorldName "W1", but not one with WorldName "w1".
        if (cacheId.World.Name == cl.WorldName && 
            String.Equals(cacheId.Name, cl.CacheName, StringComparison.CurrentCultureIgnoreCase))
          return cl;
      }
      return null;
    }

    #region Factory.
    [ Serializable ]
    public sealed new class Factory : CacheManagerModel
    {
      /// <summary>
      /// Registers the CacheManagerObject type, with "CacheManager" given as both the name and the
      /// external name.
      /// </summary>
      public Factory( SbfTenantModel model ) : base( model, typeof( CacheManagerObject ), "CacheManager", "CacheManager" )
      {
        ConstructorUserCode();
      }

      /// <summary>
      /// The new property narrows the base property's type. The private setter means only
      /// InitSubFactories assigns it, and the getter returns null until that has happened.
      /// </summary>
      public new SbfDbLocationObject.Factory SbfDbLocationModel
      {
        get { return (SbfDbLocationObject.Factory)base.SbfDbLocationModel; }
        private set { base.SbfDbLocationModel = value; }
      }

      public new SbfDbCacheLocationObject.Factory SbfDbCacheLocationModel
      {
        get { return (SbfDbCacheLocationObject.Factory)base.SbfDbCacheLocationModel; }
        private set { base.SbfDbCacheLocationModel = value; }
      }

      public new SbfDbServerLocationObject.Factory SbfDbServerLocationModel
      {
        get { return (SbfDbServerLocationObject.Factory)base.SbfDbServerLocationModel; }
        private set { base.SbfDbServerLocationModel = value; }
      }

      /// <summary>
      /// All three sub-factories share the same world object, cast to SbfTenantModel. The typed
      /// getters above, and so every query and Create method of the manager, use whatever is
      /// assigned here.
      /// </summary>
      protected override void InitSubFactories()
      {
        SbfDbLocationModel = new SbfDbLocationObject.Factory( (SbfTenantModel)WorldObject );
        SbfDbCacheLocationModel = new SbfDbCacheLocationObject.Factory( (SbfTenantModel)WorldObject );
        SbfDbServerLocationModel = new SbfDbServerLocationObject.Factory( (SbfTenantModel)WorldObject );
      }
      /// <summary>
      /// The only construction path for CacheManagerObject; this factory becomes the model that
      /// Model later reads back.
      /// </summary>
      public override UbiBaseObject NewInstance( UbiMainManager mainManager )
      {
        return new CacheManagerObject( this, mainManager );
      }

      #region UserCode
      private void ConstructorUserCode() { }
      #endregion
    }
    #endregion
  }
}
