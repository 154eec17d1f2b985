/*
 * Wraps an establishment history record for report data binding. The binding object exposes the
 * wrapped IEtablissementHistorique and its linked establishment. The manager turns business
 * objects into binding objects and fetches them by key. Both look a record up by reading a Guid
 * stored under "InstanceId" and asking the dossier manager for it, and new records also come from
 * the dossier manager. The manager's typed SelectObjects and Select cast whatever the base manager
 * returns to this binding type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.ComponentModel;

namespace AlteTra.Report.BindingObjects
{
	#region EtablissementHistoriqueBindingObject

	/// <summary>
	/// Différentiel S3.30
	/// </summary>
	[UbiDataBindingManagerTypeAttribute(typeof(EtablissementHistoriqueBindingManager))]
	[UbiDataBindingFactoryNameAttribute("IEtablissementHistorique")]
	[Serializable]
	public sealed class EtablissementHistoriqueBindingObject : HistoriqueBindingObject
	{
		/// <summary>
		/// Parameterless so the manager can build an empty wrapper and attach the business object
		/// afterwards through SetBusinessObject.
		/// </summary>
		public EtablissementHistoriqueBindingObject()	{}

		public IEtablissementHistorique EtablissementHistoriqueInstance
		{
			// Null when no business object is attached or when it is not an
			// IEtablissementHistorique, and the link property below checks for that.
			get {  return Transactable as IEtablissementHistorique;	}
		}

		/// <summary>
		/// Factory handed to the link property: builds an establishment binding object around a
		/// fresh business object from that class's own CreateObject.
		/// </summary>
		private EtablissementBindingObject NewEtablissement()	{	EtablissementBindingObject bo = new EtablissementBindingObject();  bo.SetBusinessObject(bo.CreateObject());	return bo;	}

		public new UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
		{
			get {
				// A new collection is built on every read and holds at most one item, empty when
				// there is no wrapped instance or it has no establishment. Because the property is
				// declared new, callers typed as the base class reach the base member instead.
				UbiDataBindingLinkProperty<EtablissementBindingObject> ret = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);
				IEtablissement bo = EtablissementHistoriqueInstance != null ? EtablissementHistoriqueInstance.Etablissement : null;
				if (bo != null)
				{
					EtablissementBindingObject edbo = new EtablissementBindingObject();
					edbo.SetBusinessObject(bo);
					ret.Add(edbo);
				}
				return ret;
			}
		}


		// ====== Surcharges ======

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// With no "InstanceId" key no lookup is tried and null is returned; the stored value
			// must be a boxed Guid, or the cast throws.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetEtablissementHistoriqueByPK(val);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && stops before the cast when the key is absent, returning false; otherwise the
			// result is true only when the Guid equals this object's InstanceId.
			return values.Contains("InstanceId") && ((Guid)values["InstanceId"])==InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DossierManager.CreateEtablissementHistorique();
		}
	}

	/// <summary>
	/// Manager associé au dba EtablissementHistoriqueBindingObject
	/// ====== NE PAS SURCHARGER ======
	/// </summary>
	public class EtablissementHistoriqueBindingManager : HistoriqueBindingManager
	{
		public EtablissementHistoriqueBindingManager()
		{
		}

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The transactable is wrapped without a type check, so one of another type leaves
			// EtablissementHistoriqueInstance null.
			EtablissementHistoriqueBindingObject bo = new EtablissementHistoriqueBindingObject();
			bo.SetBusinessObject(transactable);
			return bo;
		}

		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(EtablissementHistoriqueBindingObject);
			}
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Same lookup as the binding object's SelectObject, including the null result when the
			// key is missing.
			if (!keys.Contains("InstanceId")) return null;
			Guid val = (Guid)keys["InstanceId"];
			return PaieMainManager.DossierManager.GetEtablissementHistoriqueByPK(val);
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  List<EtablissementHistoriqueBindingObject> SelectObjects()
		{
			// Each element is cast individually, so ConvertAll throws InvalidCastException if the
			// base list holds any object of another type.
			return base.SelectObjects().ConvertAll(new Converter <HistoriqueBindingObject, EtablissementHistoriqueBindingObject>(delegate(HistoriqueBindingObject item) { return (EtablissementHistoriqueBindingObject)item; }));
		}

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new  EtablissementHistoriqueBindingObject Select(IDictionary keys)
		{
			// A null from base.Select passes through the cast as null; an object of another type
			// throws.
			return (EtablissementHistoriqueBindingObject)base.Select(keys);
		}
	}

	#endregion
}
