/*
 * Maps historique business objects of a position's social contract to
 * SalariePosteContratSocialHistoriqueBindingObject and fetches one by InstanceId through the
 * salaries manager. It derives from HistoriqueBindingManager. Its typed Select and SelectObjects
 * shadow the base methods with new and cast their results to this concrete type.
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
	
	public class SalariePosteContratSocialHistoriqueBindingManager : HistoriqueBindingManager
	{
		public SalariePosteContratSocialHistoriqueBindingManager() : base()
		{
		}
		
		public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			UbiDataBindingObject newBindingObject = new SalariePosteContratSocialHistoriqueBindingObject();
			// The new wrapper starts empty and then receives the given transactable.
			newBindingObject.SetBusinessObject(transactable);
			return newBindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalariePosteContratSocialHistoriqueBindingObject);
			}
		}
		
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// On verifie que les cle primaire existent
			if (!keys.Contains("InstanceId")) {
				// Returns null without a lookup when the InstanceId key is absent.
				return null;
			}
			
			// On recupere les valeurs dans le transactable de l'objet à modifier
			Guid _L_guid = (Guid)(keys["InstanceId"]);
			
			// A non-Guid value under InstanceId would already have thrown InvalidCastException at
			// the unboxing above.
			return PaieMainManager.SalariesManager.GetSalariePosteContratSocialHistoriqueByPK(_L_guid);
		}

		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SalariePosteContratSocialHistoriqueBindingObject> SelectObjects()
		{
			// ConvertAll casts each element, so a mismatched binding type throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(item => (SalariePosteContratSocialHistoriqueBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SalariePosteContratSocialHistoriqueBindingObject Select(IDictionary keys)
		{
			// The cast passes a null base result through as null.
			return (SalariePosteContratSocialHistoriqueBindingObject)base.Select(keys);
		}
	}
}
