/*
 * Connects employee-specific external data (ISalarieDonneeExterne) to data sources. Each record is
 * wrapped in a SalarieDonneeExterneBindingObject. Single records are looked up by "InstanceId"
 * through LienPaieExterneManager, and the typed default Select methods cast the base results to
 * the concrete type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
	public class SalarieDonneeExterneBindingManager : DonneeExterneBindingManager
	{
		#region constructors
		public SalarieDonneeExterneBindingManager()
			: base()
		{
			
		}
		#endregion constructors

		#region workers
		/// <summary>
		/// Only one concrete wrapper exists for this manager, so no type-based factory is needed;
		/// the business object is bound right after construction.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBinding = new SalarieDonneeExterneBindingObject();
			dataBinding.SetBusinessObject(transactable);
			return dataBinding;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalarieDonneeExterneBindingObject);
			}
		}
		/// <summary>
		/// SELECT 
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// No "InstanceId" yields null; otherwise it calls GetSalarieDonneeExterne, the same
			// lookup the binding object uses.
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetSalarieDonneeExterne(instanceId);
		}
		#endregion workers

		#region Methodes de l'interface
/// <summary>
/// Sélectionne la liste des objets. Méthode identique à SelectList
/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SalarieDonneeExterneBindingObject> SelectObjects()
		{
			// Items arrive as DonneeExterneBindingObject from the base and are cast down; a
			// foreign subtype would throw InvalidCastException.
			return base.SelectObjects().ConvertAll<SalarieDonneeExterneBindingObject>(delegate(DonneeExterneBindingObject item) { return (SalarieDonneeExterneBindingObject) item; });
		}
		/// <summary>
/// Sélectionne un objet à partir de sa clé
/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SalarieDonneeExterneBindingObject Select(IDictionary keys)
		{
			return(SalarieDonneeExterneBindingObject) base.Select(keys);
		}
		#endregion
	}
}
