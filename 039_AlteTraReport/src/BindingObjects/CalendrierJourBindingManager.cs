/*
 * Gives the data-binding layer typed access to calendar days. It wraps each day business object in
 * a CalendrierJourBindingObject, fetches one day by its "InstanceId" Guid through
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
	public class CalendrierJourBindingManager : PaieDataBindingManager
	{
		public CalendrierJourBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject obj = new CalendrierJourBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof (CalendrierJourBindingObject); }
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			// A missing key returns null. A value that is not a Guid throws InvalidCastException
			// at this cast.
			Guid pk = (Guid) keys["InstanceId"];
			return PaieMainManager.PlanningsManager.GetCalendrierJourByPK(pk);
		}

		#region DataObject methods

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<CalendrierJourBindingObject> SelectObjects()
        {
            // Each item is cast back to CalendrierJourBindingObject in the base method's order; an
            // item of another type would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<CalendrierJourBindingObject>(item => (CalendrierJourBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public CalendrierJourBindingObject Select(System.Collections.IDictionary keys)
        {
            return (CalendrierJourBindingObject) base.Select(keys);
        }

		#endregion
	}
}
