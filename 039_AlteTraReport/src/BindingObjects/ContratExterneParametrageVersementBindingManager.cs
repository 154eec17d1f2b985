using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Link BindingObject of objet métier ContratExterneParametrageVersement.
	/// </summary>
	public class ContratExterneParametrageVersementBindingManager : ParametrageVersementBindingManager
	{
		#region Constructors
		public ContratExterneParametrageVersementBindingManager()
		{
		}
		#endregion

		#region BindingObject's Services
		/// <summary>
		/// Create a UbiDataBindingObject for the ContratExterneParametrageVersement transactable instance.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The caller must pass a ContratExterneParametrageVersement, or typed members read as
			// null or Guid.Empty.
			UbiDataBindingObject bindingObject = new ContratExterneParametrageVersementBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		/// <summary>
		/// Return the ContratExterneParametrageVersementBindingObject type
		/// </summary>
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(ContratExterneParametrageVersementBindingObject);
			}
		}
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Absent key gives null, which Select passes on to the data source.
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			// May return null when no record matches, depending on the manager lookup.
			return PaieMainManager.DeclarationDSNManager.GetContratExterneParametrageVersementByPK(instanceId);
		}
		#endregion

		#region Select, Update, Insert or Delete multiple BindingObjects
		/// <returns>List contratExterneParametrageVersementList</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<ContratExterneParametrageVersementBindingObject> SelectObjects()
		{
			// The cast assumes the base payment-settings list holds only external-contract
			// settings; another subtype throws.
			return base.SelectObjects().ConvertAll<ContratExterneParametrageVersementBindingObject>(
					delegate (ParametrageVersementBindingObject item) {
							return (ContratExterneParametrageVersementBindingObject)item;
					});
		}
		#endregion
		
		/// <summary>
		/// Get a persistant ContratExterneParametrageVersement instance.
		/// </summary>
		/// <param name="keys">Primary keys of the persistant ContratExterneParametrageVersement instance.</param>
		/// <returns>ContratExterneParametrageVersementBindingObject : persistant fo cast to the adequate BindingObject</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public ContratExterneParametrageVersementBindingObject Select(IDictionary keys)
		{
			// A null from the base Select passes through the cast, so callers must check it.
			return (ContratExterneParametrageVersementBindingObject)base.Select(keys);
		}
	}
}
