/*
 * Exposes one tracking record, which ties an entity to a host, to data binding. The id properties
 * read from the bound ISbfTracking and fall back to Guid.Empty, while the setters need a bound
 * record. LinkToEntity and LinkToHost each wrap the current related object, if any, in a new
 * binding object on every read. Each carries a factory that creates a new unlinked entity or host.
 * New records come from the application manager, and lookup by key throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Components.Tenant.Model.Application;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using PriroVex;

#nullable disable
namespace DeclarationsSociales.Sources
{
  [Serializable]
  [UbiDataBindingManagerType(typeof (SbfTrackingBindingManager))]
  [UbiDataBindingFactoryName("ISbfTracking")]
  public sealed class SbfTrackingBindingObject : SbfTenantDataBindingObject
  {
    public SbfTrackingBindingObject()
    {
    }

    /// <summary>
    /// Null when the transactable is missing or not an ISbfTracking, which is why both Guid getters
    /// test it.
    /// </summary>
    public ISbfTracking SbfTrackingInstance => this.Transactable is ISbfTracking ? (ISbfTracking) this.Transactable : null;

    public Guid EntityInstanceId
    {
      get => this.SbfTrackingInstance == null ? Guid.Empty : this.SbfTrackingInstance.EntityInstanceId;
      set => this.SbfTrackingInstance.EntityInstanceId = value;
    }

    public Guid HostInstanceId
    {
      get => this.SbfTrackingInstance == null ? Guid.Empty : this.SbfTrackingInstance.HostInstanceId;
      set => this.SbfTrackingInstance.HostInstanceId = value;
    }

    /// <summary>
    /// Factory for LinkToEntity: it makes a new entity through the entity binding object's
    /// CreateObject and sets no id linking it to this record.
    /// </summary>
    private SbfEntityBindingObject NewLinkToEntity()
    {
      SbfEntityBindingObject sbfEntityBindingObject = new SbfEntityBindingObject();
      sbfEntityBindingObject.SetBusinessObject(sbfEntityBindingObject.CreateObject());
      return sbfEntityBindingObject;
    }

    public UbiDataBindingLinkProperty<SbfEntityBindingObject> LinkToEntity
    {
      get
      {
        // The property holds at most one wrapper, and none when the record or its LinkToEntity is
        // null.
        UbiDataBindingLinkProperty<SbfEntityBindingObject> property = new UbiDataBindingLinkProperty<SbfEntityBindingObject>(new UbiDataBindingLinkProperty<SbfEntityBindingObject>.NewDataBindingObject(this.NewLinkToEntity));
        ISbfEntity linkToEntity = this.SbfTrackingInstance?.LinkToEntity;
        if (linkToEntity != null)
        {
          SbfEntityBindingObject entityBindingObject = new SbfEntityBindingObject();
          entityBindingObject.SetBusinessObject(linkToEntity);
          property.Add(entityBindingObject);
        }
        return property;
      }
    }

    /// <summary>
    /// Factory for LinkToHost, built the same way as NewLinkToEntity but with a fresh host.
    /// </summary>
    private SbfHostBindingObject NewLinkToHost()
    {
      SbfHostBindingObject sbfHostBindingObject = new SbfHostBindingObject();
      sbfHostBindingObject.SetBusinessObject(sbfHostBindingObject.CreateObject());
      return sbfHostBindingObject;
    }

    public UbiDataBindingLinkProperty<SbfHostBindingObject> LinkToHost
    {
      get
      {
        UbiDataBindingLinkProperty<SbfHostBindingObject> property = new UbiDataBindingLinkProperty<SbfHostBindingObject>(new UbiDataBindingLinkProperty<SbfHostBindingObject>.NewDataBindingObject(this.NewLinkToHost));
        ISbfHost linkToHost = this.SbfTrackingInstance?.LinkToHost;
        if (linkToHost != null)
        {
          SbfHostBindingObject sbfHostBindingObject = new SbfHostBindingObject();
          sbfHostBindingObject.SetBusinessObject(linkToHost);
          property.Add(sbfHostBindingObject);
        }
        return property;
      }
    }

    public override UbiTransactable SelectObject(IDictionary keys)
    {
      throw new UbiException("Invalid call to SbfTrackingBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
    }

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      // Only an InstanceId entry equal to this record's counts. A missing entry returns false, and
      // a non-Guid value throws InvalidCastException.
      return values.Contains("InstanceId") && (Guid) values["InstanceId"] == this.InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
      return PaieOrchestraMainManager.SbfTenantMainManager.ApplicationManager.CreateSbfTracking();
    }
  }
}
