/*
 * Supplies host binding objects to data-bound controls and finds hosts by key. NewBindingObject
 * wraps a business object, SelectObject fetches one through the application manager, and the typed
 * Select methods cast base results to SbfHostBindingObject.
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
  public class SbfHostBindingManager : SbfTenantDataBindingManager
  {
    public SbfHostBindingManager()
    {
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
      SbfHostBindingObject hostBindingObject = new SbfHostBindingObject();
      hostBindingObject.SetBusinessObject(transactable);
      return hostBindingObject;
    }

    public override Type DataBindingObjectType
    {
      get => typeof (SbfHostBindingObject);
    }

    /// <summary>
    /// Uses only the InstanceId entry, unboxed as a Guid, and returns null when it is absent, so a
    /// dictionary holding only other keys finds nothing.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      if (!keys.Contains("InstanceId"))
        return null;
      Guid key = (Guid) keys["InstanceId"];
      return PaieOrchestraMainManager.SbfTenantMainManager.ApplicationManager.GetHost(key);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<SbfHostBindingObject> SelectObjects()
    {
      return base.SelectObjects().ConvertAll<SbfHostBindingObject>(item => (SbfHostBindingObject)item);
    }

    /// <summary>
    /// Casts the base result: a null result stays null, while another binding type throws
    /// InvalidCastException.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public SbfHostBindingObject Select(IDictionary keys)
    {
      return (SbfHostBindingObject) base.Select(keys);
    }
  }
}
