/*
 * Exposes an imported establishment record to data binding. EtablissementImportBindingObject
 * passes its text identifiers and principal flag through to the bound IEtablissementImport,
 * returning empty strings or null when nothing is bound. EtablissementImportBindingManager lists
 * and filters records through PaieMainManager.ImportPaieManager and wraps each one with
 * NewBindingObject. Lookup by key is not available: both SelectObject overrides throw UbiException
 * on every call, while creation, listing and filtering go through the manager.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;
using System.Windows.Forms;
using Valdera.Kernel.Meta;

[UbiDataBindingFactoryNameAttribute("IEtablissementImport")]
[UbiDataBindingManagerTypeAttribute(typeof(EtablissementImportBindingManager))]
public sealed class EtablissementImportBindingObject : DonneeImportBindingObject
{
    public EtablissementImportBindingObject()
    {
    }

    #region Properties

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    private AlteTra.Model.ImportPaie.IEtablissementImport _etablissementImport
    {
        get
        {
            // Null when nothing is bound or when the bound object does not implement
            // IEtablissementImport. The getters test it first.
            return Transactable as AlteTra.Model.ImportPaie.IEtablissementImport;
        }
    }

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    public AlteTra.Model.ImportPaie.IEtablissementImport EtablissementImportInstance
    {
        get
        {
            return Transactable as AlteTra.Model.ImportPaie.IEtablissementImport;
        }
    }

    public string Code
    {
        get
        {
            // Unbound objects read as empty strings rather than null, so text controls show blank
            // fields.
            if (_etablissementImport == null)
                return "";

            return _etablissementImport.Code;
        }
        set
        {
            // Setters write straight through without a null test, so a record must be bound before
            // any field is assigned.
            _etablissementImport.Code = value;
        }
    }

    public string RaisonSociale
    {
        get
        {
            if (_etablissementImport == null)
                return "";

            return _etablissementImport.RaisonSociale;
        }
        set
        {
            _etablissementImport.RaisonSociale = value;
        }
    }

    public string SIREN
    {
        get
        {
            if (_etablissementImport == null)
                return "";

            return _etablissementImport.SIREN;
        }
        set
        {
            _etablissementImport.SIREN = value;
        }
    }

    public string NIC
    {
        get
        {
            if (_etablissementImport == null)
                return "";

            return _etablissementImport.NIC;
        }
        set
        {
            _etablissementImport.NIC = value;
        }
    }

    public string CodeAPE
    {
        get
        {
            if (_etablissementImport == null)
                return "";

            return _etablissementImport.CodeAPE;
        }
        set
        {
            _etablissementImport.CodeAPE = value;
        }
    }

    public bool? EstEtablissementPrincipal
    {
        get
        {
            // Reads as null when nothing is bound.
            if (_etablissementImport == null)
                return null;

            return _etablissementImport.EstEtablissementPrincipal;
        }
        set
        {
            _etablissementImport.EstEtablissementPrincipal = value;
        }
    }
    #endregion

    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        // Every call throws UbiException with a message naming this method, and nothing is looked
        // up.
        throw new UbiException("Invalid call to EtablissementImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
    }

    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
    {
        // Works without any lookup: it only compares the dictionary's InstanceId Guid with this
        // object's InstanceId, and the && skips the cast when the key is absent.
        return
        (
            values.Contains("InstanceId") &&
            (Guid)values["InstanceId"] == InstanceId
        );
    }

    public override UbiTransactable CreateObject()
    {
        // New records are created by the import manager's CreateEtablissementImport.
        return PaieMainManager.ImportPaieManager.CreateEtablissementImport();
    }
}


public class EtablissementImportBindingManager : DonneeImportBindingManager
{
    public EtablissementImportBindingManager()
    {
    }

    public override Valdera.Kernel.Collections.UbiCollection AllObjects()
    {
        // Returns the collection from GetAllEtablissementsImports.
        return PaieMainManager.ImportPaieManager.GetAllEtablissementsImports();
    }

    public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
    {
        // Builds a new wrapper for each transactable and binds it with SetBusinessObject.
        UbiDataBindingObject bindingObject = new EtablissementImportBindingObject();
        bindingObject.SetBusinessObject(transactable);
        return bindingObject;
    }

    public override System.Type DataBindingObjectType
    {
        get
        {
            return typeof(EtablissementImportBindingObject);
        }
    }

    public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // Passes the filter and sort through, with string.Empty as the middle argument.
        return PaieMainManager.ImportPaieManager.GetEtablissementsImports(suchThat, string.Empty, sortExpression);
    }

    public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        // Throws the same UbiException as the binding object's SelectObject, so lookup by key
        // through the manager also throws.
        throw new UbiException("Invalid call to EtablissementImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
    }

    #region Converter
    /// <summary>
    /// Casts base-typed items down. An item of another type throws InvalidCastException during
    /// ConvertAll.
    /// </summary>
    private static System.Converter<DonneeImportBindingObject, EtablissementImportBindingObject> convertisseur = delegate(DonneeImportBindingObject item)
    {
        return (EtablissementImportBindingObject)item;
    };
    #endregion

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public List<EtablissementImportBindingObject> SelectObjects()
    {
        // Returns a new list with each base result cast by convertisseur.
        return base.SelectObjects().ConvertAll(convertisseur);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public EtablissementImportBindingObject Select(System.Collections.IDictionary keys)
    {
        // Casting lets null through, but a result of another binding type throws
        // InvalidCastException.
        return (EtablissementImportBindingObject)base.Select(keys);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public List<EtablissementImportBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
    {
        // The filter and sort go to the base method, and the results are cast element by element.
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(convertisseur);
    }
}
