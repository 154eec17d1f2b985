using System;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

[UbiDataBindingFactoryName("IAttestationEmployeurImport")]
[UbiDataBindingManagerType(typeof(AttestationEmployeurImportBindingManager))]
public sealed class AttestationEmployeurImportBindingObject : DonneeImportBindingObject
{
	public AttestationEmployeurImportBindingObject()
	{
	}

	/// <summary>
	/// Returns null when the business object is not an IAttestationEmployeurImport, which the
	/// getters below rely on.
	/// </summary>
	private IAttestationEmployeurImport _attestationEmployeurImport
	{
		get { return Transactable as IAttestationEmployeurImport; }
	}

	public IAttestationEmployeurImport AttestationEmployeurImportInstance
	{
		get
		{
			return Transactable as IAttestationEmployeurImport;
		}
	}

	public string CodeSalarie
	{
		// Getters return an empty string or null when no business object is set, but setters
		// dereference it directly, so binding must attach the object before any value is written.
		get { return _attestationEmployeurImport == null ? "" : _attestationEmployeurImport.CodeSalarie; }
		set { _attestationEmployeurImport.CodeSalarie = value; }
	}

	public DateTime? DateSortie
	{
		// Dates are converted between UbiDate and nullable DateTime so controls can show an empty
		// date.
		get { return _attestationEmployeurImport == null ? null : UbiDate.ToNullableDateTime(_attestationEmployeurImport.DateSortie); }
		set { _attestationEmployeurImport.DateSortie = UbiDate.FromNullableDateTime(value); }
	}

	public DateTime? DateDebut
	{
		get { return _attestationEmployeurImport == null ? null : UbiDate.ToNullableDateTime(_attestationEmployeurImport.DateDebut); }
		set { _attestationEmployeurImport.DateDebut = UbiDate.FromNullableDateTime(value); }
	}

	/// <summary>
	/// Permet de chercher un objet pour un ensemble de valeur.
	/// </summary>
	/// <param name="keys">Les cet et valeurs</param>
	/// <returns></returns>
	public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
	{
		// Only the InstanceId key identifies a record; without it no lookup is made and null is
		// returned.
		if (!keys.Contains("InstanceId")) return null;


		// The value must be a boxed Guid, otherwise the cast throws InvalidCastException.
		Guid key = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetAttestationEmployeurImport(key);
	}

	/// <summary>
	/// Permet de vérifier si l'objet contricuteur contient les clefs dans l'ensemble de valeur.
	/// </summary>
	/// <param name="values">Dictionnaire de valeurs.</param>
	/// <returns></returns>
	public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
	{
		// Short-circuit order matters: the cast runs only when the key is present, so a missing
		// key returns false instead of throwing.
		return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
	}

	/// <summary>
	/// Permet de créer une instance d'objet par défaut.
	/// </summary>
	/// <returns></returns>
	public override UbiTransactable CreateObject()
	{
		// New records are created through the import manager, not constructed here.
		return PaieMainManager.ImportPaieManager.CreateAttestationEmployeurImport();
	}
}

/// <summary>
/// Gestionnaire proxy pour les AttestationEmployeurImport.
/// </summary>
public class AttestationEmployeurImportBindingManager : DonneeImportBindingManager
{
	public AttestationEmployeurImportBindingManager()
	{
	}

	/// <summary>
	/// Retourne la liste de tous les AttestationEmployeurImport, sans filtre.
	/// </summary>
	/// <returns>UbiCollection&lt;AttestationEmployeurImport&gt; de tous les IAttestationEmployeurImport métier</returns>
	public override Valdera.Kernel.Collections.UbiCollection AllObjects()
	{
		return PaieMainManager.ImportPaieManager.GetAllAttestationEmployeurImports();
	}

	/// <param name="transactable">Le type métier.</param>
	/// <returns>Une nouvelle instance métier</returns>
	public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// Each business object gets its own wrapper, which must be attached before return so its
		// properties do not see a null object.
		UbiDataBindingObject newDataBindingObject = new AttestationEmployeurImportBindingObject();
		newDataBindingObject.SetBusinessObject(transactable);
		return newDataBindingObject;
	}

	public override Type DataBindingObjectType
	{
		get { return typeof(AttestationEmployeurImportBindingObject); }
	}

	/// <summary>
	/// Retourne une collection UbiCollection de l'objet métier selon des parametres filtrant et/ou de
	/// de tri.
	/// </summary>
	/// <param name="suchThat">Chaîne de forme SQL qui filtre les résultats.</param>
	/// <param name="sortExpression">Chaîne qui trie les résultats.</param>
	/// <returns>UbiCollection</returns>
	public override Valdera.Kernel.Collections.UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// The empty string fills the middle argument of the manager query; filter and sort are
		// passed through unchanged.
		return PaieMainManager.ImportPaieManager.GetAttestationEmployeurImports(suchThat, string.Empty, sortExpression);
	}

	/// <summary>
	/// Charge l'objet métier depuis une version sérialisée de la clef de l'objet sous forme
	/// de propriété anonyme (réflexion)
	/// </summary>
	/// <param name="keys">Valeurs des clés de l'objet.</param>
	/// <returns></returns>
	public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
	{
		// Same lookup rule as the binding object: InstanceId is required and must hold a Guid.
		if (!keys.Contains("InstanceId")) return null;


		var key = (Guid) keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetAttestationEmployeurImport(key);
	}

	/// <summary>
	/// Permet de contourner le comportement par défaut de ODS de ne pas bien trouver un methode
	/// selon le nombre de paramètres.
	/// </summary>
	/// <returns>List du DataBindingObject</returns>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<AttestationEmployeurImportBindingObject> SelectObjects()
	{
		// Base results are typed as the import base class; every item is cast, so a foreign item
		// throws InvalidCastException.
		return base.SelectObjects().ConvertAll(delegate(DonneeImportBindingObject item)
		{
			return (AttestationEmployeurImportBindingObject) item;
		});
	}

	/// <returns>Un wrapper pour la valeur de retour de base.Select.</returns>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public new AttestationEmployeurImportBindingObject Select(System.Collections.IDictionary keys)
	{
		return (AttestationEmployeurImportBindingObject)base.Select(keys);
	}

	/// <summary>
	/// Filtered selection returns typed wrappers, the same way as the unfiltered list.
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<AttestationEmployeurImportBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
	{
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll(delegate(DonneeImportBindingObject item) { return (AttestationEmployeurImportBindingObject)item; });
	}
}
