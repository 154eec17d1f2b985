/*
 * Serves as the data-source manager for CompteurBindingObject. It wraps transactables, loads a
 * counter by "InstanceId" through GetCompteurByPK, and gives typed Select methods over the base
 * results.
 */
namespace AlteTra.Report.BindingObjects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Collections;
	using System.Data;

	using Valdera.Kernel.Meta;
	using Valdera.Kernel.DataBinding;
	
public class CompteurBindingManager : PaieDataBindingManager 
{
	/// <summary>
	/// This is a public, non-readonly static field that holds the key name "IdCompteur". Any code
	/// can reassign it.
	/// </summary>
	public static string KeyIdCompteur = "IdCompteur";

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		UbiDataBindingObject dataBindingObject = new CompteurBindingObject();
		dataBindingObject.SetBusinessObject(transactable);
		return dataBindingObject;
	}

	public override Type DataBindingObjectType
	{
		get
		{
			return typeof(CompteurBindingObject);
		}
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
		{
			return null;
		}
		var instanceId = (Guid)keys["InstanceId"];
		return PaieMainManager.PlanPaieManager.GetCompteurByPK(instanceId);
	}
	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public List<CompteurBindingObject> SelectObjects()
	{
		return base.SelectObjects().ConvertAll<CompteurBindingObject>(item => (CompteurBindingObject)item);
	}
	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new CompteurBindingObject Select(IDictionary keys)
	{
		return (CompteurBindingObject)base.Select(keys);
	}
}
}
