using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Manager named by UbiDataBindingManagerType on ElementProfilCompteurVersionBindingObject; it
	/// builds, types and looks up those binding objects.
	/// </summary>
	public class ElementProfilCompteurVersionBindingManager : PaieDataBindingManager
	{
		public ElementProfilCompteurVersionBindingManager() : base()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			var result = new ElementProfilCompteurVersionBindingObject();
			// Wraps an existing transactable rather than creating one; the caller supplies the
			// business object.
			result.SetBusinessObject(transactable);
			return result;
		}

		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(ElementProfilCompteurVersionBindingObject);
			}
		}

		/// <summary>
		/// Retrieve the instance of the ElementProfilCompteurVersion
		/// </summary>
		/// <param name="keys">an IDictionary where the key is the attribute</param>
		/// <returns>null if keys does not contains a primary key. otherwise the corresponding instance</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same lookup as the binding object's own SelectObject: InstanceId only, null
			// otherwise.
			if(keys.Contains("InstanceId"))
			{
				var instanceId = (Guid)keys["InstanceId"];
				return PaieMainManager.PlanPaieManager.GetElementProfilCompteurVersionByPK(instanceId);
			}
			return null;
		}

		/// <summary>
		/// Method that can be used for ObjectDataSource selecting implicit calling
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<ElementProfilCompteurVersionBindingObject> SelectObjects()
		{
			// Typed view of the base list; throws if the base returns an item of another binding
			// type.
			return base.SelectObjects().ConvertAll(item => (ElementProfilCompteurVersionBindingObject)item);
		}

		/// <summary>
		/// Method that can be used for ObjectDataSource selecting implicit calling
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new ElementProfilCompteurVersionBindingObject Select(IDictionary keys)
		{
			// Typed wrapper over base Select for data-source binding; the cast fails if the base
			// returns another type.
			return (ElementProfilCompteurVersionBindingObject)base.Select(keys);
		}
	}
}
