/*
 * Supplies entity binding objects to data-bound controls and finds entities by key.
 * NewBindingObject wraps a business object, SelectObject fetches one through the application
 * manager, and the typed Select methods cast base results to SbfEntityBindingObject.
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
  public class SbfEntityBindingManager : SbfTenantDataBindingManager
  {
    public SbfEntityBindingManager()
    {
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
      SbfEntityBindingObject entityBindingObject = new SbfEntityBindingObject();
      entityBindingObject.SetBusinessObject(transactable);
      return entityBindingObject;
    }

    public override Type DataBindingObjectType
    {
      get => typeof (SbfEntityBindingObject);
    }

    /// <summary>
    /// Only the InstanceId entry is read, and it must be a boxed Guid. Without it the result is
    /// null rather than an exception, so callers must handle a null transactable.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      if (!keys.Contains("InstanceId"))
        return null;
      Guid key = (Guid) keys["InstanceId"];
      return PaieOrchestraMainManager.SbfTenantMainManager.ApplicationManager.GetEntity(key);
    }

    /// <summary>
    /// ConvertAll throws InvalidCastException if any item from the base is not an entity binding
    /// object.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<SbfEntityBindingObject> SelectObjects()
    {
      return base.SelectObjects().ConvertAll<SbfEntityBindingObject>(item => (SbfEntityBindingObject)item);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public SbfEntityBindingObject Select(IDictionary keys)
    {
      return (SbfEntityBindingObject) base.Select(keys);
    }
  }
}
