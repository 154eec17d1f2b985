/*
 * Supplies the data-binding layer with DSIJPieceJointe records. The overrides read them from
 * PaieMainManager.DeclarationDSIJManager and wrap each one in a DSIJPieceJointeBindingObject. The
 * typed accessors convert the base class's UbiDataBindingObject results into that wrapper type for
 * data-source controls. Key lookups rely on an "InstanceId" Guid, and the manager holds no state.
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
public class DSIJPieceJointeBindingManager : PaieDataBindingManager
{
    public override UbiCollection AllObjects()
    {
        return PaieMainManager.DeclarationDSIJManager.GetAllDSIJPieceJointes();
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // The transactable is bound as given. A mismatched type is not rejected here; it only
        // makes the wrapper's getters return defaults.
        UbiDataBindingObject result = new DSIJPieceJointeBindingObject();
        result.SetBusinessObject(transactable);
        return result;
    }
    public override Type DataBindingObjectType
    {
        get { return typeof(DSIJPieceJointeBindingObject); }
    }

    public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // The second filter argument is fixed to an empty string.
        return PaieMainManager.DeclarationDSIJManager.GetDSIJPieceJointes(suchThat, string.Empty, sortExpression);
    }

    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // Without "InstanceId" the result is null. With it, the value must unbox to Guid,
        // otherwise the cast throws. The fetch uses GetDSIJPieceJointe rather than a ByPK method.
        if (!keys.Contains("InstanceId")) return null;
        Guid id = (Guid)keys["InstanceId"];
        return PaieMainManager.DeclarationDSIJManager.GetDSIJPieceJointe(id);
    }

    #region DSIJPieceJointeBindingObject collection accessors
    /// <summary>
    /// All three accessors carry the default Select flag for design-time data-source tools. Their
    /// casts throw if the base returns another binding type.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<DSIJPieceJointeBindingObject> SelectObjects()
    {
        return base.SelectObjects().ConvertAll<DSIJPieceJointeBindingObject>(delegate (UbiDataBindingObject item) { return (DSIJPieceJointeBindingObject)item; });
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public DSIJPieceJointeBindingObject Select(IDictionary keys)
    {
        return (DSIJPieceJointeBindingObject)base.Select(keys);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<DSIJPieceJointeBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
    {
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJPieceJointeBindingObject>(delegate (UbiDataBindingObject item) { return (DSIJPieceJointeBindingObject)item; });
    }
    #endregion
}
