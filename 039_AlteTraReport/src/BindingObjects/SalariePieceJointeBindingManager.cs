/*
 * Manager for SalariePieceJointeBindingObject. It derives from PaieDataBindingManager rather than
 * the historique manager. It wraps business objects in new binding objects and fetches one record
 * by InstanceId through PaieMainManager.SalariesManager. It also returns the base select results
 * typed as the concrete binding object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Description r√©sum√©e de SalariePieceJointeBindingManager.
	/// </summary>
	public class SalariePieceJointeBindingManager : AlteTra.Report.BindingObjects.PaieDataBindingManager
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalariePieceJointeBindingManager() : base()
		{
		}
#region SalariePieceJointeBindingManager overrides
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject obj = new SalariePieceJointeBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalariePieceJointeBindingObject);
			}
		}
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// With no InstanceId key the result is null; otherwise the value must unbox to Guid
			// before GetSalariePieceJointeByPK is called.
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalariePieceJointeByPK(instanceId);
		}
		#endregion
#region SalariePieceJointeBindingManager members
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalariePieceJointeBindingObject> SelectObjects()
		{
			// The base list here is typed as UbiDataBindingObject, so each item is cast to
			// SalariePieceJointeBindingObject, with order and count kept; a foreign item throws.
			return base.SelectObjects().ConvertAll<SalariePieceJointeBindingObject>(delegate(Valdera.Kernel.DataBinding.UbiDataBindingObject item) { return (SalariePieceJointeBindingObject) item; });
		}
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalariePieceJointeBindingObject Select(IDictionary keys)
		{
			return (SalariePieceJointeBindingObject) base.Select(keys);
		}
#endregion
	}
}
