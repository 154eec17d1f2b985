/*
 * Serves as the abstract base for tenant objects that take part in transactions. The mainManager
 * given to the constructor goes only to the base class. The ISbfTenantMainManager is resolved
 * lazily from the global service container on first use and then kept in _mainManager. World and
 * the typed Model and FactoryContext are reached through casts, and the nested Factory and
 * FactoryContext narrow their base types to SbfTenantTransactableModel.
 */
#region Using
using System;
using Valdera.Kernel.Meta;
using Sage.Components.Tenant.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Services;
using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;
using Valdera.Kernel.Collections;
#endregion Using

namespace Sage.Components.Tenant.Velnefen.Main
{
  [ Serializable ]

  // --- TRICK -- Velnefen class derived from the "Ubiquis Modeling language" to "FW model" validation method...---

  public abstract class SbfTenantObject : UbiBaseObject, ISbfTenantTransactable
  {
    #region Creation
    protected SbfTenantObject( UbiBaseObject.Factory model, UbiMainManager mainManager ) :
      base( model, mainManager )
    {
      ConstructorUserCode();
    }
    #endregion

    /// <summary>
    /// Stays null until MainManager or ProtectedMainManager is first read, then holds what the
    /// provider service returned.
    /// </summary>
    private ISbfTenantMainManager _mainManager;
    
    #region Base constructors
    [ Serializable ]
    public abstract class Factory : SbfTenantTransactableModel
    {
      private Factory(UbiBaseWorld world, Type type, string name, string externalName, object dummy) :
      base(world, type, name, externalName)
      {
      }
      protected Factory(UbiBaseWorld world, Type type, string name, string externalName)
        : this(world, type, name, externalName, null)
      {}
      #region FactoryContext.
      public abstract new class FactoryContext : UbiBaseObject.Factory.FactoryContext
      {
        protected FactoryContext(SbfTenantTransactableModel model) : base(model)
        {
          FactoryContextConstructorUserCode();
        }
        public new SbfTenantTransactableModel Model { get { return (SbfTenantTransactableModel)base.Model; } }
        #region UserCode
        private void FactoryContextConstructorUserCode() { }
        #endregion
      }
      #endregion
      #region DatabaseContext.
      #endregion
    }
    #endregion
    #region ISbfTenantProvider Members
    public ISbfTenantMainManager MainManager
    {
      get
      {
        // The first read asks the registered ISbfMainManagerProviderService for this object's main
        // manager; later reads return the stored value.
        if (_mainManager == null)
          _mainManager = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<ISbfTenantMainManager>(this);
        return _mainManager;
      }
    }

    /// <summary>
    /// Repeats the lookup in MainManager and fills the same field, so whichever property is read
    /// first resolves the manager for both.
    /// </summary>
    protected override UbiMainManager ProtectedMainManager
    {
      get
      {
        if (_mainManager == null)
          _mainManager = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<ISbfTenantMainManager>(this);
        return _mainManager;
      }
    }
    
    /// <summary>
    /// Throws InvalidCastException if the provider returns a main manager of some other
    /// ISbfTenantMainManager implementation.
    /// </summary>
    internal SbfTenantMainManagerObject MainManagerObject { get { return (SbfTenantMainManagerObject)MainManager; } }
    /// <summary>
    /// Hides the base World and goes through the main manager, so reading it triggers the lazy
    /// lookup.
    /// </summary>
    internal new SbfTenantWorld World { get { return MainManagerObject.World; } }
    #endregion
    //## IUbiTransactable.
    #region Accesseurs -> Propriétés -> Generation
    // IUbiInstanceIdHolder Members  -Linked with association property
    public virtual Guid InstanceId { get { return GuidPropertyValue(this.Model.InstanceIdProperty); } }
    #endregion
    #region UserCode
    #endregion

    private SbfTenantTransactableModel Model { get { return (SbfTenantTransactableModel)GetFactory(); } }
    #region FactoryContext
    /// <summary>
    /// Casts the factory's Context on every read, so it throws if that context is not a
    /// Factory.FactoryContext.
    /// </summary>
    private Factory.FactoryContext FactoryContext { get { return (Factory.FactoryContext)GetFactory().Context; } }
    #endregion
    #region UserCode
    private void ConstructorUserCode() {  }
    #endregion
  }
}
