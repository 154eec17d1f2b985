/*
 * Wraps one ISalarieAdresseImport business object for binding, adding CodeSalarie to what
 * AdresseImportBindingObject exposes. CodeSalarie reads as an empty string when no
 * ISalarieAdresseImport is bound, and it writes straight to the bound object. Key lookup through
 * SelectObject always throws a UbiException, while key comparison and creation work as in the
 * other import wrappers.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Security;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using static Valdera.Kernel.Domains.UbiCSharpEnum;

using AlteTra.Velnefen;
using AlteTra.Model.ImportPaie;

/// <summary> 
/// Descriptif de la classe SalarieAdresseImportBindingObject.
/// </summary>
[UbiDataBindingFactoryName("ISalarieAdresseImport")]
[UbiDataBindingManagerType(typeof(SalarieAdresseImportBindingManager))]
public sealed class SalarieAdresseImportBindingObject : AdresseImportBindingObject
{
	#region Constructeur
	
	/// <summary> 
	/// Ctor
	/// </summary>
	/// <pdGenerated>Default constructor</pdGenerated>
	public SalarieAdresseImportBindingObject() : base()
	{
	}
	
	#endregion
	
	#region Méthodes et propriétés du Business (légère surcharge pour pouvoir accéder aux éléments de la méthodologie)

	AlteTra.Model.ImportPaie.ISalarieAdresseImport _salarieAdresseImport
	{
		// Recomputed on each access. It is null when Transactable is unset or of another type.
		get { return Transactable as AlteTra.Model.ImportPaie.ISalarieAdresseImport; }
	}

	public AlteTra.Model.ImportPaie.ISalarieAdresseImport SalarieAdresseImportInstance
	{
		get { return Transactable as AlteTra.Model.ImportPaie.ISalarieAdresseImport; }
	}

	public string CodeSalarie 
	{
		get { return _salarieAdresseImport == null ? "" : _salarieAdresseImport.CodeSalarie; }
		set { _salarieAdresseImport.CodeSalarie = value; }
	}
	#endregion
	
	#region implamentation UbiDataBindingObject
	
	public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
	{
		throw new UbiException("Invalid call to SalarieAdresseImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}

	public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
	{
		// Compares only InstanceId. A missing key gives false before any cast.
		return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
	}

	public override UbiTransactable CreateObject()
	{
		// New records come from ImportPaieManager rather than from a constructor call.
		return PaieMainManager.ImportPaieManager.CreateSalarieAdresseImport();
	}
	
	#endregion	
}
