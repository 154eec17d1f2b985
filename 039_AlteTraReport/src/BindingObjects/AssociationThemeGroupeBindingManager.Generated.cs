/*
 * Serves as the data-source manager for AssociationThemeGroupeBindingObject. It wraps a
 * transactable in a new binding object, loads one entity by its "InstanceId" key through
 * PaieMainManager.PlanPaieManager, and gives typed Select methods that cast what the base class
 * returns.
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
	
public class AssociationThemeGroupeBindingManager : PaieDataBindingManager 
{
	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		UbiDataBindingObject dataBindingObject = new AssociationThemeGroupeBindingObject();
		dataBindingObject.SetBusinessObject(transactable);
		return dataBindingObject;
	}

	public override Type DataBindingObjectType
	{
		get
		{
			return typeof(AssociationThemeGroupeBindingObject);
		}
	}

	/// <summary>
	/// Returns null when the "InstanceId" key is missing. If the key is present but its value is
	/// not a Guid, the cast below throws.
	/// </summary>
	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
		{
			return null;
		}
		var instanceId = (Guid)keys["InstanceId"];
		return PaieMainManager.PlanPaieManager.GetAssociationThemeGroupeByPK(instanceId);
	}
	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public List<AssociationThemeGroupeBindingObject> SelectObjects()
	{
		// Each item is cast to the concrete type. An item of any other binding type would raise
		// InvalidCastException.
		return base.SelectObjects().ConvertAll<AssociationThemeGroupeBindingObject>(item => (AssociationThemeGroupeBindingObject)item);
	}
	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new AssociationThemeGroupeBindingObject Select(IDictionary keys)
	{
		return (AssociationThemeGroupeBindingObject)base.Select(keys);
	}
}
}
