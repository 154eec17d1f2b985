/*
 * Wraps a salaried position's profile objects in SalariePosteProfilBindingObject and loads one by
 * InstanceId through the salaries manager. It derives from ProfilBindingManager. The typed Select
 * and SelectObjects use new to hide the base methods and cast the values those return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Collections;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using AlteTra.Model.Validations;

namespace AlteTra.Report.BindingObjects
{
	
	public class SalariePosteProfilBindingManager : ProfilBindingManager
	{
		public SalariePosteProfilBindingManager() : base()
		{
		}
		
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			// The binding object is built empty and bound to the transactable afterwards.
			UbiDataBindingObject newBindingObject = new SalariePosteProfilBindingObject();
			newBindingObject.SetBusinessObject(transactable);
			return newBindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalariePosteProfilBindingObject);
			}
		}
		
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// On verifie que les cle primaire existent
			if (!keys.Contains("InstanceId")) {
				// No InstanceId key means no lookup, and null is returned.
				return null;
			}
			
			// On recupere les valeurs dans le transactable de l'objet à modifier
			Guid _L_guid = (Guid)(keys["InstanceId"]);
			
			// The unboxing above throws InvalidCastException when InstanceId does not hold a Guid.
			return PaieMainManager.SalariesManager.GetSalariePosteProfilByPK(_L_guid);
		}

		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SalariePosteProfilBindingObject> SelectObjects()
		{
			// Every item from the base list is cast to SalariePosteProfilBindingObject.
			return base.SelectObjects().ConvertAll(item => (SalariePosteProfilBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SalariePosteProfilBindingObject Select(IDictionary keys)
		{
			return (SalariePosteProfilBindingObject)base.Select(keys);
		}
	}
}
