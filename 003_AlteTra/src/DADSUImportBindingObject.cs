/*
 * Exposes a DADSU import record to data binding. DADSUImportBindingObject wraps the bound business
 * object (Transactable) and reads and writes its period dates, declaration type and periodicity,
 * giving fixed defaults when nothing is bound. DADSUImportBindingManager lists, filters and looks
 * up records through PaieMainManager.ImportPaieManager, and wraps each record in a new binding
 * object with NewBindingObject. Its typed Select methods call the base class and then cast the
 * results down with the static convertisseur.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.DeclarationDADSU;
using System.Windows.Forms;
using Valdera.Kernel.Meta;

[UbiDataBindingFactoryNameAttribute("IDADSUImport")]
[UbiDataBindingManagerTypeAttribute(typeof(DADSUImportBindingManager))]
public sealed class DADSUImportBindingObject : DonneeImportBindingObject
{
    public DADSUImportBindingObject()
    {
    }

    #region Properties

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    private AlteTra.Model.ImportPaie.IDADSUImport _dADSUImport
    {
        get
        {
            // The as cast yields null when nothing is bound or when the bound object does not
            // implement IDADSUImport, and the getters below test for that null before reading.
            return Transactable as AlteTra.Model.ImportPaie.IDADSUImport;
        }
    }

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    public AlteTra.Model.ImportPaie.IDADSUImport DADSUImportInstance
    {
        get
        {
            return Transactable as AlteTra.Model.ImportPaie.IDADSUImport;
        }
    }

    public System.DateTime? DateDebut
    {
        get
        {
            if (_dADSUImport == null)
                return null;

            // Converts the model's date value to a nullable DateTime for binding, and the setter
            // converts back, so a null coming from the UI goes through FromNullableDateTime.
            return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(_dADSUImport.DateDebut);
        }
        set
        {
            // The setter writes straight to the wrapped object with no null test, so it needs a
            // bound IDADSUImport. The getter alone falls back when nothing is bound.
            _dADSUImport.DateDebut = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
        }
    }

    public System.DateTime? DateFin
    {
        get
        {
            if (_dADSUImport == null)
                return null;

            return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(_dADSUImport.DateFin);
        }
        set
        {
            _dADSUImport.DateFin = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
        }
    }

    public AlteTra.Model.DeclarationDADSU.TypeDeclarationDADSU TypeDeclaration
    {
        get
        {
            if (_dADSUImport == null)
                return TypeDeclarationDADSU.DADSReguliere;

            return _dADSUImport.TypeDeclaration;
        }
        set
        {
            _dADSUImport.TypeDeclaration = value;
        }
    }

    public string TypeDeclarationLocalizedLabel
    {
        get
        {
            // Reads TypeDeclaration and gets the enum's display label from the enum domain. An
            // unbound object therefore shows the DADSReguliere label.
            return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeDeclaration);
        }
    }

    public AlteTra.Model.DeclarationDADSU.PeriodiciteDADSU Periodicite
    {
        get
        {
            // Unbound objects report Annuelle, which also drives PeriodiciteLocalizedLabel.
            if (_dADSUImport == null)
                return PeriodiciteDADSU.Annuelle;

            return _dADSUImport.Periodicite;
        }
        set
        {
            _dADSUImport.Periodicite = value;
        }
    }

    public string PeriodiciteLocalizedLabel
    {
        get
        {
            return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Periodicite);
        }
    }
    #endregion

    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        // A dictionary without an InstanceId key gives null rather than an exception. A key that
        // is present must hold a boxed Guid, or the cast throws.
        if (!keys.Contains("InstanceId"))
            return null;

        Guid instanceId = (Guid)keys["InstanceId"];
        return PaieMainManager.ImportPaieManager.GetDADSUImport(instanceId);
    }

    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
    {
        // True only when InstanceId is present and equals this object's InstanceId. The && stops
        // early, so the Guid cast runs only when the key exists.
        return
        (
            values.Contains("InstanceId") &&
            (Guid)values["InstanceId"] == InstanceId
        );
    }

    public override UbiTransactable CreateObject()
    {
        return PaieMainManager.ImportPaieManager.CreateDADSUImport();
    }
}


public class DADSUImportBindingManager : DonneeImportBindingManager
{
    public DADSUImportBindingManager()
    {
    }

    public override Valdera.Kernel.Collections.UbiCollection AllObjects()
    {
        return PaieMainManager.ImportPaieManager.GetAllDADSUImports();
    }

    public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
    {
        // Builds a new wrapper for each call and binds it with SetBusinessObject, so wrapping the
        // same transactable twice gives two distinct binding objects.
        UbiDataBindingObject bindingObject = new DADSUImportBindingObject();
        bindingObject.SetBusinessObject(transactable);
        return bindingObject;
    }

    public override System.Type DataBindingObjectType
    {
        get
        {
            return typeof(DADSUImportBindingObject);
        }
    }

    public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // Passes the filter and sort expressions through unchanged, with string.Empty as the
        // middle argument.
        return PaieMainManager.ImportPaieManager.GetDADSUImports(suchThat, string.Empty, sortExpression);
    }

    public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        if (!keys.Contains("InstanceId"))
            return null;

        Guid instanceId = (Guid)keys["InstanceId"];
        return PaieMainManager.ImportPaieManager.GetDADSUImport(instanceId);
    }

    #region Converter
    /// <summary>
    /// Casts each base-typed item down. An item of another concrete type throws
    /// InvalidCastException inside ConvertAll.
    /// </summary>
    private static System.Converter<DonneeImportBindingObject, DADSUImportBindingObject> convertisseur = delegate(DonneeImportBindingObject item)
    {
        return (DADSUImportBindingObject)item;
    };
    #endregion

    /// <summary>
    /// The true flag marks these methods as default Select methods for designers that read
    /// DataObjectMethodAttribute.
    /// </summary>
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public List<DADSUImportBindingObject> SelectObjects()
    {
        // ConvertAll builds a new list of the same length, and convertisseur casts each element.
        return base.SelectObjects().ConvertAll(convertisseur);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public DADSUImportBindingObject Select(System.Collections.IDictionary keys)
    {
        // The cast lets a null result through unchanged, but a result of another binding type
        // throws InvalidCastException.
        return (DADSUImportBindingObject)base.Select(keys);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public List<DADSUImportBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
    {
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(convertisseur);
    }
}
