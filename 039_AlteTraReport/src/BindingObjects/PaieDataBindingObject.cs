/*
 * Shared base for report binding wrappers on payroll objects. It reads dates, origin and the Guid
 * id from the attached object, builds the one-entry key from that id, and resolves the main
 * manager that subclasses use to load and create records. Until an object is attached, getters
 * return defaults. SelectObject here only throws, so subclasses override it.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Base for the report binding objects. Its key is the single "InstanceId" Guid, and its main
	/// manager is the one of the payroll object attached, else the program's current company.
	/// </summary>
	[UbiDataBindingManagerType(typeof(PaieDataBindingManager))]
	public abstract class PaieDataBindingObject : UbiDataBindingObject, INotifyPropertyChanged
	{
		protected PaieDataBindingObject() {}

		#region Propriétés
		public override UbiMainManager MainManager {
			// The cast applies only to the attached object's manager. When nothing is attached, or
			// that manager is null, the MainManagerCourant delegate is invoked instead; if that
			// delegate is unset the result is null.
			get { return (UbiMainManager)_paie?.MainManager ?? PaieDataBindingManager.MainManagerCourant?.Invoke(); }
		}

		private IPaieTransactable _paie {
			// Null both when nothing is attached and when the attached object does not implement
			// IPaieTransactable; every getter tests it first, the setters do not.
			get { return Transactable as IPaieTransactable; }
		}

		public DateTime? DateCreation {
			get { return _paie == null ? null : UbiDate.ToNullableDateTime(_paie.DateCreation); }
			set { _paie.DateCreation = UbiDate.FromNullableDateTime(value); }
		}

		public DateTime? DateModification {
			get { return _paie == null ? null : UbiDate.ToNullableDateTime(_paie.DateModification); }
			set { _paie.DateModification = UbiDate.FromNullableDateTime(value); }
		}

		public OrigineObjet Origine {
			get { return _paie == null ? default(OrigineObjet) : _paie.Origine; }
		}

		/// <summary>
		/// Guid.Empty while nothing is attached. This Guid is the only key field.
		/// </summary>
		public Guid InstanceId {
			get { return _paie == null ? Guid.Empty : _paie.InstanceId; }
		}

		[Browsable(false)]
		public override UbiBaseWorld World {
			get { return PaieModel.Instance; }
		}

		[Browsable(false)]
		public IPaieMainManager PaieMainManager {
			// A hard cast rather than 'as': a main manager of another type throws
			// InvalidCastException here, while a null one passes through as null.
			get { return (IPaieMainManager)MainManager; }
		}
		#endregion

		#region Méthodes
		[Browsable(false)]
		public override IOrderedDictionary PrimaryKey {
			get {
				// A fresh dictionary is built on every read, so callers may change it; its single
				// key name must stay the same as the one that SelectObject and
				// IsPrimaryKeyInValues look up.
				OrderedDictionary primaryKey = new OrderedDictionary();
				primaryKey.Add("InstanceId", InstanceId);
				return primaryKey;
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys) {
			throw new UbiException("Invalid call to PaieDataBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}

		public override bool IsPrimaryKeyInValues(IDictionary values) {
			return (values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == InstanceId);
		}
		#endregion

		#region event
		public event PropertyChangedEventHandler PropertyChanged;

		public void NotifyProperty(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
