/*
 * Serves IDSIJArret records to data binding. Queries go to the declaration manager reached through
 * PaieMainManager, and each business object is wrapped in a DSIJArretBindingObject. The typed
 * Select methods hide the base versions and cast each base result, so component-model data sources
 * get typed lists.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
/// <summary>
/// Active Record : IDSIJArret
/// </summary>
public class DSIJArretBindingManager : PaieDataBindingManager
{
    public DSIJArretBindingManager() { }
    public override UbiCollection AllObjects()
    {
        return this.PaieMainManager.DeclarationDSIJManager.GetAllDSIJArrets();
    }
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        UbiDataBindingObject bindingObject = new DSIJArretBindingObject();
        bindingObject.SetBusinessObject(transactable);
        return bindingObject;
    }
    public override Type DataBindingObjectType
    {
        get { return typeof(DSIJArretBindingObject); }
    }
    public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // The filter and sort expression are passed on unchanged, with an empty string as the
        // middle argument of GetDSIJArrets.
        return this.PaieMainManager.DeclarationDSIJManager.GetDSIJArrets(suchThat, string.Empty, sortExpression);
    }
    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        // Returns null when no InstanceId key is given; a value that is not a boxed Guid makes the
        // unboxing cast throw.
        if (!keys.Contains("InstanceId")) return null;
        Guid instanceId = (Guid)keys["InstanceId"];
        return this.PaieMainManager.DeclarationDSIJManager.GetDSIJArretByPK(instanceId);
    }
    /// <summary>
    /// DataObjectMethod marks these as default Select methods for component-model data sources;
    /// because they are declared with new, a caller holding the base type still reaches the untyped
    /// base methods.
    /// </summary>
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new List<DSIJArretBindingObject> SelectObjects()
    {
        // Each item is cast, so an item of any other binding type throws InvalidCastException.
        return base.SelectObjects().ConvertAll<DSIJArretBindingObject>(delegate(UbiDataBindingObject item)
        {
            return (DSIJArretBindingObject)item;
        });
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new DSIJArretBindingObject Select(System.Collections.IDictionary keys)
    {
        return (DSIJArretBindingObject)base.Select(keys);
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new List<DSIJArretBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
    {
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJArretBindingObject>(delegate(UbiDataBindingObject item)
        {
            return (DSIJArretBindingObject)item;
        });
    }
}
