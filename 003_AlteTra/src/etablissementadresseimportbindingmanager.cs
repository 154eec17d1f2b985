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
/// This class is the BindingManager of IEtablissementAdresseImport.
/// </summary>
public class EtablissementAdresseImportBindingManager : AdresseImportBindingManager
{
	public EtablissementAdresseImportBindingManager() { }

	/// <summary>
	/// Recupere toutes les instances EtablissementAdresseImport
	/// </summary>
	/// <returns>Retourne une UbiCollection de type EtablissementAdresseImportBindingObject</returns>
	public override UbiCollection AllObjects()
	{
		// Limited to establishment addresses, so the direct construction in NewBindingObject is
		// valid for every row.
		return PaieMainManager.ImportPaieManager.GetAllEtablissementAdresseImports();
	}

	/// <summary>
	/// Crée un new BindingObject from the transactable object.
	/// </summary>
	/// <param name="transactable">The object in the selection.</param>
	/// <returns>a binding object containing te transactable.</returns>
	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// Built directly rather than through a factory because this manager only lists
		// establishment addresses; another transactable type would leave the typed properties
		// empty.
		UbiDataBindingObject dbo = new EtablissementAdresseImportBindingObject();
		dbo.SetBusinessObject(transactable);
		return dbo;
	}

	/// <summary>
	/// The type of object to return from the SelectObjects method
	/// </summary>
	public override Type DataBindingObjectType
	{
		// Marks the concrete type returned to forms listing through this manager.
		get { return typeof(EtablissementAdresseImportBindingObject); }
	}


	/// <summary>
	/// Recupere toutes les instances EtablissementAdresseImport
	/// </summary>
	/// <param name="suchThat"></param>
	/// <param name="sortExpression"></param>
	/// <returns>Retourne une UbiCollection de type EtablissementAdresseImportBindingObject </returns>
	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// The filter and sort pass through; the middle argument is always empty.
		return PaieMainManager.ImportPaieManager.GetEtablissementAdresseImports(suchThat, string.Empty, sortExpression);
	}

	/// <summary>
	/// Selects an object in the database, according to given keys
	/// </summary>
	/// <param name="keys"></param>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Select always throws because no lookup by key exists for this type.
		throw new UbiException("Invalid call to EtablissementAdresseImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}


	/// <summary>
	/// Selects all the EtablissementAdresseImport
	/// </summary>
	/// <returns>All the EtablissementAdresseImport's (as a EtablissementAdresseImportBindingObject[])</returns>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<EtablissementAdresseImportBindingObject> SelectObjects()
	{
		// The parent already returns AdresseImportBindingObject; the extra cast holds because
		// NewBindingObject above always makes the establishment type.
		return base.SelectObjects().ConvertAll<EtablissementAdresseImportBindingObject>(
			delegate(AdresseImportBindingObject item) { return (EtablissementAdresseImportBindingObject)item; } );
	}

	/// <summary>
	/// Get a EtablissementAdresseImportBindingObject by its key
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public EtablissementAdresseImportBindingObject Select(IDictionary keys)
	{
		// Select reaches the throwing SelectObject, so no object is returned in practice.
		return (EtablissementAdresseImportBindingObject)base.Select(keys);
	}

	/// <summary>
	/// Get all EtablissementAdresseImport instances
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<EtablissementAdresseImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		// The cast holds for the same reason as in SelectObjects.
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<EtablissementAdresseImportBindingObject>(
			delegate(AdresseImportBindingObject item) { return (EtablissementAdresseImportBindingObject)item; });
	}
}
