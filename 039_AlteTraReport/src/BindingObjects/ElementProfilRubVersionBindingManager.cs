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
	/// Manager for ElementProfilRubVersionBindingObject, referenced by its
	/// UbiDataBindingManagerType attribute.
	/// </summary>
	public class ElementProfilRubVersionBindingManager : PaieDataBindingManager
	{
		public ElementProfilRubVersionBindingManager() : base()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Wraps the supplied transactable; no new business object is created here.
			var result = new ElementProfilRubVersionBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		public override System.Type DataBindingObjectType
		{
			get
			{
				return typeof(ElementProfilRubVersionBindingObject);
			}
		}

		/// <summary>
		/// Retrieve the instance of the ElementProfilRubVersion
		/// </summary>
		/// <param name="keys">an IDictionary where the key is the attribute</param>
		/// <returns>null if keys does not contains a primary key. otherwise the corresponding instance</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Key lookup matches the binding object's own SelectObject: InstanceId or null.
			if(keys.Contains("InstanceId"))
			{
				var instanceId = (Guid)keys["InstanceId"];
				return PaieMainManager.PlanPaieManager.GetElementProfilRubVersionByPK(instanceId);
			}
			return null;
		}

		/// <summary>
		/// Method that can be used for ObjectDataSource selecting implicit calling
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<ElementProfilRubVersionBindingObject> SelectObjects()
		{
			// Casts each base item; a foreign binding type in the list throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (ElementProfilRubVersionBindingObject)item);
		}

		/// <summary>
		/// Method that can be used for ObjectDataSource selecting implicit calling
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new ElementProfilRubVersionBindingObject Select(IDictionary keys)
		{
			// Typed wrapper over base Select; the cast throws if the base returns another binding
			// type.
			return (ElementProfilRubVersionBindingObject)base.Select(keys);
		}
	}
}
