/*
 * Manager side of the data binding for role-right associations. It wraps business objects in
 * AssociationRoleDroitBindingObject and looks one up by its "InstanceId" key through the
 * autorisations manager. SelectObjects and Select delegate to the base class and only narrow the
 * returned type. For that reason, the wrapper type reported by DataBindingObjectType and built by
 * NewBindingObject has to match the casts they apply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace DeclarationsSociales
{
	public class AssociationRoleDroitBindingManager : PaieOrchestraDataBindingManager
	{
		#region Public constructors...

		public AssociationRoleDroitBindingManager()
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
			AssociationRoleDroitBindingObject top = new AssociationRoleDroitBindingObject();
			top.SetBusinessObject(transactable);
			return top;
		}
		
		public override Type DataBindingObjectType {
			get { return typeof(AssociationRoleDroitBindingObject); }
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A keys dictionary without "InstanceId" yields null rather than an exception. A
			// present value must be a boxed Guid, or the unboxing cast below throws.
			if(!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];
			return PaieOrchestraMainManager.AutorisationsManager.GetAssociationRoleDroit(id);
		}

		[DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<AssociationRoleDroitBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<AssociationRoleDroitBindingObject>(
					delegate(UbiDataBindingObject item) 
					{ 
						return (AssociationRoleDroitBindingObject)item; 
					}
				);	
		}

		[DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public AssociationRoleDroitBindingObject Select(System.Collections.IDictionary keys)
		{
			return (AssociationRoleDroitBindingObject)base.Select(keys);
		}

		#endregion Public methods...
	}
}
