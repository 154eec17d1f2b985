using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Link BindingObject of objet métier AutreBanqueIndemniteMaladie.
	/// </summary>
	public class AutreBanqueIndemniteMaladieBindingManager : BanqueBindingManager
	{
		#region Constructors
		public AutreBanqueIndemniteMaladieBindingManager()
		{
		}
		#endregion

		#region BindingObject's Services

		/// <summary>
		/// Report data sources read the single record through this method; it yields no binding
		/// object rather than an empty one when the record does not exist.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public AutreBanqueIndemniteMaladieBindingObject SelectSingleton()
		{
			IAutreBanqueIndemniteMaladie instance = PaieMainManager.DeclarationDSNManager.AutreBanqueIndemniteMaladie;
			if (instance == null)
			{
				// Callers must handle null here; no placeholder record is created.
				return null;
			}
			AutreBanqueIndemniteMaladieBindingObject bindingObject = new AutreBanqueIndemniteMaladieBindingObject();
			// A new binding object wraps the same manager instance on every call, so edits through
			// it affect the shared record.
			bindingObject.SetBusinessObject(instance);
			return bindingObject;
		}
		/// <summary>
		/// Create a UbiDataBindingObject for the AutreBanqueIndemniteMaladie transactable instance.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject bindingObject = new AutreBanqueIndemniteMaladieBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		/// <summary>
		/// Return the AutreBanqueIndemniteMaladieBindingObject type
		/// </summary>
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AutreBanqueIndemniteMaladieBindingObject);
			}
		}
		/// <summary>
		/// Unused for the moment
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Ignores keys entirely, matching the single-instance model; any key dictionary, even
			// an empty one, selects the same record.
			return PaieMainManager.DeclarationDSNManager.AutreBanqueIndemniteMaladie;
		}
		#endregion

		#region Select, Update, Insert or Delete multiple BindingObjects
		/// <returns>List autreBanqueIndemniteMaladieList</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AutreBanqueIndemniteMaladieBindingObject> SelectObjects()
		{
			// The base list is typed as bank binding objects; the cast throws if it holds another
			// bank subtype.
			return base.SelectObjects().ConvertAll<AutreBanqueIndemniteMaladieBindingObject>(
					delegate (BanqueBindingObject item) {
							return (AutreBanqueIndemniteMaladieBindingObject)item;
					});
		}
		#endregion
		
		/// <summary>
		/// Get a persistant AutreBanqueIndemniteMaladie instance.
		/// </summary>
		/// <param name="keys">Primary keys of the persistant AutreBanqueIndemniteMaladie instance.</param>
		/// <returns>AutreBanqueIndemniteMaladieBindingObject : persistant fo cast to the adequate BindingObject</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public AutreBanqueIndemniteMaladieBindingObject Select(IDictionary keys)
		{
			// Cast fails if the base Select returns a different bank binding type.
			return (AutreBanqueIndemniteMaladieBindingObject)base.Select(keys);
		}
	}
}
