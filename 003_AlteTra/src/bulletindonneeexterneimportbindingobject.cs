using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using AlteTra.Model.ImportPaie;

/// <summary>
/// This class is the BindingObject of IBulletinDonneeExterneImport.
/// </summary>
[UbiDataBindingFactoryName("IBulletinDonneeExterneImport"), UbiDataBindingManagerType(typeof(BulletinDonneeExterneImportBindingManager))]
public sealed class BulletinDonneeExterneImportBindingObject : DonneeImportBindingObject
{
	public BulletinDonneeExterneImportBindingObject(): base() { }

	private IBulletinDonneeExterneImport _bulletinDonneeExterneImport
	{
		get { return this.Transactable as IBulletinDonneeExterneImport; }
	}

	/// <summary>
	/// To access to IBulletinDonneeExterneImportInstance propertie, use BulletinDonneeExterneImportInstance.
	/// </summary>
	public IBulletinDonneeExterneImport BulletinDonneeExterneImportInstance
	{
		get { return this.Transactable as IBulletinDonneeExterneImport; }
	}

	/// <summary>
	/// Code du cumul de donnée externe du salarie
	/// </summary>
	public String CodeCumul
	{
		// Empty string for code fields when unbound; setters need a bound payslip external import.
		get { if (_bulletinDonneeExterneImport == null) return "";  return _bulletinDonneeExterneImport.CodeCumul; }
		set { _bulletinDonneeExterneImport.CodeCumul = value; }
	}

	/// <summary>
	/// Valeur du cumul du salarie
	/// </summary>
	public Decimal Valeur
	{
		// Unbound objects show zero, which looks the same as a real zero total.
		get { if (_bulletinDonneeExterneImport == null) return 0.0M;  return _bulletinDonneeExterneImport.Valeur; }
		set { _bulletinDonneeExterneImport.Valeur = value; }
	}

	/// <summary>
	/// Donnee pour l'import de paie
	/// </summary>
	public Guid IdBulletinImport
	{
		get { if (_bulletinDonneeExterneImport == null) return Guid.Empty;  return _bulletinDonneeExterneImport.IdBulletinImport; }
		set { _bulletinDonneeExterneImport.IdBulletinImport = value; }
	}

	/// <summary>
	/// Type du cumul (Base, Assujetti..)
	/// </summary>
	public TypeCumulImportEnum TypeCumul
	{
		// Unbound default is CumulBrut, so an empty row shows that label, not a blank.
		get { if (_bulletinDonneeExterneImport == null) return default(TypeCumulImportEnum);  return _bulletinDonneeExterneImport.TypeCumul; }
		set { _bulletinDonneeExterneImport.TypeCumul = value; }
	}


	// <summary>
	/// TypeCumul (accessor for the localized label)
	/// </summary>
	public string TypeCumulLocalizedLabel
	{
		// Through TypeCumul, an unbound object shows the CumulBrut label.
		get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeCumul); }
	}

	/// <summary>
	/// Nature du cumul
	/// </summary>
	public String Nature
	{
		get { if (_bulletinDonneeExterneImport == null) return "";  return _bulletinDonneeExterneImport.Nature; }
		set { _bulletinDonneeExterneImport.Nature = value; }
	}

	/// <summary>
	/// Code caisse
	/// </summary>
	public String IDCaisse
	{
		get { if (_bulletinDonneeExterneImport == null) return "";  return _bulletinDonneeExterneImport.IDCaisse; }
		set { _bulletinDonneeExterneImport.IDCaisse = value; }
	}

	/// <summary>
	/// Code Contrat
	/// </summary>
	public String IDContrat
	{
		get { if (_bulletinDonneeExterneImport == null) return "";  return _bulletinDonneeExterneImport.IDContrat; }
		set { _bulletinDonneeExterneImport.IDContrat = value; }
	}

	/// <summary>
	/// Selects an object in the database, according to given keys
	/// Important : override method to have a valid object in the context.
	/// </summary>
	/// <param name="keys"></param>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// A missing InstanceId gives null instead of throwing; a non-Guid value under it still
		// throws on the cast.
		if (!keys.Contains("InstanceId"))
			return null;
		Guid primaryKey = (Guid)keys["InstanceId"];
		// Unlike the address types, this one has a working by-key lookup in the import manager.
		return PaieMainManager.ImportPaieManager.GetBulletinDonneeExterneImport(primaryKey);
	}


	/// <summary>
	/// Returns true if the key referenced in 'values' is equal to the primary keys of this object
	/// </summary>
	/// <param name="values">a Dictionary of keys</param>
	/// <returns>return true is the key referenced in 'values' is equal to the primary keys of this object</returns>
	public override Boolean IsPrimaryKeyInValues(IDictionary values)
	{
		// Identity is InstanceId only, matching the key SelectObject reads.
		return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
	}


	/// <summary>
	/// Creates a transactable BO object of type BulletinDonneeExterneImport.
	/// </summary>
	/// <returns>the new object</returns>
	public override UbiTransactable CreateObject()
	{
		// Creation goes through the import manager, matching the lookup above.
		return PaieMainManager.ImportPaieManager.CreateBulletinDonneeExterneImport();
	}
}
