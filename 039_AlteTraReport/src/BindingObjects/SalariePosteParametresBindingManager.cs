/*
 * Manager for SalariePosteParametresBindingObject, derived from ParametresBindingManager. It wraps
 * business objects in new binding objects and narrows the base select results to the concrete
 * type. Unlike the sibling managers, its SelectObject offers no lookup by key and throws for any
 * input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Description r√©sum√©e de SalariePosteParametresBindingManager.
	/// </summary>
	public class SalariePosteParametresBindingManager : AlteTra.Report.BindingObjects.ParametresBindingManager
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalariePosteParametresBindingManager() : base()
		{
		}
#region SalariePosteParametresBindingManager overrides
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject obj = new SalariePosteParametresBindingObject();
			obj.SetBusinessObject(transactable);
			return obj;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalariePosteParametresBindingObject);
			}
		}
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// UbiException is thrown whatever keys holds, even a valid InstanceId, so no single
			// record can be resolved through this override.
			throw new Valdera.Kernel.Core.UbiException("Invalid call to SalariePosteParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}
		#endregion
#region SalariePosteParametresBindingManager members
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalariePosteParametresBindingObject> SelectObjects()
		{
			// Each base ParametresBindingObject is cast to SalariePosteParametresBindingObject,
			// with order and count kept; an item of another type throws.
			return base.SelectObjects().ConvertAll<SalariePosteParametresBindingObject>(delegate(AlteTra.Report.BindingObjects.ParametresBindingObject item) { return (SalariePosteParametresBindingObject) item; });
		}
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalariePosteParametresBindingObject Select(IDictionary keys)
		{
			return (SalariePosteParametresBindingObject) base.Select(keys);
		}
#endregion
	}
}
