/*
 * Builds SalariePosteBindingObject wrappers around business objects and loads a single one by its
 * InstanceId key through the salaries manager. The typed Select and SelectObjects hide the base
 * versions with new and cast their results. A caller holding a base-typed reference still gets the
 * untyped base methods.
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
	
	public class SalariePosteBindingManager : PaieDataBindingManager
	{
		public SalariePosteBindingManager() : base()
		{
		}
		
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			// The binding object is created empty and only then pointed at the transactable.
			UbiDataBindingObject newBindingObject = new SalariePosteBindingObject();
			newBindingObject.SetBusinessObject(transactable);
			return newBindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalariePosteBindingObject);
			}
		}
		
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// On verifie que les cle primaire existent
			if (!keys.Contains("InstanceId")) {
				// A missing InstanceId key yields null rather than an exception.
				return null;
			}
			
			// On recupere les valeurs dans le transactable de l'objet à modifier
			Guid _L_guid = (Guid)(keys["InstanceId"]);
			
			// The key value was unboxed as a Guid just above, so a string or any other type under
			// InstanceId throws InvalidCastException before this lookup runs.
			return PaieMainManager.SalariesManager.GetSalariePosteByPK(_L_guid);
		}

		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SalariePosteBindingObject> SelectObjects()
		{
			// Each item is cast, so a base result holding another binding type throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (SalariePosteBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SalariePosteBindingObject Select(IDictionary keys)
		{
			return (SalariePosteBindingObject)base.Select(keys);
		}
	}
}
