/*
 * Wraps one association between a role and a subrole for data binding. The string codes are
 * read-only and the two ids are read-write. Role and SousRole expose both ends as link properties
 * of RoleBindingObject, since both ends are roles. Getters all go through
 * AssociationRoleSousRoleInstance and tolerate a missing business object, but setters do not.
 * Lookup, key matching and creation go through the autorisations manager using the "InstanceId"
 * key.
 */
using System;
using AlteTra.Orchestra.Model.Autorisations;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra;

namespace DeclarationsSociales
{
	/// <summary>
	/// Initialization of the dataBinding component on one item
	/// </summary>
	[UbiDataBindingManagerType(typeof(AssociationRoleSousRoleBindingManager))]
	[UbiDataBindingFactoryName("IAssociationRoleSousRole")]
	[Serializable]
	public sealed class AssociationRoleSousRoleBindingObject : PaieOrchestraDataBindingObject
	{
		#region Public constructors...

		public AssociationRoleSousRoleBindingObject()
		{
		}

		#endregion Public constructors...

		/// <summary>
		/// Null whenever Transactable is unset or is not an IAssociationRoleSousRole.
		/// </summary>
		public IAssociationRoleSousRole AssociationRoleSousRoleInstance => 
		    Transactable as IAssociationRoleSousRole;
        
        #region Public properties...
        
        public String CodeRole
        {
            get { return AssociationRoleSousRoleInstance?.CodeRole ?? ""; }
        }

		public String CodeSousRole
		{
			get { return AssociationRoleSousRoleInstance?.CodeSousRole ?? ""; }
		}

		public Guid IdRole
		{
			get 
			{
			    if(AssociationRoleSousRoleInstance != null)
			        return AssociationRoleSousRoleInstance.IdRole;

			    return Guid.Empty;
			}
			// Needs a bound association: with none, AssociationRoleSousRoleInstance is null and
			// this assignment throws NullReferenceException. The IdSousRole setter below behaves
			// the same way.
			set { AssociationRoleSousRoleInstance.IdRole = value; }
		}

		public Guid IdSousRole
		{
			get 
			{
			    if(AssociationRoleSousRoleInstance != null)
			        return AssociationRoleSousRoleInstance.IdSousRole;

			    return Guid.Empty;
			}
			set { AssociationRoleSousRoleInstance.IdSousRole = value; }
		}

		/// <summary>
		/// Same body as NewRole below. Both create a new role business object via CreateObject,
		/// since both link properties hold RoleBindingObject items.
		/// </summary>
		private RoleBindingObject NewSousRole()
        {
            RoleBindingObject top = new RoleBindingObject();
            top.SetBusinessObject(top.CreateObject());
            return top;
        }
        
		public UbiDataBindingLinkProperty<RoleBindingObject> SousRole
		{
			get
			{
			    if(AssociationRoleSousRoleInstance != null)
			    {
			        IRole instance = AssociationRoleSousRoleInstance.SousRole;
			        // Rebuilt on each read: no item when SousRole is null, one wrapper around the
			        // subrole otherwise. Role follows the same pattern for the parent role.
			        UbiDataBindingLinkProperty<RoleBindingObject> ldbl_top = new UbiDataBindingLinkProperty<RoleBindingObject>(NewSousRole);
			        
			        if(instance != null)
			        {
			            RoleBindingObject top = new RoleBindingObject();
                        top.SetBusinessObject(instance);
			            ldbl_top.Add(top);
			        }
			        
			        return ldbl_top;
			    }
			    else
			    {
			        return new UbiDataBindingLinkProperty<RoleBindingObject>(NewSousRole);
			    }
			    
			}
		}
        
		private RoleBindingObject NewRole()
        {
            RoleBindingObject top = new RoleBindingObject();
            top.SetBusinessObject(top.CreateObject());
            return top;
        }
        
		public UbiDataBindingLinkProperty<RoleBindingObject> Role
		{
			get
			{
			    if(AssociationRoleSousRoleInstance != null)
			    {
			        IRole instance = AssociationRoleSousRoleInstance.Role;
			        UbiDataBindingLinkProperty<RoleBindingObject> ldbl_top = new UbiDataBindingLinkProperty<RoleBindingObject>(NewRole);
			        
			        if(instance != null)
			        {
			            RoleBindingObject top = new RoleBindingObject();
                        top.SetBusinessObject(instance);
			            ldbl_top.Add(top);
			        }
			        
			        return ldbl_top;
			    }
			    else
			    {
			        return new UbiDataBindingLinkProperty<RoleBindingObject>(NewRole);
			    }
			    
			}
		}
        
		#endregion Public properties...

		#region Public methods...

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if(!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];
			return PaieOrchestraMainManager.AutorisationsManager.GetAssociationRoleSousRole(id);
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{

			// True only if values carries "InstanceId" and that Guid equals this object's
			// InstanceId. The short-circuit skips the cast when the key is absent.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}
		
		public override UbiTransactable CreateObject()
		{
			return PaieOrchestraMainManager.AutorisationsManager.CreateAssociationRoleSousRole();
		}

		#endregion Public methods...
	}
}
