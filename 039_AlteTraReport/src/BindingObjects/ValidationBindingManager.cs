/*
 * Produces ValidationBindingObject wrappers and loads a validation by InstanceId. Unlike the
 * salaried-position managers, it queries the validations manager rather than the salaries manager.
 * Typed Select and SelectObjects shadow the base methods with new and cast their results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using AlteTra.Model.Validations;

namespace AlteTra.Report.BindingObjects
{
	
	public class ValidationBindingManager : PaieDataBindingManager
	{
		public ValidationBindingManager() : base()
		{
		}
		
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			// Creates an empty wrapper and binds the transactable to it.
			UbiDataBindingObject newBindingObject = new ValidationBindingObject();
			newBindingObject.SetBusinessObject(transactable);
			return newBindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(ValidationBindingObject);
			}
		}
		
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// On verifie que les cle primaire existent
			if (!keys.Contains("InstanceId")) {
				// Returns null without querying when InstanceId is missing.
				return null;
			}
			
			// On recupere les valeurs dans le transactable de l'objet à modifier
			Guid _L_guid = (Guid)(keys["InstanceId"]);
			
			// The Guid unboxing above throws InvalidCastException for any non-Guid key value.
			return PaieMainManager.ValidationsManager.GetValidationByPK(_L_guid);
		}

		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<ValidationBindingObject> SelectObjects()
		{
			// Casts each item that the base SelectObjects returns.
			return base.SelectObjects().ConvertAll(item => (ValidationBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new ValidationBindingObject Select(IDictionary keys)
		{
			return (ValidationBindingObject)base.Select(keys);
		}
	}
}
