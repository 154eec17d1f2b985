/*
 * Manager half of the SalarieAdresseHistorique binding pair. It wraps business objects in
 * SalarieAdresseHistoriqueBindingObject instances and resolves a single record from an InstanceId
 * key through PaieMainManager.SalariesManager. It also narrows the results of the base
 * HistoriqueBindingManager to the concrete type for the typed select methods marked with
 * DataObjectMethod.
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
	/// Description r√©sum√©e de SalarieAdresseHistoriqueBindingManager.
	/// </summary>
	public class SalarieAdresseHistoriqueBindingManager : AlteTra.Report.BindingObjects.HistoriqueBindingManager
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalarieAdresseHistoriqueBindingManager() : base()
		{
		}
#region SalarieAdresseHistoriqueBindingManager overrides
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject obj = new SalarieAdresseHistoriqueBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalarieAdresseHistoriqueBindingObject);
			}
		}
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// A dictionary without InstanceId gives null instead of an exception; a present value
			// must be a boxed Guid or the cast below throws.
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalarieAdresseHistoriqueByPK(instanceId);
		}
		#endregion
#region SalarieAdresseHistoriqueBindingManager members
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalarieAdresseHistoriqueBindingObject> SelectObjects()
		{
			// ConvertAll keeps the count and order of the base list, and an element that is not a
			// SalarieAdresseHistoriqueBindingObject makes the cast throw InvalidCastException.
			return base.SelectObjects().ConvertAll<SalarieAdresseHistoriqueBindingObject>(delegate(AlteTra.Report.BindingObjects.HistoriqueBindingObject item) { return (SalarieAdresseHistoriqueBindingObject) item; });
		}
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalarieAdresseHistoriqueBindingObject Select(IDictionary keys)
		{
			return (SalarieAdresseHistoriqueBindingObject) base.Select(keys);
		}
#endregion
	}
}
