/*
 * Binding manager for user-role associations, paired with AssociationUtilisateurRoleBindingObject.
 * NewBindingObject wraps a given business object, and SelectObject fetches one from the
 * autorisations manager by its "InstanceId" Guid. SelectObjects and Select reuse the base class
 * selection and cast the results to that wrapper type for ObjectDataSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace DeclarationsSociales
{
	public class AssociationUtilisateurRoleBindingManager : PaieOrchestraDataBindingManager
	{
		#region Public constructors...

		public AssociationUtilisateurRoleBindingManager()
		{
		}

		#endregion Public constructors...

		#region Public properties...

		#endregion Public properties...

		#region Public methods...
		/// <summary>
		/// Usefull for ObjectDataSource
		/// </summary>
		public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
		{
			AssociationUtilisateurRoleBindingObject top = new AssociationUtilisateurRoleBindingObject();
			top.SetBusinessObject(transactable);
			return top;
		}
		
		public override Type DataBindingObjectType {
			get { return typeof(AssociationUtilisateurRoleBindingObject); }
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Without "InstanceId" the lookup is skipped and null is returned. Otherwise the value
			// must unbox to Guid, or the cast throws.
			if(!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];
			return PaieOrchestraMainManager.AutorisationsManager.GetAssociationUtilisateurRole(id);
		}

		[DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<AssociationUtilisateurRoleBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<AssociationUtilisateurRoleBindingObject>(
					delegate(UbiDataBindingObject item) 
					{ 
						return (AssociationUtilisateurRoleBindingObject)item; 
					}
				);	
		}

		[DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public AssociationUtilisateurRoleBindingObject Select(System.Collections.IDictionary keys)
		{
			// A null from base.Select stays null through this cast, while a wrapper of another
			// type throws InvalidCastException.
			return (AssociationUtilisateurRoleBindingObject)base.Select(keys);
		}

		#endregion Public methods...
	}
}
