/*
 * Exposes IsisFacturation records to data-bound controls. NewBindingObject wraps a business object
 * in an IsisFacturationBindingObject, and SelectObject fetches one record by its InstanceId
 * through the IsisCiel manager. The two DataObjectMethod-tagged methods cast the base class's
 * untyped results, so data-source designers see the concrete binding type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Collections;
using AlteTra.Orchestra.Velnefen;
using AlteTra.Orchestra.Model.IsisCiel;
namespace DeclarationsSociales
{
	public class IsisFacturationBindingManager : PaieOrchestraDataBindingManager
	{
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			IsisFacturationBindingObject bdgObject = new IsisFacturationBindingObject();
			bdgObject.SetBusinessObject(transactable);
			return bdgObject;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(IsisFacturationBindingObject);
			}
		}
		/// <summary>
		/// Returns null when the dictionary has no "InstanceId" entry. The entry must hold a boxed
		/// Guid, or the cast throws.
		/// </summary>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (keys.Contains("InstanceId"))
			{
				Guid instanceId = (Guid)keys["InstanceId"];
				return PaieOrchestraMainManager.IsisCielManager.GetIsisFacturation(instanceId);
			}
			return null;
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<IsisFacturationBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
			{
				return (IsisFacturationBindingObject)item;
			});
		}
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public IsisFacturationBindingObject Select(System.Collections.IDictionary keys)
		{
			return (IsisFacturationBindingObject)base.Select(keys);
		}
	}
}
