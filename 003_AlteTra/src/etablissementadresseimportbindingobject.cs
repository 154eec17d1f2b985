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
/// This class is the BindingObject of IEtablissementAdresseImport.
/// </summary>
[UbiDataBindingFactoryName("IEtablissementAdresseImport"), UbiDataBindingManagerType(typeof(EtablissementAdresseImportBindingManager))]
public sealed class EtablissementAdresseImportBindingObject : AdresseImportBindingObject
{
	/// <summary>
	/// Public constructor so managers and the parent factory can create it directly.
	/// </summary>
	public EtablissementAdresseImportBindingObject(): base() { }

	private IEtablissementAdresseImport _etablissementAdresseImport
	{
		get { return this.Transactable as IEtablissementAdresseImport; }
	}

	/// <summary>
	/// To access to IEtablissementAdresseImportInstance propertie, use EtablissementAdresseImportInstance.
	/// </summary>
	public IEtablissementAdresseImport EtablissementAdresseImportInstance
	{
		get { return this.Transactable as IEtablissementAdresseImport; }
	}

	/// <summary>
	/// Code etablissement
	/// </summary>
	public String CodeEtablissement
	{
		// Empty string when nothing is bound; the setter needs a bound establishment address
		// import.
		get { if (_etablissementAdresseImport == null) return "";  return _etablissementAdresseImport.CodeEtablissement; }
		set { _etablissementAdresseImport.CodeEtablissement = value; }
	}

	/// <summary>
	/// Selects an object in the database, according to given keys
	/// Important : override method to have a valid object in the context.
	/// </summary>
	/// <param name="keys"></param>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// No by-key lookup exists for establishment addresses, so Select through the binding layer
		// throws.
		throw new UbiException("Invalid call to EtablissementAdresseImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}


	/// <summary>
	/// Returns true if the key referenced in 'values' is equal to the primary keys of this object
	/// </summary>
	/// <param name="values">a Dictionary of keys</param>
	/// <returns>return true is the key referenced in 'values' is equal to the primary keys of this object</returns>
	public override Boolean IsPrimaryKeyInValues(IDictionary values)
	{
		// Equality is on InstanceId only; a non-Guid value under that key throws.
		return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
	}


	/// <summary>
	/// Creates a transactable BO object of type EtablissementAdresseImport.
	/// </summary>
	/// <returns>the new object</returns>
	public override UbiTransactable CreateObject()
	{
		// New objects come from the import manager, so the binding layer never builds the model
		// type itself.
		return PaieMainManager.ImportPaieManager.CreateEtablissementAdresseImport();
	}
}
