/*
 * Exposes one affinity record, which pairs a source entity with a target host, to data binding.
 * The Guid properties read from the bound ISbfAffinity and fall back to Guid.Empty when nothing of
 * that type is bound, while the setters need a bound instance. LinkToEntity and LinkToHost wrap
 * the related entity and host in fresh binding objects on each read. Each carries a factory that
 * creates new business objects through the application manager. CreateObject supplies new
 * affinities, and lookup by key throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Components.Tenant.Model.Application;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using PriroVex;

#nullable disable
namespace DeclarationsSociales.Sources
{
  [Serializable]
  [UbiDataBindingManagerType(typeof (SbfAffinityBindingManager))]
  [UbiDataBindingFactoryName("ISbfAffinity")]
  public sealed class SbfAffinityBindingObject : SbfTenantDataBindingObject
  {
    public SbfAffinityBindingObject()
    {
    }

    /// <summary>
    /// Null when no transactable is set or when it is of another type, which is why every getter
    /// below guards against null.
    /// </summary>
    public ISbfAffinity SbfAffinityInstance => this.Transactable is ISbfAffinity ? (ISbfAffinity) this.Transactable : null;

    public Guid SourceEntityInstanceId
    {
      get => this.SbfAffinityInstance == null ? Guid.Empty : this.SbfAffinityInstance.SourceEntityInstanceId;
      set => this.SbfAffinityInstance.SourceEntityInstanceId = value;
    }

    public Guid TargetHostInstanceId
    {
      get => this.SbfAffinityInstance == null ? Guid.Empty : this.SbfAffinityInstance.TargetHostInstanceId;
      set => this.SbfAffinityInstance.TargetHostInstanceId = value;
    }

    /// <summary>
    /// Factory handed to LinkToEntity: it builds a binding object and gives it a brand-new entity
    /// from that object's own CreateObject, with no id set linking it to this affinity.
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
        // Each read builds a new property holding zero or one wrapper, so nothing is cached
        // between reads and the result reflects the current LinkToEntity.
        UbiDataBindingLinkProperty<SbfEntityBindingObject> property = new UbiDataBindingLinkProperty<SbfEntityBindingObject>(new UbiDataBindingLinkProperty<SbfEntityBindingObject>.NewDataBindingObject(this.NewLinkToEntity));
        ISbfEntity linkToEntity = this.SbfAffinityInstance?.LinkToEntity;
        if (linkToEntity != null)
        {
          SbfEntityBindingObject entityBindingObject = new SbfEntityBindingObject();
          entityBindingObject.SetBusinessObject(linkToEntity);
          property.Add(entityBindingObject);
        }
        return property;
      }
    }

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
        ISbfHost linkToHost = this.SbfAffinityInstance?.LinkToHost;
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
      throw new UbiException("Invalid call to SbfAffinityBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
    }

    /// <summary>
    /// True only when values has an InstanceId equal to this object's. A missing key gives false,
    /// and a non-Guid value throws InvalidCastException on the unboxing cast.
    /// </summary>
    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      return values.Contains("InstanceId") && (Guid) values["InstanceId"] == this.InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
      return PaieOrchestraMainManager.SbfTenantMainManager.ApplicationManager.CreateSbfAffinity();
    }
  }
}
