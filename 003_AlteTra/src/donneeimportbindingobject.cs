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
using AlteTra.DeclarationsSociales;
using AlteTra.Desktop;
using AlteTra.Desktop.Forms.Dossier.Pages;
using AlteTra.Desktop.Forms.Import.SalarieImport;
using AlteTra.Gui.Donnees;
using AlteTra.Report.BindingObjects;

/// <summary>
/// Base BindingObject for AlteTra.Model.ImportPaie.IDonneeImport
/// To extend this class please use library 'DonneeImportBindingObject'
/// </summary>
[UbiDataBindingManagerType(typeof(DonneeImportBindingManager)), UbiDataBindingFactoryName("IDonneeImport")]
public abstract class DonneeImportBindingObject : PaieDataBindingObject
{
	protected DonneeImportBindingObject() { }

	/// <summary>
	/// Null whenever the bound transactable is missing or of another type; every getter below
	/// checks it, while setters assume it is set.
	/// </summary>
	private IDonneeImport _donneeImport
	{
		get { return this.Transactable as IDonneeImport; }
	}

	/// <summary>
	/// To access to IDonneeImportInstance propertie, use DonneeImportInstance.
	/// </summary>
	public IDonneeImport DonneeImportInstance
	{
		get { return this.Transactable as IDonneeImport; }
	}

	/// <summary>
	/// Donnee importee
	/// </summary>
	public Guid IdImport
	{
		// Getters return a neutral default when nothing is bound so data binding can read an empty
		// object without failing.
		get { if (_donneeImport == null) return Guid.Empty;  return _donneeImport.IdImport; }
		// Setters dereference the transactable without a check, so writing before
		// SetBusinessObject throws a NullReferenceException.
		set { _donneeImport.IdImport = value; }
	}

	/// <summary>
	/// Donnee importee
	/// </summary>
	public Boolean Importe
	{
		get { if (_donneeImport == null) return false;  return _donneeImport.Importe; }
		set { _donneeImport.Importe = value; }
	}

	/// <summary>
	/// Donnee importee
	/// </summary>
	public ActionImportEnum Action
	{
		// An unbound object reports Erreur, not a neutral action, so an empty row reads as an
		// error state.
		get { if (_donneeImport == null) return ActionImportEnum.Inconnue;  return _donneeImport.Action; }
		set { _donneeImport.Action = value; }
	}


	// <summary>
	/// Action (accessor for the localized label)
	/// </summary>
	public string ActionLocalizedLabel
	{
		// Reads through Action, so an unbound object shows the label of Erreur.
		get { return UbiCSharpEnum.Domain.GetEnumLabel(this.Action); }
	}

	/// <summary>
	/// Donnee importee
	/// </summary>
	public Int64 Ordre
	{
		get { if (_donneeImport == null) return 0;  return _donneeImport.Ordre; }
		set { _donneeImport.Ordre = value; }
	}

	/// <summary>
	/// Object new method
	/// </summary>
	private ImportBindingObject _newImport()
	{
		// Factory handed to the link property, letting the binding layer create a linked Import
		// when the link is empty.
		ImportBindingObject theBindingObject = new ImportBindingObject();
		theBindingObject.SetBusinessObject(theBindingObject.CreateObject());
		return theBindingObject;
	}

	/// <summary>
	/// Import
	/// </summary>
	public UbiDataBindingLinkProperty<ImportBindingObject> Import
	{
		get
		{
			// A fresh link property is built on every read, so changes made to a previous instance
			// are not kept here.
			UbiDataBindingLinkProperty<ImportBindingObject> dbl = new UbiDataBindingLinkProperty<ImportBindingObject>(_newImport);
			// With no Import the link stays empty rather than holding an unbound binding object.
			if (_donneeImport != null && _donneeImport.Import != null)
			{
				ImportBindingObject bo = new ImportBindingObject();
				bo.SetBusinessObject(_donneeImport.Import);
				dbl.Add(bo);
			}
			return dbl;
		}
	}

	/// <summary>
	/// Selects an object in the database, according to given keys
	/// Important : override method to have a valid object in the context.
	/// </summary>
	/// <param name="keys"></param>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// This base type has no lookup by key, so selecting through it always throws.
		throw new UbiException("Invalid call to DonneeImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}

	/// <summary>
	/// Returns true if the key referenced in 'values' is equal to the primary keys of this object
	/// </summary>
	/// <param name="values">a Dictionary of keys</param>
	/// <returns>return true is the key referenced in 'values' is equal to the primary keys of this object</returns>
	public override Boolean IsPrimaryKeyInValues(IDictionary values)
	{
		// Only the InstanceId key counts; a missing key gives false, but a non-Guid value under
		// that key throws an InvalidCastException.
		return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
	}


	/// <summary>
	/// Creates a BindingObject from a transactable object containing the given object DonneeImport.
	/// </summary>
	/// <returns> this new concrete BindingObject can be {EtablissementImportBindingObject}</returns>
	public static DonneeImportBindingObject NewConcreteBindingObject(IDonneeImport donneeImport)
	{
		// The instance is returned without its business object; the caller must call
		// SetBusinessObject. Order matters when a type implements several interfaces, because the
		// first match wins.
		if (donneeImport is IEtablissementImport)
			return new EtablissementImportBindingObject();
		if (donneeImport is ISalarieImport)
			return new SalarieImportBindingObject();
		if (donneeImport is IBulletinImport)
			return new BulletinImportBindingObject();
		// Address, history and contract types go to their own factories, which pick the concrete
		// subtype.
		if (donneeImport is IAdresseImport)
			return AdresseImportBindingObject.NewConcreteBindingObject((IAdresseImport)donneeImport);

		if (donneeImport is IBulletinRubriqueImport)
			return new BulletinRubriqueImportBindingObject();
		if (donneeImport is IDSIJImport)
			return new DSIJImportBindingObject();
		if (donneeImport is IBulletinDonneeExterneImport)
			return new BulletinDonneeExterneImportBindingObject();
		if (donneeImport is ISalarieDonneeExterneImport)
			return new SalarieDonneeExterneImportBindingObject();
		if (donneeImport is IEtablissementDonneeExterneImport)
			return new EtablissementDonneeExterneImportBindingObject();
		if (donneeImport is IHistoriqueImport)
			return HistoriqueImportBindingObject.NewConcreteBindingObject((IHistoriqueImport)donneeImport);

		if (donneeImport is ISalarieAbsenceImport)
			return new SalarieAbsenceImportBindingObject();
		if (donneeImport is ICaisseImport)
			return new CaisseImportBindingObject();
		if (donneeImport is IContratImport)
			return ContratImportBindingObject.NewConcreteBindingObject((IContratImport)donneeImport);

		if (donneeImport is IAttestationEmployeurImport)
			return new AttestationEmployeurImportBindingObject();
		if (donneeImport is ILieuTravailImport)
			return new LieuTravailImportBindingObject();
		if (donneeImport is IParametrageCalculImport)
			return new ParametrageCalculImportBindingObject();
		if (donneeImport is IParametrageCalculRubriqueImport)
			return new ParametrageCalculRubriqueImportBindingObject();
		if (donneeImport is IEmetteurDADSU)
			return new EmetteurDADSUBindingObject();
		if (donneeImport is IParametrageCalculVariableImport)
			return new ParametrageCalculVariableImportBindingObject();
		if (donneeImport is IBulletinVariableImport)
			return new BulletinVariableImportBindingObject();
		if (donneeImport is IRubriqueImport)
			return new RubriqueImportBindingObject();
		if (donneeImport is IVariableImport)
			return new VariableImportBindingObject();
		if (donneeImport is IDADSUImport)
			return new DADSUImportBindingObject();

		// Any type not listed, null included, ends here, so each new import interface needs a
		// branch above.
		throw new UbiException("Invalid type : '" + donneeImport + "', could not create a binding object.");
	}
}
