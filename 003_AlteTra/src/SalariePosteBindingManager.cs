/*
 * Binding manager for the SalariePoste business object. It wraps business objects in
 * SalariePosteBindingObject instances and looks one up by its InstanceId through
 * PaieMainManager.SalariesManager. It also narrows the base selection results to the SalariePoste
 * binding type for data source controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Parametrage;
using AlteTra.Model.ProcessusPaie;
using AlteTra.Model.Salaries;
using DataObjAttrib = global::System.ComponentModel.DataObjectMethodAttribute;
using DataObjAttribType = global::System.ComponentModel.DataObjectMethodType;

public class SalariePosteBindingManager : PaieDataBindingManager
{
	#region Constructors
	public SalariePosteBindingManager() {}

	#endregion

	#region Methods
	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		SalariePosteBindingObject bindObj = new SalariePosteBindingObject();
		// Each call yields a new wrapper bound to the given business object.
		bindObj.SetBusinessObject(transactable);
		return bindObj;
	}

	public override Type DataBindingObjectType {
		get { return typeof(SalariePosteBindingObject); }
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Without an "InstanceId" entry there is nothing to look up, so null is returned and the
		// SalariesManager is never called.
		if (!keys.Contains("InstanceId")) 
		{
			return null;
		}

		Guid instanceId = (Guid)keys["InstanceId"];

		return PaieMainManager.SalariesManager.GetSalariePosteByPK(instanceId);
	}

	#region Declared methods
	/// <summary>
	/// Marked as the default Select method for data source designers; each base result is cast to
	/// the SalariePoste binding type.
	/// </summary>
	[DataObjAttrib(DataObjAttribType.Select, true)]
	public List<SalariePosteBindingObject> SelectObjects()
	{
		return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
		{
			return (SalariePosteBindingObject)item;
		});
	}

	[DataObjAttrib(DataObjAttribType.Select, true)]
	public SalariePosteBindingObject Select(IDictionary keys)
	{
		return (SalariePosteBindingObject)base.Select(keys);
	}
	#endregion

	#endregion
}
