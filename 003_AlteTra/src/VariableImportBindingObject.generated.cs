/*
 * Adapts IVariableImport business objects for data binding. VariableImportBindingObject wraps one
 * instance and exposes CodeVariable and LibelleVariable. VariableImportBindingManager lists,
 * filters, creates and wraps instances. All storage goes through
 * PaieMainManager.ImportPaieManager, and single lookups are keyed by the Guid under "InstanceId".
 * A binding object gets its business object through SetBusinessObject right after construction;
 * until then its getters return empty strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

/// <summary>
/// Binding object class that wrapps AlteTra.Model.ImportPaie.IVariableImport
/// </summary>
[UbiDataBindingManagerTypeAttribute(typeof(VariableImportBindingManager))]
[UbiDataBindingFactoryNameAttribute("IVariableImport")]
public sealed class VariableImportBindingObject : DonneeImportBindingObject
{
	public VariableImportBindingObject() : base()
	{}

	/// <summary>
	/// Null when nothing is attached or the attached object is not an IVariableImport; both string
	/// getters test it before reading.
	/// </summary>
	private AlteTra.Model.ImportPaie.IVariableImport _variableImport
	{
		get
		{
			return this.Transactable as AlteTra.Model.ImportPaie.IVariableImport;
		}
	}

	public AlteTra.Model.ImportPaie.IVariableImport VariableImportInstance
	{
		get
		{
			return this.Transactable as AlteTra.Model.ImportPaie.IVariableImport;
		}
	}

	#region 

	/// <summary>
	/// Code identifiant la variable importée
	/// </summary>
	public string CodeVariable
    {
        get
        {
			if (( _variableImport == null)) return "" ;
			return ( _variableImport.CodeVariable ) ;
		}
        // Setting needs an attached IVariableImport; the value is written directly to it.
        set
        {
			( _variableImport.CodeVariable ) = value ;
		}
    }

	/// <summary>
	/// Libellé de la variable importée
	/// </summary>
	public string LibelleVariable
    {
        get
        {
			if (( _variableImport == null)) return "" ;
			return ( _variableImport.LibelleVariable ) ;
		}
        set
        {
			( _variableImport.LibelleVariable ) = value ;
		}
    }
    #endregion

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Returns null without an "InstanceId" key. Otherwise the entry must be a boxed Guid for
		// the unboxing cast to succeed.
		if (!keys.Contains("InstanceId")) return null;
		Guid guid = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetVariableImport(guid);
	}

	#region Binding implementation

	/// <summary>
	/// Indique si l'objet de données dont les valeurs des propriétés sont passées en paramètre correspond à l'objet VariableImport actuellement référencé par cet objet 
	/// </summary>
	/// <param name="values"></param>
	/// <returns></returns>
	public override bool IsPrimaryKeyInValues(IDictionary values)
	{
		// Matches only when "InstanceId" is present and equals this object's InstanceId. The &&
		// keeps the cast from running on a missing key.
		return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
	}

	public override UbiTransactable CreateObject()
	{
		return PaieMainManager.ImportPaieManager.CreateVariableImport();
	}
	#endregion

}

/// <summary>
/// DataBindingManager class that provides manipulation of AlteTra.Model.ImportPaie.IVariableImport objects
/// </summary>
public class VariableImportBindingManager : DonneeImportBindingManager
{
	public VariableImportBindingManager() : base()
	{}

	public override UbiCollection AllObjects()
	{
		return PaieMainManager.ImportPaieManager.GetAllVariableImports();
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// The new wrapper is attached to the given business object at once, so it is ready for
		// binding when returned.
		UbiDataBindingObject newobj = new VariableImportBindingObject();
		(newobj as VariableImportBindingObject).SetBusinessObject(transactable);
		return newobj;
	}

	public override Type DataBindingObjectType
	{
		get { return typeof(VariableImportBindingObject); }
	}

	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// Filter and sort expressions are forwarded as given, with an empty string in the middle
		// argument.
		return PaieMainManager.ImportPaieManager.GetVariableImports(suchThat, string.Empty, sortExpression);
	}

	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<VariableImportBindingObject> SelectObjects()
	{
		// Base items come typed as DonneeImportBindingObject and are downcast one by one; an item
		// of another subtype throws InvalidCastException.
		return base.SelectObjects().ConvertAll<VariableImportBindingObject>(delegate(DonneeImportBindingObject item)
		{ 
			return (VariableImportBindingObject) item;
		});
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId")) return null;
		Guid guid = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetVariableImport(guid);
	}

	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public VariableImportBindingObject Select(IDictionary keys)
	{
		return (VariableImportBindingObject) base.Select(keys);
	}


	/// <summary>
	/// Marked as a default select method for System.ComponentModel data sources. The typed list is
	/// built from the base filter result by the same downcast.
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<VariableImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<VariableImportBindingObject>(delegate(DonneeImportBindingObject item)
		{ 
			return (VariableImportBindingObject) item;
		});
	}

}
