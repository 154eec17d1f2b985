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
using DeclarationsSocialesAddin;

/// <summary>
/// Base BindingObject for AlteTra.Model.ImportPaie.IAdresseImport
/// To extend this class please use library 'AdresseImportBindingObject'
/// </summary>
[UbiDataBindingManagerType(typeof(AdresseImportBindingManager)), UbiDataBindingFactoryName("IAdresseImport")]
public abstract class AdresseImportBindingObject : DonneeImportBindingObject
{
	protected AdresseImportBindingObject() { }

	/// <summary>
	/// Null unless the bound transactable is an address import; getters fall back to an empty
	/// string.
	/// </summary>
	private IAdresseImport _adresseImport
	{
		get { return this.Transactable as IAdresseImport; }
	}

	/// <summary>
	/// To access to IAdresseImportInstance propertie, use AdresseImportInstance.
	/// </summary>
	public IAdresseImport AdresseImportInstance
	{
		get { return this.Transactable as IAdresseImport; }
	}

	/// <summary>
	/// Complement d'adresse
	/// </summary>
	public String Complement
	{
		// An unbound object shows an empty string rather than null, so text bindings never receive
		// null from this branch.
		get { if (_adresseImport == null) return "";  return _adresseImport.Complement; }
		// Setters need a bound address import; without one they throw a NullReferenceException.
		set { _adresseImport.Complement = value; }
	}

	/// <summary>
	/// Code Postal
	/// </summary>
	public String CodePostal
	{
		get { if (_adresseImport == null) return "";  return _adresseImport.CodePostal; }
		set { _adresseImport.CodePostal = value; }
	}

	/// <summary>
	/// Ville
	/// </summary>
	public String Ville
	{
		get { if (_adresseImport == null) return "";  return _adresseImport.Ville; }
		set { _adresseImport.Ville = value; }
	}

	/// <summary>
	/// Bureau distributeur
	/// </summary>
	public String BureauDistributeur
	{
		get { if (_adresseImport == null) return "";  return _adresseImport.BureauDistributeur; }
		set { _adresseImport.BureauDistributeur = value; }
	}

	/// <summary>
	/// Code pays
	/// </summary>
	public String CodePays
	{
		get { if (_adresseImport == null) return "";  return _adresseImport.CodePays; }
		set { _adresseImport.CodePays = value; }
	}

	/// <summary>
	/// Code Hexacle
	/// </summary>
	public String CodeHexacle
	{
		get { if (_adresseImport == null) return "";  return _adresseImport.CodeHexacle; }
		set { _adresseImport.CodeHexacle = value; }
	}

	/// <summary>
	/// Code Insee commune
	/// </summary>
	public String CodeInseeCommune
	{
		get { if (_adresseImport == null) return "";  return _adresseImport.CodeInseeCommune; }
		set { _adresseImport.CodeInseeCommune = value; }
	}

	/// <summary>
	/// Numeri de voie
	/// </summary>
	public String NumeroVoie
	{
		get { if (_adresseImport == null) return "";  return _adresseImport.NumeroVoie; }
		set { _adresseImport.NumeroVoie = value; }
	}

	/// <summary>
	/// Selects an object in the database, according to given keys
	/// Important : override method to have a valid object in the context.
	/// </summary>
	/// <param name="keys"></param>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Abstract address level with no key lookup; only concrete types may provide one.
		throw new UbiException("Invalid call to AdresseImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}

	/// <summary>
	/// Returns true if the key referenced in 'values' is equal to the primary keys of this object
	/// </summary>
	/// <param name="values">a Dictionary of keys</param>
	/// <returns>return true is the key referenced in 'values' is equal to the primary keys of this object</returns>
	public override Boolean IsPrimaryKeyInValues(IDictionary values)
	{
		// Matches on InstanceId alone, the same rule as the base class.
		return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
	}


	/// <summary>
	/// Creates a BindingObject from a transactable object containing the given object AdresseImport.
	/// </summary>
	/// <returns> this new concrete BindingObject can be {EtablissementAdresseImportBindingObject}</returns>
	public static AdresseImportBindingObject NewConcreteBindingObject(IAdresseImport adresseImport)
	{
		// Returns an unbound instance; the caller attaches the business object. A type
		// implementing several of these interfaces gets the first match.
		if (adresseImport is ISalarieAdresseImport)
			return new SalarieAdresseImportBindingObject();
		if (adresseImport is IEtablissementAdresseImport)
			return new EtablissementAdresseImportBindingObject();
		if (adresseImport is ICaisseAdresseImport)
			return new CaisseAdresseImportBindingObject();
		if (adresseImport is ILieuTravailAdresseImport)
			return new LieuTravailAdresseImportBindingObject();

		// A null argument or a new address kind not listed here throws.
		throw new UbiException("Invalid type : '" + adresseImport + "', could not create a binding object.");
	}
}
