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
	/// Link BindingObject of objet métier CalculDSN.
	/// </summary>
	public class CalculDSNBindingManager : CalculDonneeBindingManager
	{
		#region Constructors
		public CalculDSNBindingManager()
		{
		}
		#endregion

		#region BindingObject's Services

		/// <summary>
		/// Create a UbiDataBindingObject for the CalculDSN transactable instance.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Any transactable is wrapped as CalculDSN; a mismatched type leaves CalculDSNInstance
			// null.
			UbiDataBindingObject bindingObject = new CalculDSNBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		/// <summary>
		/// Return the CalculDSNBindingObject type
		/// </summary>
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(CalculDSNBindingObject);
			}
		}
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Returns null when the key is absent; callers of Select see a null binding object.
			if (!keys.Contains("InstanceId"))
				return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			// The lookup result may be null for an unknown key, depending on the manager.
			return PaieMainManager.DeclarationDSNManager.GetCalculDSNByPK(instanceId);
		}
		#endregion

		#region Select, Update, Insert or Delete multiple BindingObjects
		/// <returns>List calculDSNList</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<CalculDSNBindingObject> SelectObjects()
		{
			// The cast assumes the base calculation list holds only CalculDSN objects; another
			// CalculDonnee subtype throws.
			return base.SelectObjects().ConvertAll<CalculDSNBindingObject>(
					delegate (CalculDonneeBindingObject item) {
							return (CalculDSNBindingObject)item;
					});
		}
		#endregion
		
		/// <summary>
		/// Get a persistant CalculDSN instance.
		/// </summary>
		/// <param name="keys">Primary keys of the persistant CalculDSN instance.</param>
		/// <returns>CalculDSNBindingObject : persistant fo cast to the adequate BindingObject</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public CalculDSNBindingObject Select(IDictionary keys)
		{
			// A null result from the base Select passes through the cast unchanged.
			return (CalculDSNBindingObject)base.Select(keys);
		}
	}
}
