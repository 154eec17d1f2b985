/*
 * Binding manager for SalariePosteProfil records, built on the profile binding manager. It wraps
 * business objects in SalariePosteProfilBindingObject instances and fetches a record by InstanceId
 * through PaieMainManager.SalariesManager. It also casts the base selection results to the typed
 * binding object for data source controls.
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

public class SalariePosteProfilBindingManager : ProfilBindingManager
{
	#region Constructors
	public SalariePosteProfilBindingManager() {}

	#endregion

	#region Methods

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		SalariePosteProfilBindingObject bindObj = new SalariePosteProfilBindingObject();
		bindObj.SetBusinessObject(transactable);
		return bindObj;
	}

	public override Type DataBindingObjectType {
		get { return typeof(SalariePosteProfilBindingObject); }
	}

	public override UbiTransactable SelectObject(IDictionary keys) {
		// Keys without "InstanceId" return null; a present value must be a Guid, or the unboxing
		// cast throws.
		if (!keys.Contains("InstanceId")) 
		{
			return null;
		}

		Guid instanceId = (Guid)keys["InstanceId"];

		return PaieMainManager.SalariesManager.GetSalariePosteProfilByPK(instanceId);
	}

	#region Declared methods
	[DataObjAttrib(DataObjAttribType.Select, true)]
	public List<SalariePosteProfilBindingObject> SelectObjects() {
		// Default Select method for designers; each base item must be a
		// SalariePosteProfilBindingObject, or the cast throws.
		return base.SelectObjects().ConvertAll(delegate(ProfilBindingObject item) { return (SalariePosteProfilBindingObject)item; });
	}

	[DataObjAttrib(DataObjAttribType.Select, true)]
	public SalariePosteProfilBindingObject Select(IDictionary keys) {
		return (SalariePosteProfilBindingObject)base.Select(keys);
	}
	#endregion

	#endregion
}
