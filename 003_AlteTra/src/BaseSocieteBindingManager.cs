/*
 * Selects BaseSociete records for binding and wraps them in BaseSocieteBindingObject. The two
 * SelectBasesOnLine overloads that take filter values and a sort expression delegate to the base
 * query helpers. The parameterless SelectBasesOnLine, SelectBasesOffLine and SelectBackupFolders
 * each walk the full list from AdministrationManager.GetAllBasesSociete and keep the records that
 * pass one test. SelectObject, SelectObjects and Select follow the same InstanceId lookup and
 * typed narrowing as the other binding managers.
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


public class BaseSocieteBindingManager : PaieOrchestraDataBindingManager
{
    public BaseSocieteBindingManager()
    {
    }

    //**************************************
    public List<UbiDataBindingObject> SelectBasesOnLine(IDictionary values, string sortExpression)
    {
        // This passes -1 for both maximumRows and startRowIndex and goes through
        // SelectObjectsSuchThat, whereas the paged overload calls SelectDistinctObjectsSuchThat;
        // the rows picked depend only on values and those base helpers.
        return SelectObjectsSuchThat(values, sortExpression, -1, -1);
    }

    //**************************************
    public List<UbiDataBindingObject> SelectBasesOnLine(IDictionary values, string sortExpression, int maximumRows, int startRowIndex)
    {
        // Paged variant: maximumRows and startRowIndex go to SelectDistinctObjectsSuchThat
        // unchanged, with null as its third argument.
        return SelectDistinctObjectsSuchThat(values, sortExpression, null, maximumRows, startRowIndex);
    }

    public UbiList<IBaseSociete> SelectBasesOnLine()
    {
        // Each of the three list selectors collects its matches into the collection from
        // PaieOrchestraUbiList.Administration.BaseSocieteCollection, keeping the order in which
        // GetAllBasesSociete returns them.
        UbiList<IBaseSociete> list = PaieOrchestraUbiList.Administration.BaseSocieteCollection();

        foreach (IBaseSociete item in PaieOrchestraMainManager.AdministrationManager.GetAllBasesSociete())
        {
            // This keeps only online bases, and SelectBasesOffLine keeps exactly the complement,
            // so every base from GetAllBasesSociete lands in one of the two lists.
            if (!item.IsOffLine)
            {
                list.Add(item);
            }
        }

        return list;
    }

    public UbiList<IBaseSociete> SelectBasesOffLine()
    {
        UbiList<IBaseSociete> list = PaieOrchestraUbiList.Administration.BaseSocieteCollection();

        foreach (IBaseSociete item in PaieOrchestraMainManager.AdministrationManager.GetAllBasesSociete())
        {
            if (item.IsOffLine)
            {
                list.Add(item);
            }
        }

        return list;
    }

    public UbiList<IBaseSociete> SelectBackupFolders()
    {
        UbiList<IBaseSociete> list = PaieOrchestraUbiList.Administration.BaseSocieteCollection();

        foreach (IBaseSociete item in PaieOrchestraMainManager.AdministrationManager.GetAllBasesSociete())
        {
            // String.Contains is ordinal and case-sensitive, so MTR_PAIE01 is kept while
            // mtr_paie01 is not; a name matching both patterns is still added only once, and a
            // null NomBase would throw here.
            var nomBase = item.NomBase;
            // Mode test à activer avec le pattern MTPROD_ ou MTR_
            if (nomBase.Contains("MTPROD_") || nomBase.Contains("MTR_"))
            {
                list.Add(item);
            }
        }

        return list;
    }

    //**************************************
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
        // The new binding object gets the transactable before it is returned, so callers never see
        // an unattached wrapper.
        BaseSocieteBindingObject item = new BaseSocieteBindingObject();
        item.SetBusinessObject(transactable);
        return item;
    }

    //**************************************
    public override Type DataBindingObjectType
    {
        get
        {
            return typeof(BaseSocieteBindingObject);
        }
    }

    //**************************************
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // Same InstanceId rule as the other managers: null when the key is missing, otherwise the
        // unboxed Guid is passed to GetBaseSociete.
        if (!keys.Contains("InstanceId"))
        {
            return null;
        }

        Guid instanceId = (Guid)keys["InstanceId"];

        return PaieOrchestraMainManager.AdministrationManager.GetBaseSociete(instanceId);
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new List<BaseSocieteBindingObject> SelectObjects()
    {
        // Every base item is narrowed to BaseSocieteBindingObject, and a mismatched item throws;
        // Select below does the same for one record.
        return base.SelectObjects().ConvertAll(item => (BaseSocieteBindingObject)item);
    }
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public new BaseSocieteBindingObject Select(IDictionary keys)
    {
        return (BaseSocieteBindingObject)base.Select(keys);
    }
}
