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
	/// Link BindingObject of objet métier CaisseExterneParametrageVersement.
	/// </summary>
	public class CaisseExterneParametrageVersementBindingManager : ParametrageVersementBindingManager
	{
		#region Constructors
		public CaisseExterneParametrageVersementBindingManager()
		{
		}
		#endregion

		#region BindingObject's Services
		/// <summary>
		/// Create a UbiDataBindingObject for the CaisseExterneParametrageVersement transactable instance.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The caller must pass a CaisseExterneParametrageVersement; otherwise typed members
			// fall back to null or Guid.Empty.
			UbiDataBindingObject bindingObject = new CaisseExterneParametrageVersementBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		/// <summary>
		/// Return the CaisseExterneParametrageVersementBindingObject type
		/// </summary>
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(CaisseExterneParametrageVersementBindingObject);
			}
		}
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Returns null instead of throwing when the key is absent, so callers must check the
			// result.
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			// The result may also be null if no record has this key, depending on the manager
			// lookup.
			return PaieMainManager.DeclarationDSNManager.GetCaisseExterneParametrageVersementByPK(instanceId);
		}
		#endregion

		#region Select, Update, Insert or Delete multiple BindingObjects
		/// <returns>List caisseExterneParametrageVersementList</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<CaisseExterneParametrageVersementBindingObject> SelectObjects()
		{
			// The cast assumes the base payment-settings list holds only external-fund settings;
			// another subtype throws.
			return base.SelectObjects().ConvertAll<CaisseExterneParametrageVersementBindingObject>(
					delegate (ParametrageVersementBindingObject item) {
							return (CaisseExterneParametrageVersementBindingObject)item;
					});
		}
		#endregion
		
		/// <summary>
		/// Get a persistant CaisseExterneParametrageVersement instance.
		/// </summary>
		/// <param name="keys">Primary keys of the persistant CaisseExterneParametrageVersement instance.</param>
		/// <returns>CaisseExterneParametrageVersementBindingObject : persistant fo cast to the adequate BindingObject</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public CaisseExterneParametrageVersementBindingObject Select(IDictionary keys)
		{
			// Base Select returns whatever SelectObject finds, so a missing key yields null after
			// the cast.
			return (CaisseExterneParametrageVersementBindingObject)base.Select(keys);
		}
	}
}
