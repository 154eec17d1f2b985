/*
 * Binding manager for ContratExterneValeursTrancheDSN records. It wraps any transactable in a
 * ContratExterneValeursTrancheDSNBindingObject and loads a record by InstanceId through
 * LienPaieExterneManager. The typed Select and SelectObjects are marked as designer defaults and
 * cast the base class's results to that type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Report.BindingObjects
{
    //Ubiquis.CodeGenerator v2.0.0,CSharp
    //Ubiquis.CodeGenerator v2.0.0,NetAdministrable
    //Ubiquis.CodeGenerator v2.0.0,BindingObjectManager
	public class ContratExterneValeursTrancheDSNBindingManager : PaieDataBindingManager
	{
		public ContratExterneValeursTrancheDSNBindingManager() : base()
		{}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The transactable is not type-checked here. A record of another type only shows up as
			// default values from the instance-backed getters, which use an as cast.
			UbiDataBindingObject dro = new ContratExterneValeursTrancheDSNBindingObject();
			dro.SetBusinessObject(transactable);
			return dro;
		}

		public override System.Type DataBindingObjectType
		{
			get{ return typeof(ContratExterneValeursTrancheDSNBindingObject); }
		}

		#region DataBinding methods

		/// <summary>
		/// Null when the key is absent. Otherwise the value must be a Guid.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			    return null;
			Guid id = (System.Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetContratExterneValeursTrancheDSN(id);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public System.Collections.Generic.List<ContratExterneValeursTrancheDSNBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<ContratExterneValeursTrancheDSNBindingObject>(item => (ContratExterneValeursTrancheDSNBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public ContratExterneValeursTrancheDSNBindingObject Select(IDictionary keys)
		{
			return (ContratExterneValeursTrancheDSNBindingObject)base.Select(keys);
		}
		#endregion
	}
}
