/*
 * Gives data binding access to DSIJ declaration records, following the same pattern as the
 * IDSIJArret manager. Whole-table queries, filtered queries and primary-key lookup all go through
 * DeclarationDSIJManager, and each business object is wrapped in a fresh DSIJBindingObject.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;

/// <summary>
/// Active Record : DSIJ
/// </summary>
public class DSIJBindingManager : PaieDataBindingManager
{
    public DSIJBindingManager() { }
    public override UbiCollection AllObjects()
    {
        return this.PaieMainManager.DeclarationDSIJManager.GetAllDSIJs();
    }
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // A new wrapper is built on every call, so two calls for the same record give two distinct
        // binding objects.
        UbiDataBindingObject bindingObject = new DSIJBindingObject();
        bindingObject.SetBusinessObject(transactable);
        return bindingObject;
    }
    public override Type DataBindingObjectType
    {
        get { return typeof(DSIJBindingObject); }
    }
    public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // The filter and sort expression are passed on as given, with an empty string as the
        // middle argument.
        return this.PaieMainManager.DeclarationDSIJManager.GetDSIJs(suchThat, string.Empty, sortExpression);
    }

    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        // A missing InstanceId yields null; any value that is not a boxed Guid fails the unboxing
        // cast.
        if (!keys.Contains("InstanceId")) return null;
        Guid instanceId = (Guid)keys["InstanceId"];
        return this.PaieMainManager.DeclarationDSIJManager.GetDSIJByPK(instanceId);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new List<DSIJBindingObject> SelectObjects()
    {
        // The cast requires every item from the base to be a DSIJBindingObject; otherwise
        // InvalidCastException is thrown.
        return base.SelectObjects().ConvertAll<DSIJBindingObject>(delegate(UbiDataBindingObject item)
        {
            return (DSIJBindingObject)item;
        });
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new DSIJBindingObject Select(System.Collections.IDictionary keys)
    {
        return (DSIJBindingObject)base.Select(keys);
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new List<DSIJBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
    {
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJBindingObject>(delegate(UbiDataBindingObject item)
        {
            return (DSIJBindingObject)item;
        });
    }
}
