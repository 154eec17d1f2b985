/*
 * Supplies the data-binding layer with tranche binding objects. NewBindingObject wraps a model
 * object in a TrancheBindingObject, and SelectObject loads one by its InstanceId through
 * PaieMainManager.PlanPaieManager. The two typed Select methods downcast what the base selection
 * returns, so data sources bound through the DataObjectMethod attributes get TrancheBindingObject
 * values directly.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Principal;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;


namespace AlteTra.Report.BindingObjects
{
	public class TrancheBindingManager : PaieDataBindingManager
    {
		 public static string KeyIdTranche = "IdTranche";

		public TrancheBindingManager()
			: base()
        {
        }

		
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			var bo = new TrancheBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(TrancheBindingObject); }
		}

		/// <summary>
		/// Returns null when the dictionary has no InstanceId entry. When the entry is present, its
		/// value must be a boxed Guid, because the unboxing cast throws on null or on any other
		/// type.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
        {
			if (!keys.Contains("InstanceId")) return null;
			var instanceId = (Guid)keys["InstanceId"];

            return PaieMainManager.PlanPaieManager.GetTrancheByPK(instanceId);
        }


		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<TrancheBindingObject> SelectObjects() 
		{
			// ConvertAll builds a new list by casting each base item. An item that is not a
			// TrancheBindingObject makes the cast throw InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (TrancheBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public TrancheBindingObject Select(IDictionary keys)
		{
			return (TrancheBindingObject)base.Select(keys);
		}
	}
}
