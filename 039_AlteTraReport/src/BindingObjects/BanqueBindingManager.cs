/*
 * Creates and loads bank-detail binding objects. The concrete subclass is chosen from the bank
 * class or business object, the business object is bound after creation, and a single bank record
 * is fetched by InstanceId through OutilsManager. Select and SelectObjects re-type the base
 * class's results as BanqueBindingObject for data-source designers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,CSharp
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,BindingObjectManager
	public class BanqueBindingManager : PaieDataBindingManager
	{
		public BanqueBindingManager() : base()
		{}

		// --- NewEmptyBindingObject ---

		public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
		{
			return BanqueBindingObject.NewConcreteBanqueBindingObject(cls);
		}

		/// <summary>
		/// The IBanque cast throws for any other transactable. Binding happens here because the
		/// static factory returns an unbound instance.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dro = BanqueBindingObject.NewConcreteBindingObject((IBanque)transactable);
			dro.SetBusinessObject(transactable);
			return dro;
		}

		public override System.Type DataBindingObjectType
		{
			get{ return typeof(BanqueBindingObject); }
		}

		#region DataBinding methods

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			    return null;
			Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.OutilsManager.GetBanqueByPK(id);
		}

		/// <summary>
		/// The false argument marks this as a non-default select method for designers, unlike the
		/// concrete managers, which pass true.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public System.Collections.Generic.List<BanqueBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<BanqueBindingObject>(item => (BanqueBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public BanqueBindingObject Select(IDictionary keys)
		{
			return (BanqueBindingObject)base.Select(keys);
		}
		#endregion
	}
}
