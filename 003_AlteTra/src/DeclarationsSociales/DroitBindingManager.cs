/*
 * Binding manager for rights. It builds DroitBindingObject wrappers, loads a right by its
 * "InstanceId" Guid with GetDroit, and gives ObjectDataSource typed versions of the base class
 * selections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace DeclarationsSociales
{
	public class DroitBindingManager : PaieOrchestraDataBindingManager
	{
		#region Public constructors...

		public DroitBindingManager()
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
			DroitBindingObject top = new DroitBindingObject();
			top.SetBusinessObject(transactable);
			return top;
		}
		
		public override Type DataBindingObjectType {
			get { return typeof(DroitBindingObject); }
		}

		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// A keys dictionary lacking "InstanceId" returns null. Otherwise the value is unboxed
			// as a Guid, which throws for any other type.
			if(!keys.Contains("InstanceId"))
				return null;

			Guid id = (Guid)keys["InstanceId"];
			return PaieOrchestraMainManager.AutorisationsManager.GetDroit(id);
		}

		[DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public List<DroitBindingObject> SelectObjects()
		{
			// Each base item is cast to DroitBindingObject into a new list, and an item of another
			// type throws InvalidCastException.
			return base.SelectObjects().ConvertAll<DroitBindingObject>(
					delegate(UbiDataBindingObject item) 
					{ 
						return (DroitBindingObject)item; 
					}
				);	
		}

		[DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public DroitBindingObject Select(System.Collections.IDictionary keys)
		{
			return (DroitBindingObject)base.Select(keys);
		}

		#endregion Public methods...
	}
}
