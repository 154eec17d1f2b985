/*
 * Binding manager for bank details attached to an external contract. It always creates
 * ContratExterneBanqueBindingObject and loads records by InstanceId through LienPaieExterneManager
 * instead of OutilsManager. NewEmptyBindingObject is inherited from BanqueBindingManager, so empty
 * objects still go through the Banque subclass lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Outils;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,CSharp
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,BindingObjectManager
	public class ContratExterneBanqueBindingManager : BanqueBindingManager
	{
		public ContratExterneBanqueBindingManager() : base()
		{}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// There is no type check: any transactable is bound to this subclass. The base
			// manager, by contrast, casts to IBanque and looks up the subclass.
			UbiDataBindingObject dro = new ContratExterneBanqueBindingObject();
			dro.SetBusinessObject(transactable);
			return dro;
		}

		public override System.Type DataBindingObjectType
		{
			get{ return typeof(ContratExterneBanqueBindingObject); }
		}

		#region DataBinding methods

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			    return null;
			Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetContratExterneBanque(id);
		}

		/// <summary>
		/// true marks this as the default select method for data-source designers.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<ContratExterneBanqueBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<ContratExterneBanqueBindingObject>(item => (ContratExterneBanqueBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public ContratExterneBanqueBindingObject Select(IDictionary keys)
		{
			return (ContratExterneBanqueBindingObject)base.Select(keys);
		}
		#endregion
	}
}
