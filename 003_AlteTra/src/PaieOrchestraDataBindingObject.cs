/*
 * Abstract Orchestra binding object that follows the payroll one but without its field rules. It
 * exposes InstanceId from an IPaieOrchestraTransactable and uses it as the only primary key. Its
 * manager and world come from the desktop's current Orchestra manager and the Orchestra model
 * singleton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Desktop.Main;

[UbiDataBindingManagerType(typeof(PaieOrchestraDataBindingManager))]
public abstract class PaieOrchestraDataBindingObject : UbiDataBindingObject
{
	protected PaieOrchestraDataBindingObject() {}

	#region Propriétés
	public override UbiMainManager MainManager {
		get { return PaieDesktopManager.CurrentOrchestraMainManager; }
	}

	private IPaieOrchestraTransactable _orchestra {
		// Soft cast, so InstanceId reads Guid.Empty when nothing, or an object of another type, is
		// bound.
		get { return Transactable as IPaieOrchestraTransactable; }
	}

	public Guid InstanceId {
		get { return _orchestra == null ? Guid.Empty : _orchestra.InstanceId; }
	}

	[Browsable(false)]
	public override UbiBaseWorld World {
		get { return PaieOrchestraModel.Instance; }
	}

	[Browsable(false)]
	public IPaieOrchestraMainManager PaieOrchestraMainManager {
		get { return (IPaieOrchestraMainManager)MainManager; }
	}
	#endregion

	#region Méthodes

	[Browsable(false)]
	public override IOrderedDictionary PrimaryKey {
		get {
			System.Collections.Specialized.OrderedDictionary primaryKey = new System.Collections.Specialized.OrderedDictionary();
			primaryKey.Add("InstanceId", InstanceId);
			return primaryKey;
		}
	}

	public override UbiTransactable SelectObject(IDictionary keys) {
		// Key lookup is not available here: every call throws UbiException, whatever the keys.
		throw new UbiException("Invalid call to PaieOrchestraDataBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}

	public override bool IsPrimaryKeyInValues(IDictionary values) {
		// Needs a matching Guid under "InstanceId"; an absent key returns false before any cast.
		return (values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == InstanceId);
	}
	#endregion
}
