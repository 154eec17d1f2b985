/*
 * Serves IAssociationUtilisateurClientSage records to bound controls as
 * AssociationUtilisateurClientSageBindingObject items. NewBindingObject wraps a given
 * transactable. SelectObject fetches one association from the administration manager by the
 * InstanceId key. The new SelectObjects and Select narrow the base results to the concrete binding
 * type.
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


public class AssociationUtilisateurClientSageBindingManager : PaieOrchestraDataBindingManager
{
    public AssociationUtilisateurClientSageBindingManager()
    {
    }

    //**************************************
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // SetBusinessObject runs right after construction, so the returned wrapper is never handed
        // out without its association.
        AssociationUtilisateurClientSageBindingObject item = new AssociationUtilisateurClientSageBindingObject();
        item.SetBusinessObject(transactable);
        return item;
    }

    //**************************************
    public override Type DataBindingObjectType
    {
        get
        {
            return typeof(AssociationUtilisateurClientSageBindingObject);
        }
    }

    //**************************************
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // Missing InstanceId means no match and returns null; a present value that is not a boxed
        // Guid makes the cast below throw.
        if (!keys.Contains("InstanceId"))
        {
            return null;
        }

        Guid instanceId = (Guid)keys["InstanceId"];

        return PaieOrchestraMainManager.AdministrationManager.GetAssociationUtilisateurClientSage(instanceId);
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new List<AssociationUtilisateurClientSageBindingObject> SelectObjects()
    {
        // ConvertAll casts every item, so the base must return only
        // AssociationUtilisateurClientSageBindingObject items; callers typed as the base class
        // still reach the base method, because new hides rather than overrides.
        return base.SelectObjects().ConvertAll(item => (AssociationUtilisateurClientSageBindingObject)item);
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new AssociationUtilisateurClientSageBindingObject Select(IDictionary keys)
    {
        // A null result from the base passes through the cast as null.
        return (AssociationUtilisateurClientSageBindingObject)base.Select(keys);
    }
}
