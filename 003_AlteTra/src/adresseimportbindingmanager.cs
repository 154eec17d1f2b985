using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.ImportPaie;

/// <summary>
/// Base BindingManager for AlteTra.Model.ImportPaie.IAdresseImport
/// </summary>
public class AdresseImportBindingManager : DonneeImportBindingManager
{
	public AdresseImportBindingManager() { }

	/// <summary>
	/// Recupere toutes les instances AdresseImport
	/// </summary>
	/// <returns>Retourne une UbiCollection de type AdresseImportBindingObject </returns>
	public override UbiCollection AllObjects()
	{
		// Lists every address import, whatever owner kind it has.
		return PaieMainManager.ImportPaieManager.GetAllAdresseImports();
	}

	/// <summary>
	/// Crée un new BindingObject from the transactable object.
	/// </summary>
	/// <param name="transactable">The object in the selection.</param>
	/// <returns>a binding object containing te transactable.</returns>
	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// A transactable that is not an IAdresseImport fails the cast; an unknown address kind
		// throws in the factory.
		UbiDataBindingObject dbo = AdresseImportBindingObject.NewConcreteBindingObject((IAdresseImport)transactable);
		// Binding is attached here because the address factory returns unbound instances.
		dbo.SetBusinessObject(transactable);
		return dbo;
	}

	/// <summary>
	/// The type of object to return from the SelectObjects method
	/// </summary>
	public override Type DataBindingObjectType
	{
		get { return typeof(AdresseImportBindingObject); }
	}


	/// <summary>
	/// Recupere toutes les instances AdresseImport
	/// </summary>
	/// <param name="suchThat"></param>
	/// <param name="sortExpression"></param>
	/// <returns>Retourne une UbiCollection de type AdresseImportBindingObject </returns>
	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// Same query shape as the parent manager, limited to address imports.
		return PaieMainManager.ImportPaieManager.GetAdresseImports(suchThat, string.Empty, sortExpression);
	}

	/// <summary>
	/// Selects an object in the database, according to given keys
	/// </summary>
	/// <param name="keys"></param>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// No address lookup by key, so Select through this manager throws.
		throw new UbiException("Invalid call to AdresseImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}


	/// <summary>
	/// Selects all the AdresseImport
	/// </summary>
	/// <returns>All the AdresseImport's (as a AdresseImportBindingObject[])</returns>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
	public List<AdresseImportBindingObject> SelectObjects()
	{
		// The base list is already typed DonneeImportBindingObject; every item is an address
		// binding object because of NewBindingObject above.
		return base.SelectObjects().ConvertAll<AdresseImportBindingObject>(
			delegate(DonneeImportBindingObject item) { return (AdresseImportBindingObject)item; } );
	}

	/// <summary>
	/// Get a AdresseImportBindingObject by its key
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
	public AdresseImportBindingObject Select(IDictionary keys)
	{
		// Select ends up in SelectObject, which throws here, so this cast is not reached in
		// practice.
		return (AdresseImportBindingObject)base.Select(keys);
	}

	/// <summary>
	/// Get all AdresseImport instances
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
	public List<AdresseImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		// Each cast holds only while NewBindingObject builds address binding objects.
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<AdresseImportBindingObject>(
			delegate(DonneeImportBindingObject item) { return (AdresseImportBindingObject)item; });
	}
}
