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
	/// Link BindingObject of objet métier AssociationVersementOpsDSNToDSNAncetre.
	/// </summary>
	public class AssociationVersementOpsDSNToDSNAncetreBindingManager : PaieDataBindingManager
	{
		#region Constructors
		public AssociationVersementOpsDSNToDSNAncetreBindingManager()
		{
		}
		#endregion

		#region BindingObject's Services
		/// <summary>
		/// Create a UbiDataBindingObject for the AssociationVersementOpsDSNToDSNAncetre transactable instance.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// Every transactable is wrapped as this association type; the caller must pass a
			// matching instance or the typed properties return null and Guid.Empty.
			UbiDataBindingObject bindingObject = new AssociationVersementOpsDSNToDSNAncetreBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		/// <summary>
		/// Return the AssociationVersementOpsDSNToDSNAncetreBindingObject type
		/// </summary>
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(AssociationVersementOpsDSNToDSNAncetreBindingObject);
			}
		}
		/// <summary>
		/// Unused for the moment
		/// </summary>
		/// <param name="keys"></param>
		/// <returns></returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Throws like the binding object's SelectObject, so key-based reselection is never
			// possible for this type.
			throw new UbiException("Invalid call to AssociationVersementOpsDSNToDSNAncetreBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}
		#endregion

		#region Select, Update, Insert or Delete multiple BindingObjects
		/// <returns>List associationVersementOpsDSNToDSNAncetreList</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<AssociationVersementOpsDSNToDSNAncetreBindingObject> SelectObjects()
		{
			// The hard cast relies on the base list containing only objects produced by
			// NewBindingObject; any other type throws InvalidCastException.
			return base.SelectObjects().ConvertAll<AssociationVersementOpsDSNToDSNAncetreBindingObject>(
					delegate (UbiDataBindingObject item) {
							return (AssociationVersementOpsDSNToDSNAncetreBindingObject)item;
					});
		}
		#endregion
		
		/// <summary>
		/// Get a persistant AssociationVersementOpsDSNToDSNAncetre instance.
		/// </summary>
		/// <param name="keys">Primary keys of the persistant AssociationVersementOpsDSNToDSNAncetre instance.</param>
		/// <returns>AssociationVersementOpsDSNToDSNAncetreBindingObject : persistant fo cast to the adequate BindingObject</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public AssociationVersementOpsDSNToDSNAncetreBindingObject Select(IDictionary keys)
		{
			// Fails through SelectObject above whenever the base Select needs a key lookup.
			return (AssociationVersementOpsDSNToDSNAncetreBindingObject)base.Select(keys);
		}
	}
}
