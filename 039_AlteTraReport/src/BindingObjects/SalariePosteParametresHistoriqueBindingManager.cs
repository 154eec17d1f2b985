/*
 * Binds the historised post parameters of employees for reports. NewBindingObject wraps a model
 * record in a SalariePosteParametresHistoriqueBindingObject. SelectObject finds a record by its
 * InstanceId through the employees manager. The ObjectDataSource methods cast the base results to
 * the binding type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using DataObjAttrib = global::System.ComponentModel.DataObjectMethodAttribute;
using DataObjAttribType = global::System.ComponentModel.DataObjectMethodType;

namespace AlteTra.Report.BindingObjects
{
	public class SalariePosteParametresHistoriqueBindingManager : HistoriqueBindingManager
	{
		#region Constructors
		public SalariePosteParametresHistoriqueBindingManager() {}

		#endregion

		#region Methods

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			SalariePosteParametresHistoriqueBindingObject bindObj = new SalariePosteParametresHistoriqueBindingObject();
			bindObj.SetBusinessObject(transactable);
			return bindObj;
		}

		public override Type DataBindingObjectType {
			get { return typeof(SalariePosteParametresHistoriqueBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys) {
			// Keys without "InstanceId" select nothing.
			if (!keys.Contains("InstanceId")) 
			{
				return null;
			}

			// The value must be a boxed Guid. A null value or another type throws on unboxing.
			Guid instanceId = (Guid)keys["InstanceId"];

			return PaieMainManager.SalariesManager.GetSalariePosteParametresHistoriqueByPK(instanceId);
		}

		#region Declared methods
		[DataObjAttrib(DataObjAttribType.Select, true)]
		public List<SalariePosteParametresHistoriqueBindingObject> SelectObjects() {
			// Each item is cast. An item of another type throws InvalidCastException.
			return base.SelectObjects().ConvertAll(delegate(HistoriqueBindingObject item) { return (SalariePosteParametresHistoriqueBindingObject)item; });
		}

		[DataObjAttrib(DataObjAttribType.Select, true)]
		public SalariePosteParametresHistoriqueBindingObject Select(IDictionary keys) {
			return (SalariePosteParametresHistoriqueBindingObject)base.Select(keys);
		}
		#endregion

		#endregion
	}
}
