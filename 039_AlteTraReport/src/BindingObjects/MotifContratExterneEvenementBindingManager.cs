/*
 * Connects event-reason records (IMotifContratExterneEvenement) to data sources. Each business
 * object is wrapped in a MotifContratExterneEvenementBindingObject. Single records are fetched
 * from LienPaieExterneManager by their "InstanceId" key. Both typed Select methods are flagged as
 * default select methods for designers and cast the base results.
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
	public class MotifContratExterneEvenementBindingManager : PaieDataBindingManager
	{
		#region constructors
		public MotifContratExterneEvenementBindingManager()
			: base()
		{
			
		}
		#endregion constructors

		#region workers
		/// <summary>
		/// Creates the wrapper first and binds the business object afterwards; there is no
		/// type-based factory, since this manager handles only one concrete type.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBinding = new MotifContratExterneEvenementBindingObject();
			dataBinding.SetBusinessObject(transactable);
			return dataBinding;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(MotifContratExterneEvenementBindingObject);
			}
		}
		/// <summary>
		/// SELECT 
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Missing "InstanceId" gives null; otherwise it delegates to the primary-key lookup of
			// LienPaieExterneManager.
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetMotifContratExterneEvenementByPK(instanceId);
		}
		#endregion workers

		#region Methodes de l'interface
/// <summary>
/// Sélectionne la liste des objets. Méthode identique à SelectList
/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<MotifContratExterneEvenementBindingObject> SelectObjects()
		{
			// Every item is cast to the concrete type, and a foreign binding object would throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll<MotifContratExterneEvenementBindingObject>(delegate(UbiDataBindingObject item) { return (MotifContratExterneEvenementBindingObject) item; });
		}
		/// <summary>
/// Sélectionne un objet à partir de sa clé
/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new MotifContratExterneEvenementBindingObject Select(IDictionary keys)
		{
			return(MotifContratExterneEvenementBindingObject) base.Select(keys);
		}
		#endregion
	}
}
