/*
 * Gives the data-binding layer typed access to calendars. It wraps each calendar business object
 * in a CalendrierBindingObject, fetches one calendar by its "InstanceId" Guid through
 * PaieMainManager.PlanningsManager, and offers typed select methods that cast what the base
 * class's generic selects return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Plannings;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	public class CalendrierBindingManager : PaieDataBindingManager
	{
		public CalendrierBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject obj = new CalendrierBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof (CalendrierBindingObject); }
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			// A missing key returns null rather than throwing. A key whose value is not a Guid
			// throws InvalidCastException at this unboxing cast.
			Guid pk = (Guid) keys["InstanceId"];
			return PaieMainManager.PlanningsManager.GetCalendrierByPK(pk);
		}

		#region DataObject methods

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<CalendrierBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll<CalendrierBindingObject>(item => (CalendrierBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public CalendrierBindingObject Select(System.Collections.IDictionary keys)
        {
            return (CalendrierBindingObject) base.Select(keys);
        }

		#endregion
	}
}
