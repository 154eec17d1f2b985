/*
 * Exposes one entity to data binding: its Name plus collections of related hosts, affinity records
 * and tracking records. Each collection property reads the matching list from the bound ISbfEntity
 * and wraps every item in a new binding object on each read. AffinityLinks and TrackingLinks also
 * carry factories that create a new record already pointing at this entity through its InstanceId.
 * Selection by key and creation both go through the application manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Sage.Components.Tenant.Model.Application;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using PriroVex;

#nullable disable
namespace DeclarationsSociales.Sources
{
  [Serializable]
  [UbiDataBindingManagerType(typeof (SbfEntityBindingManager))]
  [UbiDataBindingFactoryName("ISbfEntity")]
  public sealed class SbfEntityBindingObject : SbfTenantDataBindingObject
  {
    public SbfEntityBindingObject()
    {
    }

    /// <summary>
    /// Null when the transactable is absent or not an ISbfEntity; Name then reads as an empty
    /// string, and every collection comes back empty.
    /// </summary>
    public ISbfEntity SbfEntityInstance => this.Transactable is ISbfEntity ? (ISbfEntity) this.Transactable : null;

    [Browsable(true)]
    public string Name
    {
      get => this.SbfEntityInstance?.Name ?? "";
      set => this.SbfEntityInstance.Name = value;
    }

    public UbiDataBindingLinkProperty<SbfHostBindingObject> Affinity
    {
      get
      {
        // Built without a factory, unlike AffinityLinks; a null entity or a null list yields an
        // empty property.
        UbiDataBindingLinkProperty<SbfHostBindingObject> property = new UbiDataBindingLinkProperty<SbfHostBindingObject>();
        UbiList<ISbfHost> affinity = this.SbfEntityInstance?.Affinity;
        if (affinity != null)
        {
          foreach (ISbfHost ISbfHost in affinity)
          {
            SbfHostBindingObject hostBindingObject = new SbfHostBindingObject();
            hostBindingObject.SetBusinessObject(ISbfHost);
            property.Add(hostBindingObject);
          }
        }
        return property;
      }
    }

    /// <summary>
    /// Creates a new affinity through its own CreateObject and sets SourceEntityInstanceId to this
    /// entity's InstanceId. The value copied is whatever InstanceId holds at the time of the call.
    /// </summary>
    public SbfAffinityBindingObject NewAffinityLinks()
    {
      SbfAffinityBindingObject sbfAffinityBindingObject = new SbfAffinityBindingObject();
      sbfAffinityBindingObject.SetBusinessObject(sbfAffinityBindingObject.CreateObject());
      sbfAffinityBindingObject.SourceEntityInstanceId = this.InstanceId;
      return sbfAffinityBindingObject;
    }

    public UbiDataBindingLinkProperty<SbfAffinityBindingObject> AffinityLinks
    {
      get
      {
        // Passing NewAffinityLinks as the factory lets the property create records linked to this
        // entity. The existing records are wrapped in list order, as fresh wrappers on each read.
        UbiDataBindingLinkProperty<SbfAffinityBindingObject> property = new UbiDataBindingLinkProperty<SbfAffinityBindingObject>(new UbiDataBindingLinkProperty<SbfAffinityBindingObject>.NewDataBindingObject(this.NewAffinityLinks));
        UbiList<ISbfAffinity> affinityLinks = this.SbfEntityInstance?.AffinityLinks;
        if (affinityLinks != null)
        {
          foreach (ISbfAffinity ISbfAffinity in affinityLinks)
          {
            SbfAffinityBindingObject affinityBindingObject = new SbfAffinityBindingObject();
            affinityBindingObject.SetBusinessObject(ISbfAffinity);
            property.Add(affinityBindingObject);
          }
        }
        return property;
      }
    }

    public UbiDataBindingLinkProperty<SbfHostBindingObject> Hosts
    {
      get
      {
        UbiDataBindingLinkProperty<SbfHostBindingObject> property = new UbiDataBindingLinkProperty<SbfHostBindingObject>();
        UbiList<ISbfHost> hosts = this.SbfEntityInstance?.Hosts;
        if (hosts != null)
        {
          foreach (ISbfHost ISbfHost in hosts)
          {
            SbfHostBindingObject hostBindingObject = new SbfHostBindingObject();
            hostBindingObject.SetBusinessObject(ISbfHost);
            property.Add(hostBindingObject);
          }
        }
        return property;
      }
    }

    /// <summary>
    /// Same pattern as NewAffinityLinks, but it sets EntityInstanceId on a new tracking record.
    /// </summary>
    public SbfTrackingBindingObject NewTrackingLinks()
    {
      SbfTrackingBindingObject trackingBindingObject = new SbfTrackingBindingObject();
      trackingBindingObject.SetBusinessObject(trackingBindingObject.CreateObject());
      trackingBindingObject.EntityInstanceId = this.InstanceId;
      return trackingBindingObject;
    }

    public UbiDataBindingLinkProperty<SbfTrackingBindingObject> TrackingLinks
    {
      get
      {
        UbiDataBindingLinkProperty<SbfTrackingBindingObject> property = new UbiDataBindingLinkProperty<SbfTrackingBindingObject>(new UbiDataBindingLinkProperty<SbfTrackingBindingObject>.NewDataBindingObject(this.NewTrackingLinks));
        UbiList<ISbfTracking> trackingLinks = this.SbfEntityInstance?.TrackingLinks;
        if (trackingLinks != null)
        {
          foreach (ISbfTracking ISbfTracking in trackingLinks)
          {
            SbfTrackingBindingObject trackingBindingObject = new SbfTrackingBindingObject();
            trackingBindingObject.SetBusinessObject(ISbfTracking);
            property.Add(trackingBindingObject);
          }
        }
        return property;
      }
    }

    /// <summary>
    /// Mirrors SbfEntityBindingManager.SelectObject: only the InstanceId entry is used, it must be
    /// a Guid, and a missing entry returns null.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      if (!keys.Contains("InstanceId"))
        return null;
      Guid key = (Guid) keys["InstanceId"];
      return PaieOrchestraMainManager.SbfTenantMainManager.ApplicationManager.GetEntity(key);
    }

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      // Example: values holding InstanceId equal to this.InstanceId gives true; an empty
      // dictionary gives false without reading any value.
      return values.Contains("InstanceId") && (Guid) values["InstanceId"] == this.InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
      return PaieOrchestraMainManager.SbfTenantMainManager.ApplicationManager.CreateSbfEntity();
    }
  }
}
