/*
 * Wraps payroll rubric model objects in RubriqueBindingObject instances for data binding.
 * NewBindingObject binds a given transactable, SelectObject looks one up by its InstanceId key
 * through PlanPaieManager, and the typed Select methods cast what the base class returns.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Types;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using System;

namespace AlteTra.Report.BindingObjects
{
	#region Binding object

	public class RubriqueBindingManager : PaieDataBindingManager
	{
		#region Fields

		public static string KeyIdRubrique =	"IdRubrique" ;

		#endregion

		#region NewBindingObject

		public RubriqueBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject bo =
				new RubriqueBindingObject()
				;
			bo.SetBusinessObject(transactable);
			return bo ;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(RubriqueBindingObject); }
		}

		#endregion

		#region DataBindingManager - SELECT

		/// <summary>
		/// Returns null when the dictionary has no "InstanceId" entry; an entry that is present
		/// must hold a boxed Guid, or the cast throws.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains(@"InstanceId"))
				return null;
			Guid instanceId = (Guid)keys[@"InstanceId"] ;
			return PaieMainManager.PlanPaieManager.GetRubriqueByPK(instanceId);
		}
		#endregion
				
		#region 1/x DataBinding SELECT queries

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<RubriqueBindingObject> SelectObjects()
		{
			// Each base item is cast, so any item that is not a RubriqueBindingObject makes the
			// conversion throw.
			return base.SelectObjects().ConvertAll(item => (RubriqueBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public RubriqueBindingObject Select(IDictionary keys)
		{
			return (RubriqueBindingObject)base.Select(keys);
		}

		#endregion
	}

	#endregion
}
