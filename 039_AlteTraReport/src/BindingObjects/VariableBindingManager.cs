/*
 * Supplies the data-binding layer with variable binding objects, in the same way as the tranche
 * manager but on top of CalculBindingManager. NewBindingObject wraps a model object in a
 * VariableBindingObject, and SelectObject loads one by InstanceId through GetVariableByPK. The
 * typed Select methods hide the inherited ones and downcast their results for data sources bound
 * through DataObjectMethod.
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
	public class VariableBindingManager : CalculBindingManager
    {
		 public static string KeyIdVariable = "IdVariable";

		public VariableBindingManager()
			: base()
        {
        }

		
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			var bo = new VariableBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(VariableBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
        {
			// A missing InstanceId gives null. A value that is not a boxed Guid makes the cast
			// throw.
			if (!keys.Contains("InstanceId")) return null;
			var instanceId = (Guid)keys["InstanceId"];

            return PaieMainManager.PlanPaieManager.GetVariableByPK(instanceId);
        }


		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<VariableBindingObject> SelectObjects() 
		{
			// The new modifier hides the inherited SelectObjects with a typed version. Each item
			// is cast, so any item that is not a VariableBindingObject throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (VariableBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new VariableBindingObject Select(IDictionary keys)
		{
			return (VariableBindingObject)base.Select(keys);
		}
	}
}
