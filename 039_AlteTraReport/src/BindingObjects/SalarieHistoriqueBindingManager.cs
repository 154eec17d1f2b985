/*
 * Manager half of the SalarieHistorique binding pair. It wraps business objects in
 * SalarieHistoriqueBindingObject instances and looks one record up by InstanceId through
 * PaieMainManager.SalariesManager. It exposes the base HistoriqueBindingManager results typed as
 * the concrete binding object.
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
	/// Description r√©sum√©e de SalarieHistoriqueBindingManager.
	/// </summary>
	public class SalarieHistoriqueBindingManager : AlteTra.Report.BindingObjects.HistoriqueBindingManager
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalarieHistoriqueBindingManager() : base()
		{
		}
#region SalarieHistoriqueBindingManager overrides
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject obj = new SalarieHistoriqueBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalarieHistoriqueBindingObject);
			}
		}
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// A missing InstanceId entry returns null; a value that is not a boxed Guid throws on
			// the cast before any lookup happens.
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalarieHistoriqueByPK(instanceId);
		}
		#endregion
#region SalarieHistoriqueBindingManager members
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalarieHistoriqueBindingObject> SelectObjects()
		{
			// Each base item is cast to SalarieHistoriqueBindingObject, keeping order and count;
			// an item of another type throws InvalidCastException.
			return base.SelectObjects().ConvertAll<SalarieHistoriqueBindingObject>(delegate(AlteTra.Report.BindingObjects.HistoriqueBindingObject item) { return (SalarieHistoriqueBindingObject) item; });
		}
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalarieHistoriqueBindingObject Select(IDictionary keys)
		{
			return (SalarieHistoriqueBindingObject) base.Select(keys);
		}
#endregion
	}
}
