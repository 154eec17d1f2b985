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
/// This class is the BindingManager of IBulletinDonneeExterneImport.
/// </summary>
public class BulletinDonneeExterneImportBindingManager : DonneeImportBindingManager
{
	public BulletinDonneeExterneImportBindingManager() { }

	/// <summary>
	/// Recupere toutes les instances BulletinDonneeExterneImport
	/// </summary>
	/// <returns>Retourne une UbiCollection de type BulletinDonneeExterneImportBindingObject</returns>
	public override UbiCollection AllObjects()
	{
		// Only payslip external data rows, so direct construction in NewBindingObject fits every
		// item.
		return PaieMainManager.ImportPaieManager.GetAllBulletinDonneeExterneImports();
	}

	/// <summary>
	/// Crée un new BindingObject from the transactable object.
	/// </summary>
	/// <param name="transactable">The object in the selection.</param>
	/// <returns>a binding object containing te transactable.</returns>
	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// Built directly with no factory; the bound transactable is expected to be a payslip
		// external import, otherwise typed getters return defaults.
		UbiDataBindingObject dbo = new BulletinDonneeExterneImportBindingObject();
		dbo.SetBusinessObject(transactable);
		return dbo;
	}

	/// <summary>
	/// The type of object to return from the SelectObjects method
	/// </summary>
	public override Type DataBindingObjectType
	{
		get { return typeof(BulletinDonneeExterneImportBindingObject); }
	}


	/// <summary>
	/// Recupere toutes les instances BulletinDonneeExterneImport
	/// </summary>
	/// <param name="suchThat"></param>
	/// <param name="sortExpression"></param>
	/// <returns>Retourne une UbiCollection de type BulletinDonneeExterneImportBindingObject </returns>
	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// Filter and sort pass through; the middle argument is always empty.
		return PaieMainManager.ImportPaieManager.GetBulletinDonneeExterneImports(suchThat, string.Empty, sortExpression);
	}

	/// <summary>
	/// Selects an object in the database, according to given keys
	/// </summary>
	/// <param name="keys"></param>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Same rule as the binding object: no InstanceId key means null, not an exception.
		if (!keys.Contains("InstanceId"))
			return null;
		Guid primaryKey = (Guid)keys["InstanceId"];
		// Must stay in step with the binding object's SelectObject, which does the same lookup.
		return PaieMainManager.ImportPaieManager.GetBulletinDonneeExterneImport(primaryKey);
	}


	/// <summary>
	/// Selects all the BulletinDonneeExterneImport
	/// </summary>
	/// <returns>All the BulletinDonneeExterneImport's (as a BulletinDonneeExterneImportBindingObject[])</returns>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<BulletinDonneeExterneImportBindingObject> SelectObjects()
	{
		// The cast holds because NewBindingObject above only builds this type.
		return base.SelectObjects().ConvertAll<BulletinDonneeExterneImportBindingObject>(
			delegate(DonneeImportBindingObject item) { return (BulletinDonneeExterneImportBindingObject)item; } );
	}

	/// <summary>
	/// Get a BulletinDonneeExterneImportBindingObject by its key
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public BulletinDonneeExterneImportBindingObject Select(IDictionary keys)
	{
		// Unlike the address managers, this can return a real object because SelectObject has a
		// lookup.
		return (BulletinDonneeExterneImportBindingObject)base.Select(keys);
	}

	/// <summary>
	/// Get all BulletinDonneeExterneImport instances
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<BulletinDonneeExterneImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		// Each item is cast; safe only while NewBindingObject makes this type alone.
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<BulletinDonneeExterneImportBindingObject>(
			delegate(DonneeImportBindingObject item) { return (BulletinDonneeExterneImportBindingObject)item; });
	}
}
