/*
 * Gives the data-binding layer typed access to planning events. It wraps each event business
 * object in an EvenementBindingObject, fetches one event by its "InstanceId" Guid through
 * PaieMainManager.PlanningsManager, and offers typed Select and SelectObjects that cast what the
 * base class's generic selects return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Plannings;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	public class EvenementBindingManager : PaieDataBindingManager
	{
		public EvenementBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject obj = new EvenementBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof (EvenementBindingObject); }
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			// A missing key returns null. A non-Guid value throws InvalidCastException at this
			// cast.
			Guid pk = (Guid) keys["InstanceId"];
			return PaieMainManager.PlanningsManager.GetEvenementByPK(pk);
		}

		#region DataObject methods

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<EvenementBindingObject> SelectObjects()
        {
            // Both methods carry DataObjectMethod(Select, true), which marks each one as a default
            // select for data source designers. Each result item is cast, so an item of another
            // type would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<EvenementBindingObject>(item => (EvenementBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public EvenementBindingObject Select(System.Collections.IDictionary keys)
        {
            return (EvenementBindingObject) base.Select(keys);
        }

		#endregion
	}
}
