using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;
using AlteTra.Report.BindingObjects;

/// <summary>
/// Base BindingManager for AlteTra.Model.ImportPaie.IDonneeImport
/// </summary>
public class DonneeImportBindingManager : PaieDataBindingManager
{
	public DonneeImportBindingManager() { }

	/// <summary>
	/// Recupere toutes les instances DonneeImport
	/// </summary>
	/// <returns>Retourne une UbiCollection de type DonneeImportBindingObject </returns>
	public override UbiCollection AllObjects()
	{
		// Returns model objects; the binding layer wraps each one through NewBindingObject.
		return PaieMainManager.ImportPaieManager.GetAllDonneesImports();
	}

	/// <summary>
	/// Crée un new BindingObject from the transactable object.
	/// </summary>
	/// <param name="transactable">The object in the selection.</param>
	/// <returns>a binding object containing te transactable.</returns>
	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// The cast throws if the transactable is not an IDonneeImport; the factory picks the
		// concrete binding type.
		UbiDataBindingObject dbo = DonneeImportBindingObject.NewConcreteBindingObject((IDonneeImport)transactable);
		// The factory returns unbound objects, so the business object must be attached here before
		// returning.
		dbo.SetBusinessObject(transactable);
		return dbo;
	}

	/// <summary>
	/// The type of object to return from the SelectObjects method
	/// </summary>
	public override Type DataBindingObjectType
	{
		get { return typeof(DonneeImportBindingObject); }
	}


	/// <summary>
	/// Recupere toutes les instances DonneeImport
	/// </summary>
	/// <param name="suchThat"></param>
	/// <param name="sortExpression"></param>
	/// <returns>Retourne une UbiCollection de type DonneeImportBindingObject </returns>
	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// The empty string fills the middle argument of the manager query; only the filter and
		// sort come from the caller.
		return PaieMainManager.ImportPaieManager.GetDonneesImports(suchThat, string.Empty, sortExpression);
	}

	/// <summary>
	/// Selects an object in the database, according to given keys
	/// </summary>
	/// <param name="keys"></param>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Without a key lookup, Select through this manager always throws.
		throw new UbiException("Invalid call to DonneeImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}


	/// <summary>
	/// Selects all the DonneeImport
	/// </summary>
	/// <returns>All the DonneeImport's (as a DonneeImportBindingObject[])</returns>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
	public List<DonneeImportBindingObject> SelectObjects()
	{
		// Every item is cast; that holds because NewBindingObject only returns
		// DonneeImportBindingObject subclasses.
		return base.SelectObjects().ConvertAll<DonneeImportBindingObject>(
			delegate(UbiDataBindingObject item) { return (DonneeImportBindingObject)item; } );
	}

	/// <summary>
	/// Get a DonneeImportBindingObject by its key
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
	public DonneeImportBindingObject Select(IDictionary keys)
	{
		// The cast assumes the base Select result came from NewBindingObject.
		return (DonneeImportBindingObject)base.Select(keys);
	}

	/// <summary>
	/// Get all DonneeImport instances
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
	public List<DonneeImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DonneeImportBindingObject>(
			delegate(UbiDataBindingObject item) { return (DonneeImportBindingObject)item; });
	}
}
