/*
 * Exposes one host to data binding: its addresses, state flags, timestamps and numeric ids, plus
 * collections of linked entities, affinity records and tracking records. Scalar getters read from
 * the bound ISbfHost and return empty strings, false, zero or null when none is bound. Setters
 * write straight through and need a bound host. Timestamp properties convert between UbiTimestamp
 * and nullable DateTime in both directions. Collection properties wrap the current lists in new
 * binding objects on every read, and the affinity and tracking collections carry factories that
 * create records pointing back at this host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Sage.Components.Tenant.Model.Application;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using PriroVex;

#nullable disable
namespace DeclarationsSociales.Sources
{
  [Serializable]
  [UbiDataBindingManagerType(typeof (SbfHostBindingManager))]
  [UbiDataBindingFactoryName("ISbfHost")]
  public sealed class SbfHostBindingObject : SbfTenantDataBindingObject
  {
    public SbfHostBindingObject()
    {
    }

    /// <summary>
    /// Read-only and left as a UbiTimestamp, unlike StartTime and the other DateTime properties; it
    /// is null when no host is bound.
    /// </summary>
    public UbiTimestamp LastAppfabricHeartBeat
    {
      get => this.SbfHostInstance?.LastAppfabricHeartBeat;
    }

    /// <summary>
    /// Null when the transactable is missing or of another type; every getter below tests it first.
    /// </summary>
    public ISbfHost SbfHostInstance => this.Transactable is ISbfHost ? (ISbfHost) this.Transactable : null;

    [Browsable(true)]
    public string Name
    {
      get => this.SbfHostInstance?.Name ?? "";
      set => this.SbfHostInstance.Name = value;
    }

    public string BaseUrl
    {
      get => this.SbfHostInstance?.BaseUrl ?? "";
      set => this.SbfHostInstance.BaseUrl = value;
    }

    public string BaseFolder
    {
      get => this.SbfHostInstance?.BaseFolder ?? "";
      set => this.SbfHostInstance.BaseFolder = value;
    }

    public bool IsEnabled
    {
      // The && short-circuits, so a missing host reads as disabled instead of throwing.
      get => this.SbfHostInstance != null && this.SbfHostInstance.IsEnabled;
      set => this.SbfHostInstance.IsEnabled = value;
    }

    public bool IsUp
    {
      get => this.SbfHostInstance != null && this.SbfHostInstance.IsUp;
      set => this.SbfHostInstance.IsUp = value;
    }

    public string IP
    {
      get => this.SbfHostInstance?.IP ?? "";
      set => this.SbfHostInstance.IP = value;
    }

    public string DnsName
    {
      get => this.SbfHostInstance?.DnsName ?? "";
      set => this.SbfHostInstance.DnsName = value;
    }

    public DateTime? StartTime
    {
      get
      {
        // With no host the getter returns an empty nullable without calling the converter;
        // otherwise ToNullableDateTime maps the stored timestamp.
        return this.SbfHostInstance == null ? new DateTime?() : UbiTimestamp.ToNullableDateTime(this.SbfHostInstance.StartTime);
      }
      // The incoming value, possibly null, is converted by FromNullableDateTime before it is
      // stored on the host.
      set => this.SbfHostInstance.StartTime = UbiTimestamp.FromNullableDateTime(value);
    }

    public DateTime? StopTime
    {
      get
      {
        return this.SbfHostInstance == null ? new DateTime?() : UbiTimestamp.ToNullableDateTime(this.SbfHostInstance.StopTime);
      }
      set => this.SbfHostInstance.StopTime = UbiTimestamp.FromNullableDateTime(value);
    }

    public DateTime? LastHeartBeat
    {
      get
      {
        return this.SbfHostInstance == null ? new DateTime?() : UbiTimestamp.ToNullableDateTime(this.SbfHostInstance.LastHeartBeat);
      }
      set => this.SbfHostInstance.LastHeartBeat = UbiTimestamp.FromNullableDateTime(value);
    }

    public long ServerId
    {
      // Zero stands both for a missing host and for a stored id of zero, so readers cannot tell
      // the two apart here.
      get => this.SbfHostInstance == null ? 0L : this.SbfHostInstance.ServerId;
      set => this.SbfHostInstance.ServerId = value;
    }

    public int ProxyPort
    {
      get => this.SbfHostInstance == null ? 0 : this.SbfHostInstance.ProxyPort;
      set => this.SbfHostInstance.ProxyPort = value;
    }

    public UbiDataBindingLinkProperty<SbfEntityBindingObject> AffinityEntities
    {
      get
      {
        // Built without a factory, unlike AffinityLinks; a missing host or a missing list gives an
        // empty property.
        UbiDataBindingLinkProperty<SbfEntityBindingObject> property = new UbiDataBindingLinkProperty<SbfEntityBindingObject>();
        UbiList<ISbfEntity> affinityEntities = this.SbfHostInstance?.AffinityEntities;
        if (affinityEntities != null)
        {
          foreach (ISbfEntity ISbfEntity in affinityEntities)
          {
            SbfEntityBindingObject entityBindingObject = new SbfEntityBindingObject();
            entityBindingObject.SetBusinessObject(ISbfEntity);
            property.Add(entityBindingObject);
          }
        }
        return property;
      }
    }

    /// <summary>
    /// Creates a new affinity and sets TargetHostInstanceId to this host's InstanceId. This is the
    /// counterpart of the entity side, which sets SourceEntityInstanceId.
    /// </summary>
    public SbfAffinityBindingObject NewAffinityLinks()
    {
      SbfAffinityBindingObject sbfAffinityBindingObject = new SbfAffinityBindingObject();
      sbfAffinityBindingObject.SetBusinessObject(sbfAffinityBindingObject.CreateObject());
      sbfAffinityBindingObject.TargetHostInstanceId = this.InstanceId;
      return sbfAffinityBindingObject;
    }

    public UbiDataBindingLinkProperty<SbfAffinityBindingObject> AffinityLinks
    {
      get
      {
        // Each read creates a new property and new wrappers for the current affinity records, in
        // list order. NewAffinityLinks is passed as the factory for added rows.
        UbiDataBindingLinkProperty<SbfAffinityBindingObject> property = new UbiDataBindingLinkProperty<SbfAffinityBindingObject>(new UbiDataBindingLinkProperty<SbfAffinityBindingObject>.NewDataBindingObject(this.NewAffinityLinks));
        UbiList<ISbfAffinity> affinityLinks = this.SbfHostInstance?.AffinityLinks;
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

    public UbiDataBindingLinkProperty<SbfEntityBindingObject> Entities
    {
      get
      {
        UbiDataBindingLinkProperty<SbfEntityBindingObject> property = new UbiDataBindingLinkProperty<SbfEntityBindingObject>();
        UbiList<ISbfEntity> entities = this.SbfHostInstance?.Entities;
        if (entities != null)
        {
          foreach (ISbfEntity ISbfEntity in entities)
          {
            SbfEntityBindingObject entityBindingObject = new SbfEntityBindingObject();
            entityBindingObject.SetBusinessObject(ISbfEntity);
            property.Add(entityBindingObject);
          }
        }
        return property;
      }
    }

    /// <summary>
    /// Same pattern for tracking records: the new record's HostInstanceId is set to this host's
    /// InstanceId.
    /// </summary>
    public SbfTrackingBindingObject NewTrackingLinks()
    {
      SbfTrackingBindingObject trackingBindingObject = new SbfTrackingBindingObject();
      trackingBindingObject.SetBusinessObject(trackingBindingObject.CreateObject());
      trackingBindingObject.HostInstanceId = this.InstanceId;
      return trackingBindingObject;
    }

    public UbiDataBindingLinkProperty<SbfTrackingBindingObject> TrackingLinks
    {
      get
      {
        UbiDataBindingLinkProperty<SbfTrackingBindingObject> property = new UbiDataBindingLinkProperty<SbfTrackingBindingObject>(new UbiDataBindingLinkProperty<SbfTrackingBindingObject>.NewDataBindingObject(this.NewTrackingLinks));
        UbiList<ISbfTracking> trackingLinks = this.SbfHostInstance?.TrackingLinks;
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
    /// Same lookup as SbfHostBindingManager.SelectObject: a missing InstanceId gives null, and a
    /// value that is not a Guid throws InvalidCastException.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      if (!keys.Contains("InstanceId"))
        return null;
      Guid key = (Guid) keys["InstanceId"];
      return PaieOrchestraMainManager.SbfTenantMainManager.ApplicationManager.GetHost(key);
    }

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      // Example: a dictionary whose InstanceId equals this host's id returns true; a different
      // Guid or no entry returns false.
      return values.Contains("InstanceId") && (Guid) values["InstanceId"] == this.InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
      return PaieOrchestraMainManager.SbfTenantMainManager.ApplicationManager.CreateSbfHost();
    }
  }
}
