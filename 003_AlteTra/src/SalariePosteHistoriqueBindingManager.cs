/*
 * Binding manager for SalariePosteHistorique records, built on the history binding manager. It
 * wraps business objects in SalariePosteHistoriqueBindingObject instances and fetches a record by
 * InstanceId through PaieMainManager.SalariesManager. It also casts the base selection results to
 * the typed binding object for data source controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;

using DataObjAttrib = global::System.ComponentModel.DataObjectMethodAttribute;
using DataObjAttribType = global::System.ComponentModel.DataObjectMethodType;

public class SalariePosteHistoriqueBindingManager : HistoriqueBindingManager
{
	#region Constructors
	public SalariePosteHistoriqueBindingManager() {}

	#endregion

	#region Methods

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		SalariePosteHistoriqueBindingObject bindObj = new SalariePosteHistoriqueBindingObject();
		bindObj.SetBusinessObject(transactable);
		return bindObj;
	}

	public override Type DataBindingObjectType {
		get { return typeof(SalariePosteHistoriqueBindingObject); }
	}

	public override UbiTransactable SelectObject(IDictionary keys) {
		// Keys without "InstanceId" return null; a present value must be a Guid, or the unboxing
		// cast throws.
		if (!keys.Contains("InstanceId")) 
		{
			return null;
		}

		Guid instanceId = (Guid)keys["InstanceId"];

		return PaieMainManager.SalariesManager.GetSalariePosteHistoriqueByPK(instanceId);
	}

	#region Declared methods
	/// <summary>
	/// Default Select method for designers; every base item must be a
	/// SalariePosteHistoriqueBindingObject, or the cast throws.
	/// </summary>
	[DataObjAttrib(DataObjAttribType.Select, true)]
	public List<SalariePosteHistoriqueBindingObject> SelectObjects() {
		return base.SelectObjects().ConvertAll(delegate(HistoriqueBindingObject item) { return (SalariePosteHistoriqueBindingObject)item; });
	}

	[DataObjAttrib(DataObjAttribType.Select, true)]
	public SalariePosteHistoriqueBindingObject Select(IDictionary keys) {
		return (SalariePosteHistoriqueBindingObject)base.Select(keys);
	}
	#endregion

	#endregion
}
