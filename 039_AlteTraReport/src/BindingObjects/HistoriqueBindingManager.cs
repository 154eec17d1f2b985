/*
 * Binds history records to data sources. It builds binding objects through
 * HistoriqueBindingObject's factory, which picks a concrete subclass from the record's type. It
 * looks records up by their "InstanceId" key, and its typed Select wrappers cast the base results
 * to HistoriqueBindingObject.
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
	public class HistoriqueBindingManager : PaieDataBindingManager
	{
		#region constructors
		public HistoriqueBindingManager()
			: base()
		{
			
		}
		#endregion constructors

		#region workers
		/// <summary>
		/// Picks the concrete subclass from the metadata class; a class that matches no known
		/// history interface makes the factory throw UbiException.
		/// </summary>
		public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
		{
			return HistoriqueBindingObject.NewConcreteHistoriqueBindingObject(cls);
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The explicit cast throws InvalidCastException when the transactable is not an
			// IHistorique, so only history records can be wrapped here.
			UbiDataBindingObject dataBinding = HistoriqueBindingObject.NewConcreteBindingObject((AlteTra.Model.Outils.IHistorique)transactable);
			dataBinding.SetBusinessObject(transactable);
			return dataBinding;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(HistoriqueBindingObject);
			}
		}
		/// <summary>
		/// SELECT 
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// A key set without "InstanceId" yields null instead of throwing; a value that is not
			// a Guid would fail the cast below.
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.OutilsManager.GetHistoriqueByPK(instanceId);
		}
		#endregion workers

		#region Methodes de l'interface
/// <summary>
/// Sélectionne la liste des objets. Méthode identique à SelectList
/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public new List<HistoriqueBindingObject> SelectObjects()
		{
			// Each item is cast, so any non-history binding object in the base list would throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll<HistoriqueBindingObject>(delegate(UbiDataBindingObject item) { return (HistoriqueBindingObject) item; });
		}
		/// <summary>
/// Sélectionne un objet à partir de sa clé
/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public new HistoriqueBindingObject Select(IDictionary keys)
		{
			return(HistoriqueBindingObject) base.Select(keys);
		}
		#endregion
	}
}
