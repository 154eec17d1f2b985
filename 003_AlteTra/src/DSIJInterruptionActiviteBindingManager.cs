/*
 * Supplies the data-binding layer with DSIJInterruptionActivite records. The overrides fetch
 * business objects from PaieMainManager.DeclarationDSIJManager and wrap each one in a
 * DSIJInterruptionActiviteBindingObject. The typed accessors cast the base class's generic results
 * back to that wrapper type for data-source controls. Key lookups need an "InstanceId" Guid, and
 * filtered fetches hand the filter and sort straight to the DSIJ manager. The class keeps no state
 * of its own.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using System.ComponentModel;
// GENERATED CODE - DO NOT MODIFY THIS FILE.
using AlteTra.Model.DeclarationDSIJ;
using System.Collections;
public class DSIJInterruptionActiviteBindingManager : PaieDataBindingManager
{
    public override UbiCollection AllObjects()
    {
        return PaieMainManager.DeclarationDSIJManager.GetAllDSIJInterruptionActivites();
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // The wrapper is bound to the given business object before it is returned. No type check
        // is made here, so a transactable of another kind gives a wrapper whose typed getters fall
        // back to their defaults.
        UbiDataBindingObject result = new DSIJInterruptionActiviteBindingObject();
        result.SetBusinessObject(transactable);
        return result;
    }
    public override Type DataBindingObjectType
    {
        get { return typeof(DSIJInterruptionActiviteBindingObject); }
    }

    public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // The middle argument is always an empty string; only suchThat and sortExpression come
        // from the caller.
        return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActivites(suchThat, string.Empty, sortExpression);
    }

    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // A missing key returns null rather than throwing. A present key must hold a boxed Guid,
        // because the unboxing cast throws on null or on any other type, such as a Guid stored as
        // text.
        if (!keys.Contains("InstanceId")) return null;
        Guid id = (Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationDSIJManager.GetDSIJInterruptionActiviteByPK(id);
    }

    #region DSIJInterruptionActiviteBindingObject collection accessors
    /// <summary>
    /// All three accessors are flagged as default Select methods for design-time data-source tools.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<DSIJInterruptionActiviteBindingObject> SelectObjects()
    {
        // Each cast throws InvalidCastException if the base list holds an item of another binding
        // type.
        return base.SelectObjects().ConvertAll<DSIJInterruptionActiviteBindingObject>(delegate (UbiDataBindingObject item) { return (DSIJInterruptionActiviteBindingObject)item; });
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public DSIJInterruptionActiviteBindingObject Select(IDictionary keys)
    {
        return (DSIJInterruptionActiviteBindingObject)base.Select(keys);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<DSIJInterruptionActiviteBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
    {
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJInterruptionActiviteBindingObject>(delegate (UbiDataBindingObject item) { return (DSIJInterruptionActiviteBindingObject)item; });
    }
    #endregion
}
