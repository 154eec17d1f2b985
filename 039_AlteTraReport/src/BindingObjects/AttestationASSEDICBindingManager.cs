/*
 * Serves as the data-binding manager for AttestationASSEDIC records. It wraps each business object
 * in an AttestationASSEDICBindingObject and looks one up by its "InstanceId" key through the
 * ASSEDIC declaration manager. Its typed Select and SelectObjects methods cast the base class's
 * untyped results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationASSEDIC;

namespace AlteTra.Report.BindingObjects
{
	public class AttestationASSEDICBindingManager : PaieDataBindingManager
	{
		
		public AttestationASSEDICBindingManager() : base()
		{
		}
		
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = new AttestationASSEDICBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AttestationASSEDICBindingObject);
			}
		}
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Without an "InstanceId" key no lookup runs and null is returned. A key that is
			// present must hold a boxed Guid, or the unboxing cast throws.
			if (!(keys.Contains("InstanceId")))
			{
				return null;
			}
			else
			{
				Guid oId = (System.Guid)(keys["InstanceId"]);
				return PaieMainManager.DeclarationASSEDICManager.GetAttestationASSEDICByPK(oId);
			}
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AttestationASSEDICBindingObject> SelectObjects()
		{
			// Each item is cast, so an item of another binding type throws InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, AttestationASSEDICBindingObject>(item => (AttestationASSEDICBindingObject) item));
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new AttestationASSEDICBindingObject Select(System.Collections.IDictionary keys)
		{
			return (AttestationASSEDICBindingObject)base.Select(keys);
		}
	}
}
