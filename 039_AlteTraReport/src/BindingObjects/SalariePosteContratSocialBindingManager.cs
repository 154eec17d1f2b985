/*
 * Wraps social-contract business objects of a salaried position in
 * SalariePosteContratSocialBindingObject and loads one by InstanceId through the salaries manager.
 * It derives from ContratSocialBindingManager. Its typed Select and SelectObjects hide the base
 * methods with new and cast what those return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Collections;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using AlteTra.Model.Validations;

namespace AlteTra.Report.BindingObjects
{
	
	public class SalariePosteContratSocialBindingManager : ContratSocialBindingManager
	{
		public SalariePosteContratSocialBindingManager() : base()
		{
		}
		
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			// SetBusinessObject attaches the given transactable to a fresh, empty binding object.
			UbiDataBindingObject newBindingObject = new SalariePosteContratSocialBindingObject();
			newBindingObject.SetBusinessObject(transactable);
			return newBindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalariePosteContratSocialBindingObject);
			}
		}
		
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// On verifie que les cle primaire existent
			if (!keys.Contains("InstanceId")) {
				// With no InstanceId key nothing is looked up, and null is returned.
				return null;
			}
			
			// On recupere les valeurs dans le transactable de l'objet à modifier
			Guid _L_guid = (Guid)(keys["InstanceId"]);
			
			// The Guid cast above throws InvalidCastException if the key holds a non-Guid value.
			return PaieMainManager.SalariesManager.GetSalariePosteContratSocialByPk(_L_guid);
		}

		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SalariePosteContratSocialBindingObject> SelectObjects()
		{
			// Casts every item that the base SelectObjects returns to the concrete binding type.
			return base.SelectObjects().ConvertAll(item => (SalariePosteContratSocialBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SalariePosteContratSocialBindingObject Select(IDictionary keys)
		{
			return (SalariePosteContratSocialBindingObject)base.Select(keys);
		}
	}
}
