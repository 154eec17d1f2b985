/*
 * Supplies tracking binding objects to data-bound controls. NewBindingObject wraps a business
 * object in an SbfTrackingBindingObject, and the typed Select methods cast base results to that
 * type. Selection by key throws.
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
  public class SbfTrackingBindingManager : SbfTenantDataBindingManager
  {
    public SbfTrackingBindingManager()
    {
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
      SbfTrackingBindingObject trackingBindingObject = new SbfTrackingBindingObject();
      trackingBindingObject.SetBusinessObject(transactable);
      return trackingBindingObject;
    }

    public override Type DataBindingObjectType
    {
      get => typeof (SbfTrackingBindingObject);
    }

    /// <summary>
    /// Every call throws UbiException, whatever keys are passed.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      throw new UbiException("Invalid call to SbfTrackingBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
    }

    /// <summary>
    /// DataObjectMethodAttribute marks this as a default select method for data source designers.
    /// ConvertAll throws InvalidCastException if any base item has another type.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<SbfTrackingBindingObject> SelectObjects()
    {
      return base.SelectObjects().ConvertAll<SbfTrackingBindingObject>(item => (SbfTrackingBindingObject)item);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public SbfTrackingBindingObject Select(IDictionary keys)
    {
      return (SbfTrackingBindingObject) base.Select(keys);
    }
  }
}
