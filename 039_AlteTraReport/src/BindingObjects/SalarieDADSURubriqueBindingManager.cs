/*
 * Query manager for SalarieDADSURubrique binding objects, built on the shared
 * ObjetPaieDADSURubrique manager. It wraps business objects as SalarieDADSURubriqueBindingObject
 * and loads single rows by InstanceId through the DADSU declaration manager. It also narrows the
 * base results to the concrete type for object data sources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;

using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{
	public class SalarieDADSURubriqueBindingManager : ObjetPaieDADSURubriqueBindingManager
	{
		#region Constructors
		public SalarieDADSURubriqueBindingManager() : base()
		{
		}
		#endregion Constructors

		#region Overrides of UbiDataBindingManager
		/// <summary>
		/// Each business object the manager wraps becomes a SalarieDADSURubriqueBindingObject, the
		/// type SelectObjects and Select cast to.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			var result = new SalarieDADSURubriqueBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		public override Type DataBindingObjectType { get { return typeof(SalarieDADSURubriqueBindingObject); } }
		#endregion


		#region UbiDataBindingObject implementation

		/// <summary>
		/// Returns null without an InstanceId entry; the entry must be a boxed Guid, or unboxing
		/// throws.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			Guid InstanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueByPK(InstanceId);
		}
		#endregion UbiDataBindingObject implementation

		#region Explicit Conversion
		/// <summary>
                /// Returns always a list.
                /// Returns an empty list if no items match.</summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalarieDADSURubriqueBindingObject> SelectObjects()
		{
			// The base list holds ObjetPaieDADSURubriqueBindingObject items, and each one is cast
			// down. An item of any other derived type would throw InvalidCastException here.
			return base.SelectObjects().ConvertAll(
				delegate(ObjetPaieDADSURubriqueBindingObject item)
				{
					return (SalarieDADSURubriqueBindingObject)item;
				}
			);
		}

		/// <summary>
        /// Returns the first element matching.</summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalarieDADSURubriqueBindingObject Select(IDictionary keys)
		{
			// A result of another derived type makes this cast throw.
			return (SalarieDADSURubriqueBindingObject)base.Select(keys);
		}
		#endregion Explicit Conversion
	}
}
