/*
 * Exposes one user-role association to data binding: its user and role codes, the two ids, and the
 * linked user and role as link properties. AssociationUtilisateurRoleInstance reinterprets the
 * inherited Transactable. When that gives null, each getter returns an empty string, Guid.Empty or
 * an empty link property. The methods at the end find, match and create associations through the
 * autorisations manager using the "InstanceId" key.
 */
using System;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Autorisations;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra;
using DeclarationsSociales.Objects;

namespace DeclarationsSociales
{
	/// <summary>
	/// Initialization of the dataBinding component on one item
	/// </summary>
	[UbiDataBindingManagerType(typeof(AssociationUtilisateurRoleBindingManager))]
	[UbiDataBindingFactoryName("IAssociationUtilisateurRole")]
	[Serializable]
	public sealed class AssociationUtilisateurRoleBindingObject : PaieOrchestraDataBindingObject
	{
		#region Public constructors...

		public AssociationUtilisateurRoleBindingObject()
		{
		}

		#endregion Public constructors...

		/// <summary>
		/// Yields null rather than throwing when the bound object is absent or of another type.
		/// </summary>
		public IAssociationUtilisateurRole AssociationUtilisateurRoleInstance =>
		    Transactable as IAssociationUtilisateurRole;

        #region Public properties...

        public string CodeUtilisateur
        {
            // Both codes are read-only here and fall back to an empty string for a missing
            // association or a null code.
            get { return AssociationUtilisateurRoleInstance?.CodeUtilisateur ?? ""; }
        }

		public string CodeRole
		{
			get { return AssociationUtilisateurRoleInstance?.CodeRole ?? ""; }
		}

		public Guid IdUtilisateur
		{
			get
			{
			    if(AssociationUtilisateurRoleInstance != null)
			        return AssociationUtilisateurRoleInstance.IdUtilisateur;

			    return Guid.Empty;
			}
			// Only valid once a business object is bound. The IdRole setter has the same
			// requirement.
			set { AssociationUtilisateurRoleInstance.IdUtilisateur = value; }
		}

		public Guid IdRole
		{
			get
			{
			    if(AssociationUtilisateurRoleInstance != null)
			        return AssociationUtilisateurRoleInstance.IdRole;

			    return Guid.Empty;
			}
			set { AssociationUtilisateurRoleInstance.IdRole = value; }
		}

		/// <summary>
		/// Factory given to the Utilisateur link property. It binds the wrapper to a new user
		/// business object from UtilisateurBindingObject.CreateObject.
		/// </summary>
		private UtilisateurBindingObject NewUtilisateur()
        {
            UtilisateurBindingObject top = new UtilisateurBindingObject();
            top.SetBusinessObject(top.CreateObject());
            return top;
        }
        
		public UbiDataBindingLinkProperty<UtilisateurBindingObject> Utilisateur
		{
			get
			{
			    if(AssociationUtilisateurRoleInstance != null)
			    {
			        IUtilisateur instance = AssociationUtilisateurRoleInstance.Utilisateur;
			        // A new link property is built on each read and holds at most one
			        // UtilisateurBindingObject. Role below repeats this pattern with
			        // RoleBindingObject and NewRole.
			        UbiDataBindingLinkProperty<UtilisateurBindingObject> ldbl_top = new UbiDataBindingLinkProperty<UtilisateurBindingObject>(NewUtilisateur);
			        
			        if(instance != null)
			        {
			            UtilisateurBindingObject top = new UtilisateurBindingObject();
                        top.SetBusinessObject(instance);
			            ldbl_top.Add(top);
			        }
			        
			        return ldbl_top;
			    }
			    else
			    {
			        return new UbiDataBindingLinkProperty<UtilisateurBindingObject>(NewUtilisateur);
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
			    if(AssociationUtilisateurRoleInstance != null)
			    {
			        IRole instance = AssociationUtilisateurRoleInstance.Role;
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
			return PaieOrchestraMainManager.AutorisationsManager.GetAssociationUtilisateurRole(id);
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{

			// Matches on "InstanceId" only. A missing key gives false without casting, and a
			// present value that is not a Guid throws.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}
		
		public override UbiTransactable CreateObject()
		{
			return PaieOrchestraMainManager.AutorisationsManager.CreateAssociationUtilisateurRole();
		}

		#endregion Public methods...
	}
}
