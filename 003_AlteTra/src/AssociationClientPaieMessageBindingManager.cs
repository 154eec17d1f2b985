/*
 * Wraps AssociationClientPaieMessage records for data binding. NewBindingObject puts a
 * transactable into a new AssociationClientPaieMessageBindingObject. SelectObject loads one record
 * from the administration manager by its InstanceId key. SelectObjects and Select re-expose the
 * base selection methods with the concrete binding type, so a data source bound to this manager
 * receives typed items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.DeclarationsSociales.Ubiquis;


public class AssociationClientPaieMessageBindingManager : PaieOrchestraDataBindingManager
{
    public AssociationClientPaieMessageBindingManager()
    {
    }

    //**************************************
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // The binding object is built empty and only then given the transactable, so the wrapper
        // returned here reads through to the record it was handed.
        AssociationClientPaieMessageBindingObject item = new AssociationClientPaieMessageBindingObject();
        item.SetBusinessObject(transactable);
        return item;
    }

    //**************************************
    public override Type DataBindingObjectType
    {
        get
        {
            return typeof(AssociationClientPaieMessageBindingObject);
        }
    }

    //**************************************
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // A key set without InstanceId gives null, not an exception; when the key is present its
        // value must be a boxed Guid, or the unboxing cast below throws.
        if (!keys.Contains("InstanceId"))
        {
            return null;
        }

        Guid instanceId = (Guid)keys["InstanceId"];

        return PaieOrchestraMainManager.AdministrationManager.GetAssociationClientPaieMessage(instanceId);
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new List<AssociationClientPaieMessageBindingObject> SelectObjects()
    {
        // Each base item is cast to the concrete type, so an item of any other type throws
        // InvalidCastException; being declared with new, this replaces the base method only for
        // callers typed as this manager.
        return base.SelectObjects().ConvertAll(item => (AssociationClientPaieMessageBindingObject)item);
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new AssociationClientPaieMessageBindingObject Select(IDictionary keys)
    {
        // Same narrowing for a single record chosen by keys; a null from the base stays null
        // through the cast.
        return (AssociationClientPaieMessageBindingObject)base.Select(keys);
    }
}
