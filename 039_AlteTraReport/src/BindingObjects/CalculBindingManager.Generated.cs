/*
 * Serves as the data-source manager for the abstract CalculBindingObject family. Because that type
 * cannot be instantiated, empty and wrapping requests are routed to CalculBindingObject's static
 * factories, which pick a concrete subclass. Single rows are loaded by "InstanceId" through
 * GetCalculByPK.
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
	
public class CalculBindingManager : PaieDataBindingManager 
{
	/// <summary>
	/// The UbiClass decides which subclass is returned. An unsupported class throws UbiException
	/// inside the factory.
	/// </summary>
	public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
	{
		return CalculBindingObject.NewConcreteCalculBindingObject(cls);
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// The transactable must be an ICalcul, or this cast throws. The factory only picks the
		// subclass, so the business object is attached here afterwards.
		UbiDataBindingObject dataBindingObject = CalculBindingObject.NewConcreteBindingObject((AlteTra.Model.PlanPaie.ICalcul)transactable);
		dataBindingObject.SetBusinessObject(transactable);
		return dataBindingObject;
	}

	public override Type DataBindingObjectType
	{
		get
		{
			return typeof(CalculBindingObject);
		}
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
		{
			return null;
		}
		var instanceId = (Guid)keys["InstanceId"];
		return PaieMainManager.PlanPaieManager.GetCalculByPK(instanceId);
	}
	[DataObjectMethod(DataObjectMethodType.Select)]
	public List<CalculBindingObject> SelectObjects()
	{
		return base.SelectObjects().ConvertAll<CalculBindingObject>(item => (CalculBindingObject)item);
	}
	[DataObjectMethod(DataObjectMethodType.Select)]
	public new CalculBindingObject Select(IDictionary keys)
	{
		return (CalculBindingObject)base.Select(keys);
	}
}
}
