/*
 * Wraps one IDSIJImport business object, exposing CodeSalarie, three dates, TypeArret, TypeAction
 * and RepriseTempsPartiel for binding. Every property re-casts the bound Transactable to
 * IDSIJImport. When that yields null, getters return an empty string, a null date, false, the zero
 * value of TypeArretDSIJ or TypeActionDSIJ.Creation, while setters dereference it directly and so
 * need a bound object. Dates are converted in both directions between the model's UbiDate values
 * and Nullable<DateTime> through UbiDate. The overrides fetch a record by InstanceId, compare
 * keys, and create new records through ImportPaieManager.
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
using AlteTra.Model.DeclarationDSIJ;

/// <summary> 
/// Descriptif de la classe DSIJImportBindingObject.
/// </summary>
[UbiDataBindingFactoryName("IDSIJImport")]
[UbiDataBindingManagerType(typeof(DSIJImportBindingManager))]
public sealed class DSIJImportBindingObject : DonneeImportBindingObject
{
	/// <summary> 
	/// Ctor
	/// </summary>
	/// <pdGenerated>Default constructor</pdGenerated>
	public DSIJImportBindingObject() : base()
	{
	}
	
	#region Méthodes et propriétés du Business (légère surcharge pour pouvoir accéder aux éléments de la méthodologie)

	AlteTra.Model.ImportPaie.IDSIJImport _dSIJImport
	{
		get { return Transactable as AlteTra.Model.ImportPaie.IDSIJImport; }
	}

	public AlteTra.Model.ImportPaie.IDSIJImport DSIJImportInstance
	{
		get { return Transactable as AlteTra.Model.ImportPaie.IDSIJImport; }
	}

	public string CodeSalarie 
	{
		get { return _dSIJImport == null ? "" : _dSIJImport.CodeSalarie; }
		set { _dSIJImport.CodeSalarie = value; }
	}

	public Nullable<DateTime> DateDebut 
	{
		// An unbound wrapper yields null. Otherwise the stored date is converted, and the setter
		// converts the other way, passing null on as well.
		get { return _dSIJImport == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(_dSIJImport.DateDebut); }
		set { _dSIJImport.DateDebut = UbiDate.FromNullableDateTime(value); }
	}

	public Nullable<DateTime> DateFin 
	{
		get { return _dSIJImport == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(_dSIJImport.DateFin); }
		set { _dSIJImport.DateFin = UbiDate.FromNullableDateTime(value); }
	}

	public TypeArretDSIJ TypeArret 
	{
		get { return _dSIJImport == null ? default(TypeArretDSIJ) : _dSIJImport.TypeArret; }
		set { _dSIJImport.TypeArret = value; }
	}

	public string TypeArretLocalizedLabel
	{
		// Reads TypeArret, so an unbound wrapper gets the label of the enum's zero value.
		get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeArret); }
	}

	public TypeActionDSIJ TypeAction 
	{
		get { return _dSIJImport == null ? TypeActionDSIJ.Creation : _dSIJImport.TypeAction; }
		set { _dSIJImport.TypeAction = value; }
	}

	public string TypeActionLocalizedLabel
	{
		// When unbound, this gives the label for Creation, the getter's fallback.
		get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeAction); }
	}

	public Nullable<DateTime> DateArretInitial 
	{
		get { return _dSIJImport == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(_dSIJImport.DateArretInitial); }
		set { _dSIJImport.DateArretInitial = UbiDate.FromNullableDateTime(value); }
	}

	public bool RepriseTempsPartiel 
	{
		get { return _dSIJImport == null ? false : _dSIJImport.RepriseTempsPartiel; }
		set { _dSIJImport.RepriseTempsPartiel = value; }
	}
	#endregion
	
	#region implamentation UbiDataBindingObject
	
	public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
			return null;
		Guid idDSIJImport = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetDSIJImport(idDSIJImport);
	}

	public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
	{
		// Returns false without casting when the key is absent. If the key is present but not a
		// Guid, the cast throws.
		return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
	}

	public override UbiTransactable CreateObject()
	{
		return PaieMainManager.ImportPaieManager.CreateDSIJImport();
	}
	
	#endregion	
}
