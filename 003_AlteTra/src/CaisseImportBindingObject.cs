/*
 * Wraps one ICaisseImport business object so its fields can be bound by name. Each property casts
 * the bound Transactable to ICaisseImport on every access. When nothing of that type is bound,
 * getters fall back to an empty string or TypeOrganismeEnum.Autre, while setters write straight
 * through and so need a bound object. The override region fetches a record by InstanceId, tests
 * whether a value set carries this object's key, and creates new records through
 * ImportPaieManager.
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
using AlteTra.Model.Dossier;

/// <summary> 
/// Descriptif de la classe CaisseImportBindingObject.
/// </summary>
[UbiDataBindingManagerType(typeof(CaisseImportBindingManager))]
[UbiDataBindingFactoryName("ICaisseImport")]
public sealed class CaisseImportBindingObject : DonneeImportBindingObject
{
	/// <summary> 
	/// Ctor
	/// </summary>
	/// <pdGenerated>Default constructor</pdGenerated>
	public CaisseImportBindingObject() : base()
	{
	}
	
	#region Méthodes et propriétés du Business (légère surcharge pour pouvoir accéder aux éléments de la méthodologie)

	/// <summary>
	/// Re-evaluated on every read and never cached, so it follows whatever Transactable currently
	/// holds. It is null when that is absent or not an ICaisseImport.
	/// </summary>
	AlteTra.Model.ImportPaie.ICaisseImport _caisseImport
	{
		get { return Transactable as AlteTra.Model.ImportPaie.ICaisseImport; }
	}

	public AlteTra.Model.ImportPaie.ICaisseImport CaisseImportInstance
	{
		get { return Transactable as AlteTra.Model.ImportPaie.ICaisseImport; }
	}

	public string IDCaisse 
	{
		get { return _caisseImport == null ? "" : _caisseImport.IDCaisse; }
		set { _caisseImport.IDCaisse = value; }
	}

	public TypeOrganismeEnum TypeOrganisme 
	{
		// With no bound object, TypeOrganismeLocalizedLabel below is computed for Autre, the
		// fallback here.
		get { return _caisseImport == null ? TypeOrganismeEnum.Autre : _caisseImport.TypeOrganisme; }
		set { _caisseImport.TypeOrganisme = value; }
	}

	public string TypeOrganismeLocalizedLabel
	{
		get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeOrganisme); }
	}

	public string RaisonSociale 
	{
		get { return _caisseImport == null ? "" : _caisseImport.RaisonSociale; }
		set { _caisseImport.RaisonSociale = value; }
	}

	public string SIREN 
	{
		get { return _caisseImport == null ? "" : _caisseImport.SIREN; }
		set { _caisseImport.SIREN = value; }
	}

	public string NIC 
	{
		get { return _caisseImport == null ? "" : _caisseImport.NIC; }
		set { _caisseImport.NIC = value; }
	}
	#endregion
	
	#region implamentation UbiDataBindingObject
	
	public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
			return null;
		Guid idCaisseImport = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetCaisseImport(idCaisseImport);
	}

	public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
	{
		// The && stops before the cast when the key is absent, so an empty dictionary gives false,
		// and {InstanceId = this.InstanceId} gives true.
		return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
	}

	public override UbiTransactable CreateObject()
	{
		return PaieMainManager.ImportPaieManager.CreateCaisseImport();
	}
	
	#endregion	
}
