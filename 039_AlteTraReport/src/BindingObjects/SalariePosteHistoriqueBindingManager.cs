/*
 * Manager half of the SalariePosteHistorique binding pair. It wraps business objects in
 * SalariePosteHistoriqueBindingObject instances and resolves a single record from an InstanceId
 * key through PaieMainManager.SalariesManager. It narrows the base HistoriqueBindingManager's
 * select results to the concrete type.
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
	/// Description r√©sum√©e de SalariePosteHistoriqueBindingManager.
	/// </summary>
	public class SalariePosteHistoriqueBindingManager : AlteTra.Report.BindingObjects.HistoriqueBindingManager
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalariePosteHistoriqueBindingManager() : base()
		{
		}
#region SalariePosteHistoriqueBindingManager overrides
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject obj = new SalariePosteHistoriqueBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalariePosteHistoriqueBindingObject);
			}
		}
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// A dictionary lacking InstanceId yields null; the value under the key must be a boxed
			// Guid or the cast throws.
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalariePosteHistoriqueByPK(instanceId);
		}
		#endregion
#region SalariePosteHistoriqueBindingManager members
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalariePosteHistoriqueBindingObject> SelectObjects()
		{
			// ConvertAll produces a new list of the same length and order, casting each item; one
			// of another type throws InvalidCastException.
			return base.SelectObjects().ConvertAll<SalariePosteHistoriqueBindingObject>(delegate(AlteTra.Report.BindingObjects.HistoriqueBindingObject item) { return (SalariePosteHistoriqueBindingObject) item; });
		}
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalariePosteHistoriqueBindingObject Select(IDictionary keys)
		{
			return (SalariePosteHistoriqueBindingObject) base.Select(keys);
		}
#endregion
	}
}
