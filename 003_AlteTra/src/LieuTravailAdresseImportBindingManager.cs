/*
 * Supplies the data-binding layer with LieuTravailAdresseImport records by specializing
 * AdresseImportBindingManager. The overrides fetch records from PaieMainManager.ImportPaieManager
 * and wrap each one in a LieuTravailAdresseImportBindingObject. The typed accessors narrow the
 * base class's results to that wrapper type. Key lookups expect an "InstanceId" Guid, and the
 * manager keeps no state.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using System.ComponentModel;
// GENERATED CODE - DO NOT MODIFY THIS FILE.
using System.Collections;
using AlteTra.Model.ImportPaie;
public class LieuTravailAdresseImportBindingManager : AdresseImportBindingManager
{
    public override UbiCollection AllObjects()
    {
        return PaieMainManager.ImportPaieManager.GetAllLieuTravailAdresseImports();
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // The transactable is bound without a type check. A non-matching object only makes the
        // wrapper's own getter fall back to String.Empty.
        UbiDataBindingObject result = new LieuTravailAdresseImportBindingObject();
        result.SetBusinessObject(transactable);
        return result;
    }
    public override Type DataBindingObjectType
    {
        get { return typeof(LieuTravailAdresseImportBindingObject); }
    }

    public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // Only suchThat and sortExpression come from the caller; the middle argument is fixed to
        // an empty string.
        return PaieMainManager.ImportPaieManager.GetLieuTravailAdresseImports(suchThat, string.Empty, sortExpression);
    }

    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // A missing key yields null. A present key must unbox to Guid, and null or any other type
        // throws at the cast.
        if (!keys.Contains("InstanceId")) return null;
        Guid id = (Guid)keys["InstanceId"];
        return PaieMainManager.ImportPaieManager.GetLieuTravailAdresseImport(id);
    }

    #region LieuTravailAdresseImportBindingObject collection accessors
    /// <summary>
    /// These accessors carry the default Select flag for design-time data-source tools.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<LieuTravailAdresseImportBindingObject> SelectObjects()
    {
        // The delegate takes AdresseImportBindingObject because the base class's list is of that
        // type. The downcast throws if an item is an address wrapper of another kind.
        return base.SelectObjects().ConvertAll<LieuTravailAdresseImportBindingObject>(delegate (AdresseImportBindingObject item) { return (LieuTravailAdresseImportBindingObject)item; });
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public LieuTravailAdresseImportBindingObject Select(IDictionary keys)
    {
        return (LieuTravailAdresseImportBindingObject)base.Select(keys);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<LieuTravailAdresseImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
    {
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<LieuTravailAdresseImportBindingObject>(delegate (AdresseImportBindingObject item) { return (LieuTravailAdresseImportBindingObject)item; });
    }
    #endregion
}
