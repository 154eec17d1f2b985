/*
 * Wraps one right for data binding: its code, label, type with a localized label, two free
 * parameters, and the roles and role-right associations linked to it. Getters read through
 * DroitInstance and return empty or default values when no right is bound, while setters assume
 * one is. AssociationsRoleDroit supplies NewAssociationsRoleDroit as its factory, so associations
 * created from it already carry this right's id. Roles, by contrast, is built without a factory.
 */
using System;
using System.Collections.Generic;
using AlteTra.Orchestra.Model.Autorisations;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra;

namespace DeclarationsSociales
{
	/// <summary>
	/// Initialization of the dataBinding component on one item
	/// </summary>
	[UbiDataBindingManagerType(typeof(DroitBindingManager))]
	[UbiDataBindingFactoryName("IDroit")]
	[Serializable]
	public sealed class DroitBindingObject : PaieOrchestraDataBindingObject
	{
		#region Public constructors...

		public DroitBindingObject()
		{
		}

		#endregion Public constructors...

		public IDroit DroitInstance => 
		    Transactable as IDroit;
        
        #region Public properties...
        
        public String Code
        {
            get 
            {
                return DroitInstance?.Code ?? "";
            }
            set 
            {
                DroitInstance.Code = value;
            }
        }
        
		public String Libelle
		{
			get 
			{
                return DroitInstance?.Libelle ?? "";
			}
			set 
			{
                DroitInstance.Libelle = value;
			}
		}

		public DroitEnum TypeDroit
		{
			get 
			{ 
			    if(DroitInstance != null)
			        return DroitInstance.TypeDroit;
			    
			    // default(DroitEnum) is the enum's zero value, and TypeDroitLocalizedLabel then
			    // labels that value when no right is bound.
			    return default(DroitEnum);
			}
			set 
			{
                DroitInstance.TypeDroit = value;
			}
		}
		
		public String TypeDroitLocalizedLabel
		{
			// Recomputed on every read from TypeDroit through UbiCSharpEnum.Domain.GetEnumLabel.
			// It has no setter, so a binding can only display it.
			get { return UbiCSharpEnum.Domain.GetEnumLabel(TypeDroit); }
		}
        
        public String Param1
        {
            get 
            {
                return DroitInstance?.Param1 ?? "";
            }
            set 
            {
                DroitInstance.Param1 = value;
            }
        }
        
		public String Param2
		{
			get 
			{
                return DroitInstance?.Param2 ?? "";
			}
			set 
			{
                DroitInstance.Param2 = value;
			}
		}

		public UbiDataBindingLinkProperty<RoleBindingObject> Roles
		{
			get
			{
			    // Built with no factory delegate, unlike AssociationsRoleDroit. A null
			    // DroitInstance or a null Roles collection gives an empty link property.
			    UbiDataBindingLinkProperty<RoleBindingObject> ldbl = new UbiDataBindingLinkProperty<RoleBindingObject>();
			    
			    if(DroitInstance?.Roles != null)
			    {
			        foreach (IRole instance in DroitInstance.Roles)
			        {
			            RoleBindingObject top = new RoleBindingObject();
                        top.SetBusinessObject(instance);
			            ldbl.Add(top);
			        }
			    }
			    
			    return ldbl;
			}
		}

        /// <summary>
        /// Order matters here: SetBusinessObject must run before IdDroit is assigned, because the
        /// IdDroit setter dereferences the bound association. The new association then points at
        /// this right's InstanceId.
        /// </summary>
        public AssociationRoleDroitBindingObject NewAssociationsRoleDroit()
        {
            AssociationRoleDroitBindingObject top = new AssociationRoleDroitBindingObject();
            top.SetBusinessObject(top.CreateObject());
            top.IdDroit = this.InstanceId;
            return top;
        }
        
		public UbiDataBindingLinkProperty<AssociationRoleDroitBindingObject> AssociationsRoleDroit
		{
			get
			{
			    UbiDataBindingLinkProperty<AssociationRoleDroitBindingObject> ldbl = new UbiDataBindingLinkProperty<AssociationRoleDroitBindingObject>(NewAssociationsRoleDroit);
			    
			    // One wrapper per association, in the collection's enumeration order, rebuilt on
			    // each read.
			    if(DroitInstance?.AssociationsRoleDroit != null)
			    {
			        foreach (IAssociationRoleDroit instance in DroitInstance.AssociationsRoleDroit)
			        {
			            AssociationRoleDroitBindingObject top = new AssociationRoleDroitBindingObject();
                        top.SetBusinessObject(instance);
			            ldbl.Add(top);
			        }
			    }
			    
			    return ldbl;
			}
		}

        #endregion Public properties...

		#region Public methods...

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if(!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];
			return PaieOrchestraMainManager.AutorisationsManager.GetDroit(id);
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{

			// False when "InstanceId" is absent. Otherwise the unboxed Guid is compared with this
			// right's InstanceId.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}
		
		public override UbiTransactable CreateObject()
		{
			return PaieOrchestraMainManager.AutorisationsManager.CreateDroit();
		}

		#endregion Public methods...
	}
}
