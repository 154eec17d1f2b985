/*
 * Wraps one role-right association business object for data binding, exposing its codes, its four
 * permission flags (creation, modification, suppression, lecture) and its role and right ids as
 * bindable properties. Every property value is read through AssociationRoleDroitInstance, a type
 * test on the inherited Transactable. Getters therefore fall back to an empty string, false or
 * Guid.Empty when nothing of that type is bound. Setters have no such guard and need a bound
 * association. Role and Droit expose the linked objects as link properties, and the methods at the
 * end fetch, match and create associations through the autorisations manager.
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
	[UbiDataBindingManagerType(typeof(AssociationRoleDroitBindingManager))]
	[UbiDataBindingFactoryName("IAssociationRoleDroit")]
	[Serializable]
	public sealed class AssociationRoleDroitBindingObject : PaieOrchestraDataBindingObject
	{
		#region Public constructors...

		public AssociationRoleDroitBindingObject()
		{
		}

		#endregion Public constructors...

		/// <summary>
		/// The as cast gives null when Transactable is unset or of another type, which is the case
		/// every getter below checks.
		/// </summary>
		public IAssociationRoleDroit AssociationRoleDroitInstance =>
		    Transactable as IAssociationRoleDroit;

        #region Public properties...

        public string CodeRole
        {
            // CodeRole and CodeDroit are read-only, and a missing association or a null code both
            // show as an empty string.
            get { return AssociationRoleDroitInstance?.CodeRole ?? ""; }
        }

		public string CodeDroit
		{
			get { return AssociationRoleDroitInstance?.CodeDroit ?? ""; }
		}

		public Boolean Creation
		{
			get
			{
			    if(AssociationRoleDroitInstance != null)
			        return AssociationRoleDroitInstance.Creation;

			    return false;
			}
			// Precondition: a business object must already be bound, since this dereferences
			// AssociationRoleDroitInstance without a null check. The same holds for every setter
			// in this class.
			set { AssociationRoleDroitInstance.Creation = value; }
		}

		public Boolean Modification
		{
			get
			{
			    if(AssociationRoleDroitInstance != null)
			        return AssociationRoleDroitInstance.Modification;

			    return false;
			}
			set { AssociationRoleDroitInstance.Modification = value; }
		}

		public Boolean Suppression
		{
			get
			{
			    if(AssociationRoleDroitInstance != null)
			        return AssociationRoleDroitInstance.Suppression;

			    return false;
			}
			set { AssociationRoleDroitInstance.Suppression = value; }
		}

		public Boolean Lecture
		{
			get
			{
			    if(AssociationRoleDroitInstance != null)
			        return AssociationRoleDroitInstance.Lecture;

			    return false;
			}
			set { AssociationRoleDroitInstance.Lecture = value; }
		}

		public Guid IdRole
		{
			get
			{
			    if(AssociationRoleDroitInstance != null)
			        return AssociationRoleDroitInstance.IdRole;

			    return Guid.Empty;
			}
			set { AssociationRoleDroitInstance.IdRole = value; }
		}

		public Guid IdDroit
		{
			get
			{
			    if(AssociationRoleDroitInstance != null)
			        return AssociationRoleDroitInstance.IdDroit;

			    return Guid.Empty;
			}
			set { AssociationRoleDroitInstance.IdDroit = value; }
		}

		/// <summary>
		/// Factory handed to the Role link property: it builds a wrapper, asks that wrapper's
		/// CreateObject for a new role business object and binds it before returning.
		/// </summary>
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
			    if(AssociationRoleDroitInstance != null)
			    {
			        IRole instance = AssociationRoleDroitInstance.Role;
			        // A fresh link property is built on every read. It holds one wrapper when the
			        // association has a role and none when Role is null.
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
        
		private DroitBindingObject NewDroit()
        {
            DroitBindingObject top = new DroitBindingObject();
            top.SetBusinessObject(top.CreateObject());
            return top;
        }
        
		/// <summary>
		/// Mirrors Role for the linked right: an empty link property when there is no association
		/// or no right, otherwise one DroitBindingObject around it, with NewDroit as factory.
		/// </summary>
		public UbiDataBindingLinkProperty<DroitBindingObject> Droit
		{
			get
			{
			    if(AssociationRoleDroitInstance != null)
			    {
			        IDroit instance = AssociationRoleDroitInstance.Droit;
			        UbiDataBindingLinkProperty<DroitBindingObject> ldbl_top = new UbiDataBindingLinkProperty<DroitBindingObject>(NewDroit);
			        
			        if(instance != null)
			        {
			            DroitBindingObject top = new DroitBindingObject();
                        top.SetBusinessObject(instance);
			            ldbl_top.Add(top);
			        }
			        
			        return ldbl_top;
			    }
			    else
			    {
			        return new UbiDataBindingLinkProperty<DroitBindingObject>(NewDroit);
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
			return PaieOrchestraMainManager.AutorisationsManager.GetAssociationRoleDroit(id);
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{

			// The && short-circuits, so the Guid cast only runs when "InstanceId" is present. The
			// result is true only when that value equals this wrapper's InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}
		
		public override UbiTransactable CreateObject()
		{
			return PaieOrchestraMainManager.AutorisationsManager.CreateAssociationRoleDroit();
		}

		#endregion Public methods...
	}
}
