/*
 * Wraps one ILieuTravailAdresseImport for data binding. It adds CodeLieuTravail on top of what
 * AdresseImportBindingObject exposes and overrides lookup, key matching and creation to use
 * PaieMainManager.ImportPaieManager. Reads go through Transactable cast with as, so an unbound
 * wrapper reads String.Empty.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
// GENERATED CODE - DO NOT MODIFY THIS FILE.
using System.Collections;
using AlteTra.Model.ImportPaie;

[UbiDataBindingManagerType(typeof(LieuTravailAdresseImportBindingManager))]
[UbiDataBindingFactoryName("ILieuTravailAdresseImport")]
public sealed class LieuTravailAdresseImportBindingObject : AdresseImportBindingObject
{
    public LieuTravailAdresseImportBindingObject()
    {
    }

    /// <summary>
    /// This is re-evaluated from Transactable on each use, and is null unless an
    /// ILieuTravailAdresseImport is bound.
    /// </summary>
    private ILieuTravailAdresseImport _lieuTravailAdresseImport
    {
        get { return this.Transactable as ILieuTravailAdresseImport; }
    }

    public ILieuTravailAdresseImport LieuTravailAdresseImportInstance
    {
        get
        {
            return this.Transactable as ILieuTravailAdresseImport;
        }
    }
#region Properties_Editable
    
    /// <summary>
    /// The getter falls back to String.Empty when unbound. The setter throws NullReferenceException
    /// in that case.
    /// </summary>
    public string CodeLieuTravail
    {
        get
        {
            if (_lieuTravailAdresseImport == null)
            {
                return String.Empty;
            }
            else
            {
                return _lieuTravailAdresseImport.CodeLieuTravail;
            }
        }
        
        set
        {
            _lieuTravailAdresseImport.CodeLieuTravail = value;
        }

    }
#endregion
    
    #region DomainObject implementation
    
    /// <summary>
    /// This returns null without "InstanceId". Otherwise it unboxes the Guid, which throws on other
    /// types, and fetches through GetLieuTravailAdresseImport.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        if (!keys.Contains("InstanceId")) return null;
        Guid id = (Guid)keys["InstanceId"];
        return PaieMainManager.ImportPaieManager.GetLieuTravailAdresseImport(id);
    }

    
    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
        // The check is true only when "InstanceId" is present and equal to this.InstanceId. A
        // missing key gives false without indexing.
        return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
        // This creates a new record through ImportPaieManager but does not bind it here.
        return PaieMainManager.ImportPaieManager.CreateLieuTravailAdresseImport();
    }
    #endregion

}
