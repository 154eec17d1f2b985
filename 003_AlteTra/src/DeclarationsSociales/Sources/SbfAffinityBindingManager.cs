/*
 * Supplies affinity binding objects to data-bound controls. NewBindingObject wraps a business
 * object in an SbfAffinityBindingObject, and the typed Select methods cast the base results to
 * that type. Selection of a single affinity by key is not offered and throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using PriroVex;

#nullable disable
namespace DeclarationsSociales.Sources
{
  public class SbfAffinityBindingManager : SbfTenantDataBindingManager
  {
    public SbfAffinityBindingManager()
    {
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
      SbfAffinityBindingObject affinityBindingObject = new SbfAffinityBindingObject();
      affinityBindingObject.SetBusinessObject(transactable);
      return affinityBindingObject;
    }

    public override Type DataBindingObjectType
    {
      get => typeof (SbfAffinityBindingObject);
    }

    /// <summary>
    /// Every call throws UbiException, whatever keys are passed, including an empty dictionary.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      throw new UbiException("Invalid call to SbfAffinityBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
    }

    /// <summary>
    /// DataObjectMethodAttribute marks this as a default select method for data source designers.
    /// ConvertAll throws InvalidCastException if the base list holds any item of another binding
    /// type.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<SbfAffinityBindingObject> SelectObjects()
    {
      return base.SelectObjects().ConvertAll<SbfAffinityBindingObject>(item => (SbfAffinityBindingObject)item);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public SbfAffinityBindingObject Select(IDictionary keys)
    {
      return (SbfAffinityBindingObject) base.Select(keys);
    }
  }
}
