/*
 * Binding manager for role-subrole associations. NewBindingObject wraps a business object in an
 * AssociationRoleSousRoleBindingObject, and SelectObject looks one up by its "InstanceId" Guid
 * through GetAssociationRoleSousRole. The two DataObjectMethod-marked methods expose the base
 * class selections to ObjectDataSource with the wrapper type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace DeclarationsSociales
{
	public class AssociationRoleSousRoleBindingManager : PaieOrchestraDataBindingManager
	{
		#region Public constructors...

		public AssociationRoleSousRoleBindingManager()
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
			AssociationRoleSousRoleBindingObject top = new AssociationRoleSousRoleBindingObject();
			top.SetBusinessObject(transactable);
			return top;
		}
		
		public override Type DataBindingObjectType {
			get { return typeof(AssociationRoleSousRoleBindingObject); }
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A missing "InstanceId" returns null, and a present value that is not a Guid makes
			// the unboxing cast throw.
			if(!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];
			return PaieOrchestraMainManager.AutorisationsManager.GetAssociationRoleSousRole(id);
		}

		[DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<AssociationRoleSousRoleBindingObject> SelectObjects()
		{
			// ConvertAll builds a new list by casting each item, so any item of another wrapper
			// type raises InvalidCastException here.
			return base.SelectObjects().ConvertAll<AssociationRoleSousRoleBindingObject>(
					delegate(UbiDataBindingObject item) 
					{ 
						return (AssociationRoleSousRoleBindingObject)item; 
					}
				);	
		}

		[DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public AssociationRoleSousRoleBindingObject Select(System.Collections.IDictionary keys)
		{
			return (AssociationRoleSousRoleBindingObject)base.Select(keys);
		}

		#endregion Public methods...
	}
}
