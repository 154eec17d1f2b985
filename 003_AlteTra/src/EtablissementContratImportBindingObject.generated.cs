/*
 * Adapts an IEtablissementContratImport business object for data binding.
 * EtablissementContratImportBindingObject wraps one instance and exposes its CodeEtablissement.
 * EtablissementContratImportBindingManager lists, filters, creates and wraps such objects. Both
 * delegate storage to PaieMainManager.ImportPaieManager and look objects up by the Guid stored
 * under the "InstanceId" key. The manager builds each binding object by constructing it and then
 * calling SetBusinessObject; until something is attached, getters fall back to defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.DeclarationsSociales;
using AlteTra.Desktop;

/// <summary>
/// Binding object class that wrapps AlteTra.Model.ImportPaie.IEtablissementContratImport
/// </summary>
[UbiDataBindingManagerTypeAttribute(typeof(EtablissementContratImportBindingManager))]
[UbiDataBindingFactoryNameAttribute("IEtablissementContratImport")]
public sealed class EtablissementContratImportBindingObject : ContratImportBindingObject
{
	public EtablissementContratImportBindingObject() : base()
	{}

	/// <summary>
	/// Typed view of the wrapped object. The `as` cast yields null when nothing is attached or the
	/// attached object is not an IEtablissementContratImport, which the getters test for.
	/// </summary>
	private AlteTra.Model.ImportPaie.IEtablissementContratImport _etablissementContratImport
	{
		get
		{
			return this.Transactable as AlteTra.Model.ImportPaie.IEtablissementContratImport;
		}
	}

	public AlteTra.Model.ImportPaie.IEtablissementContratImport EtablissementContratImportInstance
	{
		get
		{
			return this.Transactable as AlteTra.Model.ImportPaie.IEtablissementContratImport;
		}
	}

	#region 

	/// <summary>
	/// Code de l'établissement d'exercice
	/// </summary>
	public string CodeEtablissement
    {
        get
        {
			// When nothing is wrapped, bound controls read an empty string instead of failing.
			if (( _etablissementContratImport == null)) return "" ;
			return ( _etablissementContratImport.CodeEtablissement ) ;
		}
        // Unlike the getter, writing needs a wrapped object: the value goes straight to the
        // business object.
        set
        {
			( _etablissementContratImport.CodeEtablissement ) = value ;
		}
    }
    #endregion

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Without an "InstanceId" entry there is nothing to look up, so null is returned. With
		// one, the value must be a boxed Guid or the cast throws.
		if (!keys.Contains("InstanceId")) return null;
		Guid guid = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetEtablissementContratImport(guid);
	}

	#region Binding implementation

	/// <summary>
	/// Indique si l'objet de données dont les valeurs des propriétés sont passées en paramètre correspond à l'objet EtablissementContratImport actuellement référencé par cet objet 
	/// </summary>
	/// <param name="values"></param>
	/// <returns></returns>
	public override bool IsPrimaryKeyInValues(IDictionary values)
	{
		// The && short-circuit keeps the Guid cast from running when the key is absent. A match is
		// equality with this object's InstanceId.
		return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
	}

	public override UbiTransactable CreateObject()
	{
		return PaieMainManager.ImportPaieManager.CreateEtablissementContratImport();
	}
	#endregion

}

/// <summary>
/// DataBindingManager class that provides manipulation of AlteTra.Model.ImportPaie.IEtablissementContratImport objects
/// </summary>
public class EtablissementContratImportBindingManager : ContratImportBindingManager
{
	public EtablissementContratImportBindingManager() : base()
	{}

	public override UbiCollection AllObjects()
	{
		return PaieMainManager.ImportPaieManager.GetAllEtablissementContratImports();
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// Construct, then attach. The `as` cast always succeeds here because newobj was just
		// created with this type.
		UbiDataBindingObject newobj = new EtablissementContratImportBindingObject();
		(newobj as EtablissementContratImportBindingObject).SetBusinessObject(transactable);
		return newobj;
	}

	public override Type DataBindingObjectType
	{
		get { return typeof(EtablissementContratImportBindingObject); }
	}

	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// The filter and sort expressions are passed through unchanged, with an empty string as
		// the middle argument.
		return PaieMainManager.ImportPaieManager.GetEtablissementContratImports(suchThat, string.Empty, sortExpression);
	}

	/// <summary>
	/// Marked as a default select method for System.ComponentModel data sources. Each base item is
	/// narrowed to this binding type, so an item of another type throws InvalidCastException.
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<EtablissementContratImportBindingObject> SelectObjects()
	{
		return base.SelectObjects().ConvertAll<EtablissementContratImportBindingObject>(delegate(ContratImportBindingObject item)
		{ 
			return (EtablissementContratImportBindingObject) item;
		});
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId")) return null;
		Guid guid = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetEtablissementContratImport(guid);
	}

	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public EtablissementContratImportBindingObject Select(IDictionary keys)
	{
		return (EtablissementContratImportBindingObject) base.Select(keys);
	}


	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<EtablissementContratImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<EtablissementContratImportBindingObject>(delegate(ContratImportBindingObject item)
		{ 
			return (EtablissementContratImportBindingObject) item;
		});
	}

}
