/*
 * Supplies the data-binding layer with Import records read from PaieMainManager.ImportPaieManager,
 * wrapping each one in an ImportBindingObject. The typed accessors convert the base class's
 * generic results into that wrapper type for data-source controls. Fetching all records and
 * fetching filtered records both work. Fetching one record by key does not: SelectObject always
 * throws.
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
using AlteTra.Report.BindingObjects;
public class ImportBindingManager : PaieDataBindingManager
{
    public override UbiCollection AllObjects()
    {
        return PaieMainManager.ImportPaieManager.GetAllImports();
    }

    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // The wrapper is bound to the transactable as given, with no check that it is an IImport.
        UbiDataBindingObject result = new ImportBindingObject();
        result.SetBusinessObject(transactable);
        return result;
    }
    public override Type DataBindingObjectType
    {
        get { return typeof(ImportBindingObject); }
    }

    public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // The caller's filter and sort pass through, with an empty string fixed as the middle
        // argument.
        return PaieMainManager.ImportPaieManager.GetImports(suchThat, string.Empty, sortExpression);
    }

    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // Any call throws UbiException, whatever the keys hold, so code here cannot look up a
        // single Import by key.
        throw new UbiException("Invalid call to ImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
    }

    #region ImportBindingObject collection accessors
    /// <summary>
    /// All three accessors are marked as default Select methods for design-time data-source tools.
    /// Each ConvertAll cast throws if an item is not an ImportBindingObject.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<ImportBindingObject> SelectObjects()
    {
        return base.SelectObjects().ConvertAll<ImportBindingObject>(delegate (UbiDataBindingObject item) { return (ImportBindingObject)item; });
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public ImportBindingObject Select(IDictionary keys)
    {
        return (ImportBindingObject)base.Select(keys);
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<ImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
    {
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ImportBindingObject>(delegate (UbiDataBindingObject item) { return (ImportBindingObject)item; });
    }
    #endregion
}
