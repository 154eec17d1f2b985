/*
 * Binds import history entries for data binding through a small class hierarchy.
 * HistoriqueImportBindingObject is abstract and wraps the fields shared by every
 * IHistoriqueImport; SalarieHistoriqueImportBindingObject adds CodeSalarie for
 * ISalarieHistoriqueImport entries. HistoriqueImportBindingManager cannot create the abstract type
 * itself, so NewBindingObject asks NewConcreteBindingObject for the subclass that matches the
 * entry's interface and then binds the entry. SalarieHistoriqueImportBindingManager derives from
 * it, limits listing and lookup to ISalarieHistoriqueImport entries through
 * PaieMainManager.ImportPaieManager, and casts its base results down to the subclass.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;
using System.Windows.Forms;
using Valdera.Kernel.Meta;

[UbiDataBindingFactoryNameAttribute("IHistoriqueImport")]
[UbiDataBindingManagerTypeAttribute(typeof(HistoriqueImportBindingManager))]
public abstract class HistoriqueImportBindingObject : DonneeImportBindingObject
{
    protected HistoriqueImportBindingObject()
    {
    }

    #region Properties

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    private AlteTra.Model.ImportPaie.IHistoriqueImport _historiqueImport
    {
        get
        {
            // Null when nothing is bound or when the bound object is not an IHistoriqueImport. The
            // shared getters test it before reading.
            return Transactable as AlteTra.Model.ImportPaie.IHistoriqueImport;
        }
    }

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    public AlteTra.Model.ImportPaie.IHistoriqueImport HistoriqueImportInstance
    {
        get
        {
            return Transactable as AlteTra.Model.ImportPaie.IHistoriqueImport;
        }
    }

    public string Nom
    {
        get
        {
            // Unbound objects read as empty strings, so bound text fields stay blank.
            if (_historiqueImport == null)
                return "";

            return _historiqueImport.Nom;
        }
        set
        {
            // Setters write through without a null test and need a bound entry.
            _historiqueImport.Nom = value;
        }
    }

    public System.DateTime? DateChangement
    {
        get
        {
            if (_historiqueImport == null)
                return null;

            // Converts between the model's date type and a nullable DateTime, in both directions.
            return Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(_historiqueImport.DateChangement);
        }
        set
        {
            _historiqueImport.DateChangement = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
        }
    }

    public string AncienneValeur
    {
        get
        {
            if (_historiqueImport == null)
                return "";

            return _historiqueImport.AncienneValeur;
        }
        set
        {
            _historiqueImport.AncienneValeur = value;
        }
    }

    public string MotifDADSU
    {
        get
        {
            if (_historiqueImport == null)
                return "";

            return _historiqueImport.MotifDADSU;
        }
        set
        {
            _historiqueImport.MotifDADSU = value;
        }
    }
    #endregion

    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        if (!keys.Contains("InstanceId"))
            return null;

        Guid instanceId = (Guid)keys["InstanceId"];
        // Looks up through GetHistoriqueImport. The subclass replaces this with its own lookup.
        return PaieMainManager.ImportPaieManager.GetHistoriqueImport(instanceId);
    }

    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
    {
        // True only when InstanceId is present and its Guid equals this object's InstanceId. The
        // && guards the cast.
        return
        (
            values.Contains("InstanceId") &&
            (Guid)values["InstanceId"] == InstanceId
        );
    }

    /// <summary>
    /// Picks the binding type from the runtime interface of the entry; only
    /// ISalarieHistoriqueImport is handled. The object returned is not yet bound, so the caller
    /// must call SetBusinessObject, as HistoriqueImportBindingManager.NewBindingObject does.
    /// </summary>
    public static HistoriqueImportBindingObject NewConcreteBindingObject(AlteTra.Model.ImportPaie.IHistoriqueImport historiqueImport)
    {
        // A null entry fails the is test and reaches the throw, with nothing between the quotes in
        // the message. Any other unhandled type also throws, named by its ToString. A new history
        // subclass needs its own branch here, or the manager cannot wrap it.
        if (historiqueImport is AlteTra.Model.ImportPaie.ISalarieHistoriqueImport)
            return new SalarieHistoriqueImportBindingObject();
        else
            throw new UbiException("Invalid type : '" + historiqueImport + "', could not create a binding object.");
    }
}

[UbiDataBindingFactoryNameAttribute("ISalarieHistoriqueImport")]
[UbiDataBindingManagerTypeAttribute(typeof(SalarieHistoriqueImportBindingManager))]
public sealed class SalarieHistoriqueImportBindingObject : HistoriqueImportBindingObject
{
    public SalarieHistoriqueImportBindingObject()
    {
    }

    #region Properties

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    private AlteTra.Model.ImportPaie.ISalarieHistoriqueImport _salarieHistoriqueImport
    {
        get
        {
            // Casts to the derived interface. The base class keeps its own private cast to
            // IHistoriqueImport for the shared fields.
            return Transactable as AlteTra.Model.ImportPaie.ISalarieHistoriqueImport;
        }
    }

    /// <summary>
    /// Retourne l'instance liée au Binding Object cast dans le type Interface
    /// </summary>
    public AlteTra.Model.ImportPaie.ISalarieHistoriqueImport SalarieHistoriqueImportInstance
    {
        get
        {
            return Transactable as AlteTra.Model.ImportPaie.ISalarieHistoriqueImport;
        }
    }

    public string CodeSalarie
    {
        get
        {
            // Empty string when unbound, matching the shared string fields.
            if (_salarieHistoriqueImport == null)
                return "";

            return _salarieHistoriqueImport.CodeSalarie;
        }
        set
        {
            // Writes through without a null test, so a bound ISalarieHistoriqueImport is needed.
            _salarieHistoriqueImport.CodeSalarie = value;
        }
    }
    #endregion

    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        if (!keys.Contains("InstanceId"))
            return null;

        Guid instanceId = (Guid)keys["InstanceId"];
        // Replaces the base lookup with GetSalarieHistoriqueImport, so keys resolve through the
        // subclass-specific manager method.
        return PaieMainManager.ImportPaieManager.GetSalarieHistoriqueImport(instanceId);
    }

    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
    {
        // Same key comparison as the base class: the key must exist and hold a Guid equal to
        // InstanceId.
        return
        (
            values.Contains("InstanceId") &&
            (Guid)values["InstanceId"] == InstanceId
        );
    }

    public override UbiTransactable CreateObject()
    {
        // New history entries are created as ISalarieHistoriqueImport through the import manager.
        return PaieMainManager.ImportPaieManager.CreateSalarieHistoriqueImport();
    }
}


public class HistoriqueImportBindingManager : DonneeImportBindingManager
{
    public HistoriqueImportBindingManager()
    {
    }

    public override Valdera.Kernel.Collections.UbiCollection AllObjects()
    {
        // Returns every history entry the import manager lists, whatever its subclass.
        // NewBindingObject then wraps each one in its concrete binding type.
        return PaieMainManager.ImportPaieManager.GetAllHistoriqueImports();
    }

    public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
    {
        // Throws InvalidCastException for a transactable that is not an IHistoriqueImport. After
        // that cast, the factory chooses the subclass and SetBusinessObject binds the entry.
        UbiDataBindingObject bindingObject = HistoriqueImportBindingObject.NewConcreteBindingObject((AlteTra.Model.ImportPaie.IHistoriqueImport)transactable);
        bindingObject.SetBusinessObject(transactable);
        return bindingObject;
    }

    public override System.Type DataBindingObjectType
    {
        get
        {
            // Reports the abstract base type, although every object built by NewBindingObject is
            // an instance of a concrete subclass.
            return typeof(HistoriqueImportBindingObject);
        }
    }

    public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // Passes the filter and sort through, with string.Empty as the middle argument.
        return PaieMainManager.ImportPaieManager.GetHistoriqueImports(suchThat, string.Empty, sortExpression);
    }

    public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        if (!keys.Contains("InstanceId"))
            return null;

        Guid instanceId = (Guid)keys["InstanceId"];
        // A missing InstanceId key gives null. A present key must hold a boxed Guid.
        return PaieMainManager.ImportPaieManager.GetHistoriqueImport(instanceId);
    }

    #region Converter
    /// <summary>
    /// Casts to the abstract base type. This succeeds for any concrete history binding object and
    /// throws InvalidCastException for other types.
    /// </summary>
    private static System.Converter<DonneeImportBindingObject, HistoriqueImportBindingObject> convertisseur = delegate(DonneeImportBindingObject item)
    {
        return (HistoriqueImportBindingObject)item;
    };
    #endregion

    /// <summary>
    /// These attributes leave out the default flag, unlike the other managers here, so designers do
    /// not take these methods as the default Select for the abstract type.
    /// </summary>
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
    public List<HistoriqueImportBindingObject> SelectObjects()
    {
        return base.SelectObjects().ConvertAll(convertisseur);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
    public HistoriqueImportBindingObject Select(System.Collections.IDictionary keys)
    {
        // A null result passes through the cast unchanged.
        return (HistoriqueImportBindingObject)base.Select(keys);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
    public List<HistoriqueImportBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
    {
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(convertisseur);
    }
}


public class SalarieHistoriqueImportBindingManager : HistoriqueImportBindingManager
{
    public SalarieHistoriqueImportBindingManager()
    {
    }

    public override Valdera.Kernel.Collections.UbiCollection AllObjects()
    {
        // Lists only the ISalarieHistoriqueImport entries, through GetAllSalarieHistoriqueImports.
        return PaieMainManager.ImportPaieManager.GetAllSalarieHistoriqueImports();
    }

    public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
    {
        // Creates the subclass directly, without going through NewConcreteBindingObject, because
        // the type is already known.
        UbiDataBindingObject bindingObject = new SalarieHistoriqueImportBindingObject();
        bindingObject.SetBusinessObject(transactable);
        return bindingObject;
    }

    public override System.Type DataBindingObjectType
    {
        get
        {
            // Reports the concrete subclass, unlike the base manager, which reports the abstract
            // type.
            return typeof(SalarieHistoriqueImportBindingObject);
        }
    }

    public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
    {
        // Filters only ISalarieHistoriqueImport entries, again with string.Empty as the middle
        // argument.
        return PaieMainManager.ImportPaieManager.GetSalarieHistoriqueImports(suchThat, string.Empty, sortExpression);
    }

    public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
        if (!keys.Contains("InstanceId"))
            return null;

        Guid instanceId = (Guid)keys["InstanceId"];
        // Resolves the key through GetSalarieHistoriqueImport rather than the base manager's
        // GetHistoriqueImport.
        return PaieMainManager.ImportPaieManager.GetSalarieHistoriqueImport(instanceId);
    }

    #region Converter
    /// <summary>
    /// Converts from HistoriqueImportBindingObject, because base.SelectObjects here is
    /// HistoriqueImportBindingManager's typed method, which already returns that type.
    /// </summary>
    private static System.Converter<HistoriqueImportBindingObject, SalarieHistoriqueImportBindingObject> convertisseur = delegate(HistoriqueImportBindingObject item)
    {
        return (SalarieHistoriqueImportBindingObject)item;
    };
    #endregion

    /// <summary>
    /// Marked as default, so designers pick these typed methods over the hidden base ones.
    /// </summary>
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public List<SalarieHistoriqueImportBindingObject> SelectObjects()
    {
        // base.SelectObjects resolves to HistoriqueImportBindingManager.SelectObjects, so each
        // item is cast twice: first to the abstract type there, then to the subclass here.
        return base.SelectObjects().ConvertAll(convertisseur);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public SalarieHistoriqueImportBindingObject Select(System.Collections.IDictionary keys)
    {
        // The base Select already casts to HistoriqueImportBindingObject, and this second cast
        // narrows the result to the subclass.
        return (SalarieHistoriqueImportBindingObject)base.Select(keys);
    }

    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
    public List<SalarieHistoriqueImportBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
    {
        // The result comes from the base manager's typed method, and each element is cast down to
        // the subclass.
        return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(convertisseur);
    }
}
