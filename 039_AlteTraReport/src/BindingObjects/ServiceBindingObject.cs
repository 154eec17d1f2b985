/*
 * Binds a service record, exposing its code and label, to reports. The getters never hand null to
 * the binding layer. Lookups by the Guid under "InstanceId" go through GetServiceByPK, from both
 * the binding object and its manager. New records come from CreateService. The manager casts the
 * base manager's results to ServiceBindingObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.ComponentModel;

namespace AlteTra.Report.BindingObjects
{
	#region ServiceBindingObject

	/// <summary>
	/// ====== NE PAS MODIFIER MANUELLEMENT ======
	/// </summary>
	[UbiDataBindingManagerTypeAttribute(typeof(ServiceBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IService")]
	[Serializable]
	public sealed class ServiceBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Empty wrapper; the manager attaches the business object through SetBusinessObject.
		/// </summary>
		public ServiceBindingObject()	{}

		public IService ServiceInstance
		{
			// Null when nothing is attached or the object is not an IService.
			get {  return Transactable as IService;	}
		}

		public  string Code
		{
			// Empty string both when no instance is attached and when Code is null. The setter, by
			// contrast, needs an attached instance.
			get {  return ServiceInstance != null ? (ServiceInstance.Code != null ? ServiceInstance.Code : String.Empty) : String.Empty;  }
			set {  ServiceInstance.Code = value;  }
		}

		public  string Libelle
		{
			// Same null-to-empty rule as Code: no instance or a null Libelle both read as
			// String.Empty.
			get {  return ServiceInstance != null ? (ServiceInstance.Libelle != null ? ServiceInstance.Libelle : String.Empty) : String.Empty;  }
			set {  ServiceInstance.Libelle = value;  }
		}


		// ====== Surcharges ======

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Returns null when the key is missing; the value must be a boxed Guid.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetServiceByPK(val);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The cast runs only when the key exists; the result is true only for this object's
			// own InstanceId.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"])==InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DossierManager.CreateService();
		}
	}

	/// <summary>
	/// Manager associé au dba ServiceBindingObject
	/// ====== NE PAS SURCHARGER ======
	/// </summary>
	public class ServiceBindingManager : PaieDataBindingManager
	{
		public ServiceBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps whatever transactable is given; a non-IService one leaves ServiceInstance
			// null.
			ServiceBindingObject bo = new ServiceBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(ServiceBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			// Same lookup as the binding object's SelectObject.
			return PaieMainManager.DossierManager.GetServiceByPK(val);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  List<ServiceBindingObject> SelectObjects()
		{
			// Each element is cast, so a foreign type in the base list throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter <UbiDataBindingObject, ServiceBindingObject>(delegate(UbiDataBindingObject item) { return (ServiceBindingObject)item; }));
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  ServiceBindingObject Select(IDictionary keys)
		{
			// Null passes through the cast; a mismatched type throws.
			return (ServiceBindingObject)base.Select(keys);
		}
	}

	#endregion
}
