/*
 * Abstract payroll binding object that adapts a payroll business object, the Transactable, for
 * data binding. GetPropertyDescriptor starts from the base field schema and refines it with the
 * business object's own rules for mandatory, editable, visible, postback and filtered enum fields.
 * Identity rests on InstanceId: PrimaryKey and IsPrimaryKeyInValues both use it under the key
 * "InstanceId". The main manager and the world come from the desktop's current payroll manager and
 * the payroll model singleton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DataServices;
using AlteTra.Model.Outils;
using AlteTra.Model.Parametrage;
using AlteTra.Model.ProcessusPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Statistiques;
using AlteTra.Desktop.Main;

[UbiDataBindingManagerType(typeof(PaieDataBindingManager))]
public abstract class PaieDataBindingObject : UbiDataBindingObject, INotifyPropertyChanged
{
	protected PaieDataBindingObject() {}

	#region Propriétés
	public override UbiMainManager MainManager {
		get { return PaieDesktopManager.CurrentPaieMainManager; }
	}

	public override UbiDataSourceFieldSchema GetPropertyDescriptor(string name)
	{		
		UbiDataSourceFieldSchema dsField = base.GetPropertyDescriptor(name);

		PaieObject paieTransactable = (PaieObject)Transactable;
		// A mandatory rule is only added when the base schema has none. A DB-mandatory field
		// becomes mandatory unless it is bool, numeric or an enum. For example, a DB-mandatory
		// text field is marked, while a DB-mandatory numeric field is marked only if
		// EstObligatoire agrees.
		if ((paieTransactable != null) && (dsField.MandatoryElement == null) )
		{
			string msg = PaieErrorMessageProvider.ChampObligatoire(((UbiClassInstance)this._paieTransactable).GetFactory(), name);
			if ((dsField.IsDBMandatory && dsField.DataType != typeof(bool) && !dsField.IsNumeric && !dsField.IsEnum && dsField.DataType != typeof(bool)) )
			{
				dsField.MandatoryElement = new UbiValidateElement(name, UbiValidateElement.ValidationTypeEnum.Mandatory, msg);
			}
			else if (paieTransactable.EstObligatoire(name))
			{
				dsField.MandatoryElement= new UbiValidateElement(name, UbiValidateElement.ValidationTypeEnum.Mandatory, msg);
			}
		}

		// Editability is recomputed from EstSaisissable on every call, unless the schema flags the
		// field as read-only in cache, in which case the cached value is kept.
		if ((paieTransactable != null) && !dsField.IsReadOnlyInCache)
		{
			dsField.IsReadOnly = !paieTransactable.EstSaisissable(name);
		}

		// Visibility can only be turned off here and postback only turned on, so a hidden field
		// never becomes visible and a postback field keeps it.
		if ((paieTransactable != null) && dsField.IsVisible && !paieTransactable.EstVisible(name))
		{
			dsField.IsVisible = false;
		}

		if ((paieTransactable != null) && !dsField.NeedAutoPostback && paieTransactable.EstDeclencheur(name))
		{
			dsField.NeedAutoPostback = true ;
		}

		// For a filtered enum, the list of choices is replaced by the business object's filtered
		// source.
		if ((paieTransactable != null) && dsField.IsEnum && paieTransactable.IsFiltered(name))
		{
			dsField.EnumDataSource = paieTransactable.FiltreEnum(name);
		}

		return dsField;
	}

	/// <summary>
	/// Direct cast: a transactable of another type throws, and a null transactable yields null.
	/// </summary>
	private IPaieTransactable _paieTransactable {
		get { return (IPaieTransactable)Transactable; }
	}

	public DateTime? DateCreation {
		// Reads are null-safe, but writing needs a bound transactable.
		get { return _paieTransactable == null ? null : UbiDate.ToNullableDateTime(_paieTransactable.DateCreation); }
		set { _paieTransactable.DateCreation = UbiDate.FromNullableDateTime(value); }
	}

	public DateTime? DateModification {
		get { return _paieTransactable == null ? null : UbiDate.ToNullableDateTime(_paieTransactable.DateModification); }
		set { _paieTransactable.DateModification = UbiDate.FromNullableDateTime(value); }
	}
	public OrigineObjet Origine {
		get { return _paie == null ? default(OrigineObjet) : _paie.Origine; }
	}

	/// <summary>
	/// Soft cast: unlike _paieTransactable, it yields null for a transactable of another type, so
	/// Origine and InstanceId fall back to their defaults.
	/// </summary>
	private IPaieTransactable _paie {
		get { return Transactable as IPaieTransactable; }
	}

	public Guid InstanceId {
		get { return _paie == null ? Guid.Empty : _paie.InstanceId; }
	}

	[Browsable(false)]
	public override UbiBaseWorld World {
		get { return PaieModel.Instance; }
	}

	[Browsable(false)]
	public IPaieMainManager PaieMainManager {
		get { return (IPaieMainManager)MainManager; }
	}
	#endregion

	#region Méthodes

	[Browsable(false)]
	public override IOrderedDictionary PrimaryKey {
		get {
			// A new dictionary holding only InstanceId is built on each read.
			System.Collections.Specialized.OrderedDictionary primaryKey = new System.Collections.Specialized.OrderedDictionary();
			primaryKey.Add("InstanceId", InstanceId);
			return primaryKey;
		}
	}

	public override UbiTransactable SelectObject(IDictionary keys) {
		throw new UbiException("Invalid call to PaieDataBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}

	public override bool IsPrimaryKeyInValues(IDictionary values) {
		// Returns false without casting when the key is absent; a present value must be a Guid, or
		// the unboxing cast throws.
		return (values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == InstanceId);
	}
	#endregion

	#region event
	public event PropertyChangedEventHandler PropertyChanged;

	public void NotifyProperty(string propertyName)
	{
		// Raises PropertyChanged for the named property only when there are subscribers.
		if (PropertyChanged != null)
			PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}
	#endregion
}
